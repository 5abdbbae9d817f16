using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Servicos;

namespace VistoriaPro.PELSATRA.Negocio
{

    /// <summary>
    /// Define a classe de negócio de uma autorização.
    /// </summary>
    public class Autorizacao
    {
        /// <summary>
        /// Lista os escopos da autorização.
        /// </summary>
        /// <returns>Lista de escopos da autorização.</returns>
        public List<Escopo> ListarEscopos() 
        {
            // Asks the UGC service for the scope codes of this authorization, then keeps only the
            // locally known scopes with those codes. Codes with no local match are dropped.
            var listaEscopos = WSEnvioUGC.ListarEscopoAutorizacao(Numero);
            var codigos = listaEscopos.Select(y => y.Codigo).ToList();
            // Also stores the result in Escopos, so each call replaces the earlier list.
            Escopos = Escopo.BuscarTodos().Where(x => codigos.Contains(x.Codigo)).ToList();
            return Escopos;
        }

        /// <summary>
        /// Busca as autorizações existentes que satisfaçam os dados informados.
        /// </summary>
        /// <param name="placa">Placa da autorização.</param>
        /// <param name="chassi">Chassi da autorização.</param>
        /// <param name="numeroAutorizacao">Número da autorização.</param>
        /// <param name="mostrarVencidas">Indica se devem ser mostradas as autorizações vencidas.</param>
        /// <returns>Lista de todas as autorizações que satisfaçam os dados informados.</returns>
        public static List<Autorizacao> BuscarAutorizacoes(NumeroPlaca placa, UGC.Comum.Negocio.Dominio.NumeroChassi chassi, int numeroAutorizacao, bool mostrarVencidas)
        {
            // An empty plate or chassis is sent as an empty string; the cast to string is used
            // only for the emptiness test.
            string strPlaca = string.IsNullOrEmpty((string)placa) ? String.Empty : placa.Valor;
            string strChassi = string.IsNullOrEmpty((string)chassi) ? String.Empty : chassi.Valor;
            var listaAutorizacoes = WSEnvioUGC.ListarAutorizacao(strPlaca, strChassi, numeroAutorizacao, mostrarVencidas);
            return listaAutorizacoes.Select(x => new Autorizacao(x)).ToList();
        }

        #region Propriedades

        /// <summary>
        /// Obtém o número da autorização
        /// </summary>
        public int Numero { get; private set; }

        /// <summary>
        /// Obtém a placa da qual é a autorização.
        /// </summary>
        public string Placa { get; private set; }

        /// <summary>
        /// Obtém o chassi de qual é a autorização.
        /// </summary>
        public string Chassi { get; private set; }

        /// <summary>
        /// Obtém o período de validade da autorização.
        /// </summary>
        public DateTime DataValidade { get; private set; }

        /// <summary>
        /// Indica se a autorização está vencida.
        /// </summary>
        public bool Vencida { get; private set; }

        /// <summary>
        /// Obtém a situação da autorização.
        /// </summary>
        public SituacaoAutorizacao Status { get; private set; }

        /// <summary>
        /// Obtém a descrição da situação da autorização.
        /// </summary>
        public string DescricaoStatus { get { return Enums.Enums.SituacoesAutorizacao()[Status]; } }

        /// <summary>
        /// Obtém a descrição da autorização.
        /// </summary>
        public string Descricao { get; private set; }

        /// <summary>
        /// Obtém ou define a lista de escopos que a autorização abrange.
        /// </summary>
        public List<Escopo> Escopos { get; set; }

        /// <summary>
        /// Obtém a cor de fundo da situação da autorização.
        /// </summary>
        public System.Drawing.Color CorFundo
        {
            get
            {
                // An expired authorization shows red whatever its status, so the status colour
                // table is consulted only when it is not expired.
                if (Vencida)
                    return Color.Red;
                return Enums.Enums.CorFundoSituacaoAutorizacao()[Status];
            }
        }

        /// <summary>
        /// Obtém a cor do texto da situação da autorização.
        /// </summary>
        public System.Drawing.Color CorTexto
        {
            get
            {
                // White text pairs with the red background of an expired authorization.
                if (Vencida)
                    return Color.White;
                return Enums.Enums.CorTextoSituacaoAutorizacao()[Status];
            }
        }

        /// <summary>
        /// Indica se a autorização pode ser usada nesse momento.
        /// </summary>
        public bool PodeUsar { get { return !Vencida && (Status == SituacaoAutorizacao.Ativa || Status == SituacaoAutorizacao.BloqueadaITL); } }
        #endregion

        #region Construtores
        /// <summary>
        /// Inicializa uma nova instância da classe VistoriaPro.PELSATRA.Negocio.Autorizacao.
        /// </summary>
        public Autorizacao()
        {
        }

        /// <summary>
        /// Inicializa uma nova instância da classe VistoriaPro.PELSATRA.Negocio.Autorizacao utilizando uma autorização da UGC.
        /// </summary>
        /// <param name="a">Autorização da UGC para usar como base.</param>
        private Autorizacao(Servicos.UGC.Autorizacao a)
        {
            Numero = a.Codigo;
            // The cast to object compares references, so a possible overloaded equality on the
            // plate type is not used.
            if ((object)a.Placa != null)
                Placa = a.Placa.Valor;
            if ((object)a.Chassi != null)
                Chassi = a.Chassi.Valor;
            DataValidade = a.DataValidade;
            // Expired when the validity day is before today in local time, or when the service
            // already marks it expired. It stays valid through the whole day of DataValidade.
            Vencida = a.DataValidade.Date < DateTime.Now.Date || a.Situacao == Servicos.UGC.SituacaoAutorizacao.Vencida;
            // A UGC situation that is missing from the mapping table makes the indexer throw.
            Status = Enums.Enums.SiglasUGCSituacaoAutorizacao()[a.Situacao];
            Descricao = a.Descricao;
        }
        #endregion
    }
}
