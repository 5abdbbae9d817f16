/*
 * Records one tested item with its group codes, name, outcome flags and a Condicao text.
 */
namespace GeradorLaudoSiscsvDominio
{
    public class ItemTeste
    {
        /// <summary>
        /// These group fields are stored per item and are not linked to any GrupoTeste, so they can
        /// disagree with the group whose list holds the item.
        /// </summary>
        private int cod_GrupoTeste;
        private string codigoGrupo;
        private string nomeGrupo;
        private string codigoItem;
        private string nomeItem;
        /// <summary>
        /// Aprovado, Reprovado and NaoAplicavel are separate booleans; nothing keeps them
        /// exclusive, and all three start false.
        /// </summary>
        private bool aprovado;
        private bool reprovado;
        private bool naoAplicavel;
        private string condicao;
        public int Cod_GrupoTeste { get { return cod_GrupoTeste; } set { cod_GrupoTeste = value; } }
        public string CodigoGrupo { get { return codigoGrupo; } set { codigoGrupo = value; } }
        public string NomeGrupo { get { return nomeGrupo; } set { nomeGrupo = value; } }
        public string CodigoItem { get { return codigoItem; } set { codigoItem = value; } }
        public string NomeItem { get { return nomeItem; } set { nomeItem = value; } }
        public bool Aprovado { get { return aprovado; } set { aprovado = value; } }
        public bool Reprovado { get { return reprovado; } set { reprovado = value; } }
        public bool NaoAplicavel { get { return naoAplicavel; } set { naoAplicavel = value; } }
        public string Condicao { get { return condicao; } set { condicao = value; } }
    }
}
