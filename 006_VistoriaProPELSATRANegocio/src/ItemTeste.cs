/*
 * Holds one test item, copies its scalar fields in from the UGC service type and out to a
 * persistence row, and shows Nome as its text.
 */
using System.Collections.Generic;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using System.Transactions;
using VistoriaPro.PELSATRA.Negocio.Enums;
using System.Windows.Forms;
using VistoriaPro.PELSATRA.Uteis.exception;
using VistoriaPro.PELSATRA.Uteis;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class ItemTeste
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public int Numero { get; set; }
        public List<Teste> Testes { get; set; }
        public GrupoTeste Grupo { get; set; }
        public string ItemNorma { get; set; }
        public int? CodigoSISCSVSerpro { get; set; }

        public ItemTeste()
            : base()
        {
        }

        /// <summary>
        /// Copies only the scalar fields from the service object; Testes and Grupo stay null until
        /// a caller sets them.
        /// </summary>
        public ItemTeste(VistoriaPro.PELSATRA.Servicos.UGC.ItemTeste c)
        {
            Codigo = c.Codigo;
            Nome = c.Nome;
            Numero = c.Numero;
            ItemNorma = c.ItemNorma;
            CodigoSISCSVSerpro = c.CodigoSISCSVSerpro;
        }

        /// <summary>
        /// Fills a row the caller already has, without opening a data context. The group code comes
        /// from the caller rather than from Grupo, and submitting the change is left to the caller.
        /// </summary>
        internal void Persiste(VistoriaPro.PELSATRA.Negocio.Persistencia.ItemTeste i, int codGrupoTeste)
        {
            i.CodGrupoTeste = codGrupoTeste;
            i.CodItemTeste = Codigo;
            i.Nome = Nome;
            i.Numero = Numero;
            i.ItemNorma = ItemNorma;
            i.CodSISCSVSerpro = CodigoSISCSVSerpro;
        }



        public override string ToString()
        {
            return Nome;
        }
    }
}
