/*
 * A serializable test definition that carries data between the UGC service type and the
 * Persistencia.Teste row. The service constructor and Persiste both take the group and item codes
 * from the caller rather than from the source objects, so the caller decides which item and group
 * each test is filed under.
 */
using System;

namespace VistoriaPro.PELSATRA.Negocio
{
    [Serializable]
    public class Teste
    {
        public int Codigo { get; set; }

        public string Descricao { get; set; }

        public string Defeito { get; set; }

        /// <summary>
        /// Neither the service constructor nor Persiste fills or reads this reference.
        /// </summary>
        public ItemTeste Item { get; set; }

        public int CodItem { get; set; }

        public int CodGrupo { get; set; }

        public int Numero { get; set; }

        public int Gravidade { get; set; }

        public int? CodigoSISCSVSerpro { get; set; }

        public string ItemNorma { get; set; }        

        /// <summary>
        /// Writes every scalar onto the row with the keys supplied by the caller; this object's own
        /// CodItem, CodGrupo and Item are not used here.
        /// </summary>
        internal void Persiste(Persistencia.Teste c, int codGrupo, int codItem)
        {
            c.CodGrupoTeste = codGrupo;
            c.CodItemTeste = codItem;
            c.CodTeste = this.Codigo;
            c.Descricao = this.Descricao;
            c.Defeito = this.Defeito;
            c.Numero = this.Numero;
            c.CodSISCSVSerpro = this.CodigoSISCSVSerpro;
            c.Gravidade = this.Gravidade;
            c.ItemNorma = this.ItemNorma;
        }

        public Teste()
        {
        }

        /// <summary>
        /// The item and group codes come from the parameters, since the service object's own fields
        /// are not read for them.
        /// </summary>
        public Teste(VistoriaPro.PELSATRA.Servicos.UGC.Teste c, int codGrupo, int codItem)
        {
            this.Codigo = c.Codigo;
            this.Descricao = c.Descricao;
            this.Numero = c.Numero;
            this.Defeito = c.Defeito;
            this.CodItem = codItem;
            this.CodGrupo = codGrupo;
            this.CodigoSISCSVSerpro = c.CodigoSISCSVSerpro;
            this.Gravidade = c.Gravidade;
            this.ItemNorma = c.ItemNorma;
        }
    }
}
