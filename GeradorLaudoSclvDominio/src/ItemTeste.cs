/*
 * One checked item: code, name, three result flags and a condition text. Aprovado, Reprovado and
 * NaoAplicavel are independent booleans, all false on a new item; nothing here makes exactly one
 * of them true.
 */
namespace GeradorLaudoSclvDominio
{
    public class ItemTeste
    {
        private string codigoItem;
        private string nomeItem;
        private bool aprovado;
        private bool reprovado;
        private bool naoAplicavel;
        private string condicao;
        public string CodigoItem { get { return codigoItem; } set { codigoItem = value; } }
        public string NomeItem { get { return nomeItem; } set { nomeItem = value; } }
        public bool Aprovado { get { return aprovado; } set { aprovado = value; } }
        public bool Reprovado { get { return reprovado; } set { reprovado = value; } }
        public bool NaoAplicavel { get { return naoAplicavel; } set { naoAplicavel = value; } }
        public string Condicao { get { return condicao; } set { condicao = value; } }
    }
}
