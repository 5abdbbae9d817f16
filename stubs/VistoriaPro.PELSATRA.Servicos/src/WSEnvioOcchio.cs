// Stand-in for the remote OCCHIO web service (remote analysis of vistoria photos by an
// analyst). It keeps the analyses and pre-reports the program sends; the analyst's side
// of the service is AnalistaOcchio, through which a test plays the analyst.
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Servicos.OCCHIO;
using static VistoriaPro.PELSATRA.Servicos.Servidor;

namespace VistoriaPro.PELSATRA.Servicos
{
    /// <summary>An analysis the OCCHIO stand-in keeps, with who asked for it.</summary>
    public class AnaliseOcchio
    {
        public string CNPJ { get; set; }
        public string Placa { get; set; }
        public Vistoria Vistoria { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime? DataEncerramento { get; set; }
        public string StatusDENATRAN { get; set; }
    }

    public static class WSEnvioOcchio
    {
        public static string URL { get; set; }

        internal static AnaliseOcchio Analise(string cnpj, int codigo)
        {
            return Primeiro<AnaliseOcchio>(a => a.CNPJ == cnpj && a.Vistoria.Codigo == codigo);
        }

        public static Vistoria CriarVistoria(string cnpj, string placa)
        {
            var v = new Vistoria
            {
                Codigo = Proximo("VistoriaOcchio"),
                Situacao = SituacaoAnaliseVistoria.SemLaudo,
                PreLaudos = new PreLaudo[0],
                Mensagens = new Mensagem[0]
            };
            Guardar(new AnaliseOcchio { CNPJ = cnpj, Placa = placa, Vistoria = v, DataCadastro = DateTime.Now });
            return v;
        }

        /// <summary>Adds a pre-report to the analysis; it waits for an analyst.</summary>
        public static PreLaudo CriarPreLaudo(string cnpj, int codigoVistoria, PreLaudo p)
        {
            var a = Analise(cnpj, codigoVistoria);
            if (a == null)
                throw new InvalidOperationException("Vistoria " + codigoVistoria + " não encontrada.");
            lock (Trava)
            {
                p.Codigo = Proximo("PreLaudo");
                p.DataHoraCriacao = DateTime.Now;
                p.Analisado = false;
                p.DataHoraAnalise = null;
                a.Vistoria.PreLaudos = a.Vistoria.PreLaudos.Concat(new[] { p }).ToArray();
                a.Vistoria.Situacao = SituacaoAnaliseVistoria.NaoIniciada;
                a.DataEncerramento = null;
            }
            return p;
        }

        public static void EnviarMensagem(string cnpj, int codigoVistoria, string texto, string usuario)
        {
            var a = Analise(cnpj, codigoVistoria);
            if (a == null)
                throw new InvalidOperationException("Vistoria " + codigoVistoria + " não encontrada.");
            AnalistaOcchio.Mensagem(a, texto, RemetenteMensagemAnalise.Vistoriador);
        }

        public static Vistoria ObterVistoria(string cnpj, string placa)
        {
            var a = Primeiro<AnaliseOcchio>(x => x.CNPJ == cnpj && Igual(x.Placa, placa));
            return a == null ? null : a.Vistoria;
        }

        /// <summary>What changed since the given time: new messages, the state and the latest analysed pre-report.</summary>
        public static VistoriaAtualizada ObterVistoriaAtualizada(string cnpj, int codigoVistoria, DateTime desde)
        {
            var a = Analise(cnpj, codigoVistoria);
            if (a == null)
                return null;
            return new VistoriaAtualizada
            {
                Situacao = a.Vistoria.Situacao,
                Mensagens = a.Vistoria.Mensagens.Where(m => m.DataHora >= desde).ToArray(),
                PreLaudoAnalise = a.Vistoria.PreLaudos.Where(p => p.Analisado).OrderBy(p => p.Codigo).LastOrDefault()
            };
        }

        public static void SalvarVistoriaDENATRAN(string cnpj, int codigoVistoria, string status)
        {
            var a = Analise(cnpj, codigoVistoria);
            if (a != null)
                a.StatusDENATRAN = status;
        }

