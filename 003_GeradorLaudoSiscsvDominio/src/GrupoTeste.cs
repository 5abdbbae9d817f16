/*
 * Describes one group of test items: its codes, name and a list of ItemTeste entries.
 */
using System.Collections.Generic;
namespace GeradorLaudoSiscsvDominio
{
    public class GrupoTeste
    {
        private int cod_GrupoTeste;
        private string codigo;
        private string nomeGrupo;
        private List<ItemTeste> itensTeste;
        public int Cod_GrupoTeste { get { return cod_GrupoTeste; } set { cod_GrupoTeste = value; } }
        public string Codigo { get { return codigo; } set { codigo = value; } }
        public string NomeGrupo { get { return nomeGrupo; } set { nomeGrupo = value; } }
        public List<ItemTeste> ItensTeste { get { return itensTeste; } set { itensTeste = value; } }
        /// <summary>
        /// Starting with an empty list lets callers Add items directly, though assigning ItensTeste
        /// later can still set it to null.
        /// </summary>
        public GrupoTeste()
        {
            ItensTeste = new System.Collections.Generic.List<ItemTeste>();
        }
    }
}
