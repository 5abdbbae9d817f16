/*
 * Represents a vehicle's reception for inspection. Its constructor copies a UGC service reception
 * into local domain types, and its static methods forward reception requests to the UGC web
 * service. Only RecepcionarECV and ListarEscoposInspecaoAutorizados wrap the service result in a
 * local type. The ITL and SCLV variants return the service objects unchanged.
 */
using System;
using VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Uteis.exception;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class Recepcao
    {
        #region Properties
        public NumeroPlaca Placa { get; set; }
        public DateTime Chegada { get; set; }
        public DateTime? Saida { get; set; }
        public Negocio.ValidacaoNCVistoria ValidacaoVistoria { get; set; }
        public Negocio.VeiculoBINVistoria VeiculoVistoria { get; set; }
        /// <summary>
        /// Stays null when the service reception carries no service order.
        /// </summary>
        public int? CodigoOrdemServico { get; set; }

        public Boolean PodeAtender { get; set; }

        public String MensagemConsultaVeiculo { get; set; }

        //Descrição para exibição em grid
        public String DescricaoPodeAtender { get { return PodeAtender ? "Sim" : "Não"; } }

        public HistoricoVeiculo Historico { get; set; }
        #endregion

        #region Constructors
        public Recepcao() { }
        public Recepcao(Servicos.UGC.Recepcao e)
        {
            Placa = (NumeroPlaca)e.Placa.Valor;
            Chegada = e.Chegada;
            Saida = e.Saida;

            if (e.ValidacaoVistoria != null)
                ValidacaoVistoria = new ValidacaoNCVistoria(e.ValidacaoVistoria, (NumeroPlaca)e.Placa.Valor, (UGC.Comum.Negocio.Dominio.NumeroChassi)(String)null);

            if (e.VeiculoVistoria != null)
                VeiculoVistoria = new VeiculoBINVistoria(e.VeiculoVistoria);

            // The optional parts (validation, vehicle and service order) are copied only when
            // present. Otherwise they keep their defaults: null for the objects and null for the
            // order code.
            if (e.OrdemServico != null)
                CodigoOrdemServico = e.OrdemServico.Numero;

            PodeAtender = e.PodeAtender;
            Historico = e.Historico;
            MensagemConsultaVeiculo = e.MensagemConsultaVeiculo;
        }
        #endregion

        #region Methods [Service]
        /// <summary>
        /// Calls the service with the plate and RENAVAM and maps its reply through the constructor
        /// above.
        /// </summary>
        public static Recepcao RecepcionarECV(NumeroPlaca placa, UGC.Comum.Negocio.Dominio.NumeroRENAVAM renavam)
        {
            Servicos.UGC.Recepcao recepcao = Servicos.WSEnvioUGC.RecepcionarECV(placa, renavam);
            return new Recepcao(recepcao);
        }

        public static RecepcaoITL RecepcionarITL(NumeroPlaca placa, string chassi, FinalidadeRecepcao finalidade)
        {
            return Servicos.WSEnvioUGC.RecepcionarITL(placa, chassi, finalidade);
        }

        public static RecepcaoITL RecepcionarITLNovo(NumeroPlaca placa, string chassi, FinalidadeRecepcao finalidade, int codUsuario, string renavam, long[] escopoCSV, string usuarioCpfCnpj, string uf)
        {
            return Servicos.WSEnvioUGC.RecepcionarITLNovo(placa, chassi, finalidade, codUsuario, renavam, escopoCSV, usuarioCpfCnpj, uf);
        }

        public static RecepcaoSCLV RecepcionarSCLV(NumeroPlaca placa, string chassi, string uf)
        {
            // The RENAVAM argument is always NumeroRENAVAM.Padrao11Digitos rather than a value
            // from the caller.
            return Servicos.WSEnvioUGC.RecepcionarSCLV(placa, chassi, UGC.Comum.Negocio.Dominio.NumeroRENAVAM.Padrao11Digitos, uf);
        }

        public static InspecaoCSVSerpro ListarEscoposInspecaoAutorizados(string chassi)
        {
            var escopos = Servicos.WSEnvioUGC.ListarEscoposInspecaoAutorizados(chassi);
            return new InspecaoCSVSerpro(escopos);
        }
        #endregion

    }
}
