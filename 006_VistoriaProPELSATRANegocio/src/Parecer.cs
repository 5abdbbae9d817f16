/*
 * Fetches opinion headers from the remote OCCHIO service, always filtered by the CNPJ of the
 * single Orgao instance, and maps each into a flat Parecer for display. A second call returns the
 * stored content of one opinion as raw bytes.
 */
namespace VistoriaPro.PELSATRA.Negocio
{
    using System.Collections.Generic;
    using System.Linq;
    using VistoriaPro.PELSATRA.Servicos;
    using VistoriaPro.PELSATRA.Servicos.OCCHIO;
    using VistoriaPro.PELSATRA.Negocio.Persistencia;

    using System;
    public class Parecer
    {
        public int Codigo { get; set; }
        public NumeroPlaca Placa { get; set; }
        public string MarcaModelo { get; set; }
        public int AnoFabricacao { get; set; }
        public int AnoModelo { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataEncerramento { get; set; }
        public string Resultado { get; set; }

        public Parecer()
        {
        }

        public Parecer(ParecerCabecalho x)
        {            
            this.Codigo = x.Codigo;
            // The header's plate value is converted back into a NumeroPlaca through an explicit
            // cast.
            this.Placa = (NumeroPlaca)x.Placa.Valor;
            this.MarcaModelo = x.MarcaModelo;
            this.AnoFabricacao = x.AnoFabricacao;
            this.AnoModelo = x.AnoModelo;            
            this.DataCadastro = x.DataCadastro;
            this.DataEncerramento = x.DataEncerramento;
            // Resultado depends only on Aprovado: true gives "Sem Restrições", false gives "Com
            // Restrições".
            this.Resultado = x.Aprovado ? "Sem Restrições" : "Com Restrições";
        }


        /// <summary>
        /// A null inicio or fim is passed to the service unchanged. Each header becomes one
        /// Parecer, in the service's order.
        /// </summary>
        public static List<Parecer> ListarAnalises(DateTime? inicio, DateTime? fim, string placa)
        {
            List<VistoriaPro.PELSATRA.Servicos.OCCHIO.ParecerCabecalho> comunicacoes = WSEnvioOcchio.ListarParecerECV(Orgao.Instancia.CNPJ, inicio, fim, placa);
            return comunicacoes.Select(x => new Parecer(x)).ToList();
        }

        public static byte[] ObterParecer(int codigoVistoria)
        {
            return WSEnvioOcchio.ObterParecer(Orgao.Instancia.CNPJ, codigoVistoria);
        }

    }
}
