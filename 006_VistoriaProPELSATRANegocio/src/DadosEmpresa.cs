/*
 * Fetches the company's data from the UGC web service and applies it locally in a fixed order:
 * general settings, parameters, internal procedures, reference documents, standard observations,
 * portal users, LIT modalities and form series. Each step runs through Sincroniza, which reports
 * progress to an optional callback kept in a static field. Sincroniza also logs and swallows any
 * error in a step, so the later steps still run after one fails. Only a missing company record
 * stops the sequence, by throwing NegocioException.
 */
using System;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.PELSATRA.Uteis;
using VistoriaPro.PELSATRA.Uteis.exception;

namespace VistoriaPro.PELSATRA.Negocio
{
    public static class DadosEmpresa
    {
        /// <summary>
        /// Progress callback from the latest Atualiza call; it is shared across calls and is null
        /// when no reporting is wanted.
        /// </summary>
        private static Action<String> _atualizaStatusAtualizacao;

        /// <summary>
        /// Runs the update without progress reporting and logs errors instead of rethrowing them,
        /// including the missing-data exception and any service failure.
        /// </summary>
        public static void Atualiza()
        {
            try
            {
                Atualiza(null);
            }
            catch (Exception ex)
            {
                LogClass.Escreve(ex.ToString());
            }
        }

        public static void Atualiza(Action<String> atualizaStatus)
        {
            // Stored before any step runs so that Sincroniza can report through it; passing null
            // clears a callback left by an earlier call.
            _atualizaStatusAtualizacao = atualizaStatus;

            var dados = Servicos.WSEnvioUGC.ObterParametroEmpresa(Orgao.Instancia.CodigoEmpresa);

            if (dados != null)
            {
                Sincroniza(Parametro.AlterarParametrosGerais, "Atualização das configurações gerais");

                Sincroniza(() =>
                {
                    Parametro.AtualizarParametrosEmpresa(dados);
                }, "Atualização dos parâmetros");

                Sincroniza(() =>
                {
                    ProcedimentoInterno.Grava(dados.Procedimentos);
                }, "Atualização dos procedimentos internos");

                Sincroniza(() =>
                {
                    DocumentoReferencia.Grava(dados.DocumentosReferencia);
                }, "Atualização dos documentos de referência");

                Sincroniza(() =>
                {
                    Observacao.Grava(dados.Observacoes);
                }, "Atualização das observações padronizadas");

                Sincroniza(() =>
                {
                    Usuario.Grava(dados.UsuariosPortal);
                }, "Atualização dos usuários do Portal");

                Sincroniza(() =>
                {
                    ModalidadeLIT.Grava(dados.ModalidadesLIT);
                }, "Atualização das modalidades LIT");

                Sincroniza(() =>
                {
                    SerieFormulario.Grava(dados.SeriesFormulario);
                }, "Atualização das séries de formulários");
            }
            else
            {
                throw new NegocioException("Não foram encontrados dados da empresa na base da UGC!");
            }
        }

        private static void Sincroniza(Action metodo, String operacao)
        {
            try
            {
                if (_atualizaStatusAtualizacao != null)
                    _atualizaStatusAtualizacao("Processando " + operacao + " ...");

                metodo();

                if (_atualizaStatusAtualizacao != null)
                    _atualizaStatusAtualizacao(operacao + " concluída.");
            }
            catch (Exception ex)
            {
                // The error text goes to the callback only when one is set, while the full
                // exception is always logged.
                if (_atualizaStatusAtualizacao != null)
                {
                    String msg = String.Format("ERRO na {0} ! {1}", operacao, ex.Message);
                    _atualizaStatusAtualizacao(msg);
                }

                LogClass.Escreve(ex.ToString());
            }
        }
    }
}
