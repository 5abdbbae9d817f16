/*
 * Represents one condition of a vistoria item, identified by group, item and condition code
 * together, with its outcome held as one of five results. It is filled from a catalog row, from a
 * UGC record with group and item codes supplied, or from an inspection's recorded condition by
 * looking that up in the full catalog; Persiste writes it back to a catalog row. The catalog is
 * reached through GrupoVistoria by flattening the conditions of every item of every group.
 */
using System.Collections.Generic;
using System.Linq;
using PERSIST=VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    using UGC=VistoriaPro.PELSATRA.Servicos.UGC;

    public class CondicaoVistoria
    {
        /// <summary>
        /// Equality uses all three codes, so the same Codigo under another item or group is a
        /// different condition. If either side is null, object.Equals decides, and that is true
        /// only when both are null.
        /// </summary>
        public static bool operator ==(CondicaoVistoria c1, CondicaoVistoria c2)
        {
            return ReferenceEquals(c1, null) || ReferenceEquals(c2, null)
                       ? Equals(c1, c2)
                       : c1.CodGrupo == c2.CodGrupo && c1.CodItem == c2.CodItem && c1.Codigo == c2.Codigo;
        }

        public static bool operator !=(CondicaoVistoria c1, CondicaoVistoria c2)
        {
            return !(c1 == c2);
        }

        /// <summary>
        /// An argument that is not a CondicaoVistoria becomes null through as, and because this
        /// instance is not null the comparison yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this == obj as CondicaoVistoria;
        }

        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public bool Ativo { get; set; }
        public string Sigla { get; set; }
        public EnResultado Resultado { get; set; }
        public int CodItem { get; set; }
        public int CodGrupo { get; set; }

        public int CodigoExibicao
        {
            get { return Codigo; }
        }

        public CondicaoVistoria()
        {
        }


        /// <summary>
        /// Collapses five flags into one result: the first true flag in the order shown wins, and
        /// with none set the result is NaoAplicavel. For example, r and sa both true give
        /// Reprovado.
        /// </summary>
        private EnResultado MontaResultado(bool a, bool r, bool na, bool ar, bool sa)
        {
            if (a)
                return EnResultado.Aprovado;

            if (r)
                return EnResultado.Reprovado;

            if (na)
                return EnResultado.NaoAplicavel;

            if (ar)
                return EnResultado.AprovadoRestricao;

            if (sa)
                return EnResultado.SuspeitaAdulteracao;

            return EnResultado.NaoAplicavel;
        }

        public CondicaoVistoria(PERSIST.CondicaoVistoria c)
        {
            Codigo = c.CodCondicaoVistoria;
            Descricao = c.Descricao;
            CodItem = c.CodItemVistoria;
            CodGrupo = c.CodGrupoVistoria;
            Resultado = MontaResultado(c.Aprovado, c.Reprovado, c.NaoAplicado, c.AprovadoComRestricao, c.SuspeitaAdulteracao);
            Ativo = c.Ativo;
            Sigla = c.Sigla;
        }

        public CondicaoVistoria(UGC.CondicaoVistoria c, int codGrupo, int codItem)
        {
            Codigo = c.Codigo;
            Descricao = c.Descricao;
            CodItem = codItem;
            CodGrupo = codGrupo;
            Resultado = MontaResultado(c.Aprovado, c.Reprovado, c.NaoAplicado, c.AprovadoComRestricoes, c.SuspeitaAdulteracao);
            Ativo = c.Ativo;
            Sigla = c.Sigla;
        }

        /// <summary>
        /// Takes the three codes from the inspection row, and Ativo and Resultado from the matching
        /// catalog entry; Descricao and Sigla stay unset. First throws if no catalog entry has all
        /// three codes, and every call rebuilds the flattened catalog.
        /// </summary>
        public CondicaoVistoria(PERSIST.InspecaoLaudoCondicaoVistoria condicao)
        {
            Codigo = condicao.CodCondicaoVistoria;
            CodItem = condicao.CodItemVistoria;
            CodGrupo = condicao.CodGrupoVistoria;
            CondicaoVistoria c = BuscarTodos().First(x => x.Codigo == condicao.CodCondicaoVistoria && x.CodItem == condicao.CodItemVistoria && x.CodGrupo == condicao.CodGrupoVistoria);
            Ativo = c.Ativo;
            Resultado = c.Resultado;
        }

        /// <summary>
        /// Sets exactly one of the five flags, the one matching Resultado, so a row read with
        /// several flags set comes back with only the flag MontaResultado picked. Group and item
        /// come from the arguments, not from CodGrupo and CodItem.
        /// </summary>
        internal void Persiste(PERSIST.CondicaoVistoria c, int codGrupo, int codItem)
        {
            c.CodGrupoVistoria = codGrupo;
            c.CodItemVistoria = codItem;
            c.CodCondicaoVistoria = Codigo;
            c.Descricao = Descricao;
            c.Aprovado = Resultado == EnResultado.Aprovado;
            c.Reprovado = Resultado == EnResultado.Reprovado;
            c.NaoAplicado = Resultado == EnResultado.NaoAplicavel;
            c.SuspeitaAdulteracao = Resultado == EnResultado.SuspeitaAdulteracao;
            c.AprovadoComRestricao = Resultado == EnResultado.AprovadoRestricao;
            c.Ativo = Ativo;
            c.Sigla = Sigla;
        }


        public override string ToString()
        {
            return Codigo + " – " + Descricao;
        }

        public enum EnResultado
        {
            Aprovado,
            Reprovado,
            NaoAplicavel,
            AprovadoRestricao,
            SuspeitaAdulteracao
        }



        /// <summary>
        /// Builds a new list on each call, holding the conditions of each item of each group in the
        /// order GrupoVistoria returns them.
        /// </summary>
        public static List<CondicaoVistoria> BuscarTodos()
        {
            return GrupoVistoria.BuscarTodos().SelectMany(z => z.Itens.SelectMany(y => y.Condicoes)).ToList();
        }
    }
}