        public static bool ExisteAnalistaDisponivel(string cnpj)
        {
            return Servidor.Semente.Analistas.Count > 0;
        }

        public static void EstouVivo(string cnpj)
        {
            Anotar("OCCHIO EstouVivo {0}", cnpj);
        }

        public static ECV ObterECV(string cnpj)
        {
            var r = Servidor.Semente.RegrasECV.FirstOrDefault(x => x.CNPJ == cnpj);
            return r == null ? null : r.Regra;
        }

        /// <summary>The concluded analyses of the ECV, one header each.</summary>
        public static List<ParecerCabecalho> ListarParecerECV(string cnpj, DateTime? dataInicial, DateTime? dataFinal, string placa)
        {
            return Registros<AnaliseOcchio>().Select(g => g.Dado)
                .Where(a => a.CNPJ == cnpj && a.DataEncerramento.HasValue && Igual(a.Placa, placa) && Entre(a.DataCadastro, dataInicial, dataFinal))
                .Select(a =>
                {
                    var p = a.Vistoria.PreLaudos.OrderBy(x => x.Codigo).Last();
                    return new ParecerCabecalho
                    {
                        Codigo = a.Vistoria.Codigo,
                        Placa = new NumeroPlaca { Valor = a.Placa },
                        MarcaModelo = p.MarcaModelo,
                        AnoFabricacao = p.AnoFabricacao,
                        AnoModelo = p.AnoModelo,
                        DataCadastro = a.DataCadastro,
                        DataEncerramento = a.DataEncerramento.Value,
                        Aprovado = p.Avaliacoes == null || p.Avaliacoes.Length == 0
                    };
                }).ToList();
        }

        /// <summary>The opinion document of a concluded analysis: the analysis as the server keeps it.</summary>
        public static byte[] ObterParecer(string cnpj, int codigoVistoria)
        {
            var a = Analise(cnpj, codigoVistoria);
            return a == null || !a.DataEncerramento.HasValue ? null : Documento(a.Vistoria);
        }
    }

    /// <summary>
    /// The analyst's side of the OCCHIO stand-in: what a remote analyst does to an analysis.
    /// </summary>
    public static class AnalistaOcchio
    {
        /// <summary>
        /// Gives the verdict on the latest pre-report of an analysis: no evaluation means
        /// approved; each evaluation is a restriction on one object. Concludes the analysis.
        /// </summary>
        public static void Analisar(int codigoVistoria, params PreLaudoAvaliacao[] avaliacoes)
        {
            var a = Primeiro<AnaliseOcchio>(x => x.Vistoria.Codigo == codigoVistoria);
            if (a == null || a.Vistoria.PreLaudos.Length == 0)
                throw new InvalidOperationException("Não há pré-laudo a analisar na vistoria " + codigoVistoria + ".");
            lock (Trava)
            {
                var p = a.Vistoria.PreLaudos.OrderBy(x => x.Codigo).Last();
                p.Avaliacoes = avaliacoes;
                p.Analisado = true;
                p.DataHoraAnalise = DateTime.Now;
                a.Vistoria.Situacao = SituacaoAnaliseVistoria.Finalizada;
                a.DataEncerramento = p.DataHoraAnalise;
            }
        }

        public static void Responder(int codigoVistoria, string texto)
        {
            var a = Primeiro<AnaliseOcchio>(x => x.Vistoria.Codigo == codigoVistoria);
            if (a == null)
                throw new InvalidOperationException("Vistoria " + codigoVistoria + " não encontrada.");
            lock (Trava)
                a.Vistoria.Situacao = SituacaoAnaliseVistoria.EmAndamento;
            Mensagem(a, texto, RemetenteMensagemAnalise.Analista);
        }

        internal static void Mensagem(AnaliseOcchio a, string texto, RemetenteMensagemAnalise sentido)
        {
            var m = new Mensagem { Codigo = Proximo("MensagemOcchio"), DataHora = DateTime.Now, Conteudo = texto, Sentido = sentido };
            lock (Trava)
                a.Vistoria.Mensagens = a.Vistoria.Mensagens.Concat(new[] { m }).ToArray();
        }
    }
}
