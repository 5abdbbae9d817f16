/*
 * One group of checked items, with its code, name and item list; the constructor starts the list
 * empty so items can be added at once, while setting ItensTeste to null removes it.
 */
using System.Collections.Generic;
namespace GeradorLaudoSclvDominio
{
    public class GrupoTeste
    {
        private string codigo;
        private string nomeGrupo;
        private List<ItemTeste> itensTeste;
        public string Codigo { get { return codigo; } set { codigo = value; } }
        public string NomeGrupo { get { return nomeGrupo; } set { nomeGrupo = value; } }
        public List<ItemTeste> ItensTeste { get { return itensTeste; } set { itensTeste = value; } }
        public GrupoTeste()
        {
            ItensTeste = new System.Collections.Generic.List<ItemTeste>();
        }
    }
}
