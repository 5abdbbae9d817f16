/*
 * Carries one vehicle's results from a mechanized inspection line: order and inspector, owner and
 * vehicle data, and per-axle brake, weight, alignment and suspension measures. The measures are
 * nullable, so a value the source lacks or cannot parse stays null instead of 0.
 */
using System;
namespace VistoriaPro.Integracao.LinhaMecanizada {
    public class DadosLinhaMecanizada {
        /// <summary>
        /// Set by IntegradorUniversal to the file it read.
        /// </summary>
        public string CaminhoArquivo { get; set; }
        public string NumeroOS { get; set; }
        public DateTime? DataInspecao { get; set; }
        public string Inspetor { get; set; }
        public string Nome { get; set; }
        public string Endereco { get; set; }
        public string Cidade { get; set; }
        public string Telefone { get; set; }
        public string CEP { get; set; }
        public string Placa { get; set; }
        public string Chassi { get; set; }
        public string MarcaModelo { get; set; }
        public string Categoria { get; set; }
        public string NumeroNF { get; set; }
        public int? Quilometragem { get; set; }
        /// <summary>
        /// Not nullable, and neither IntegradorTopEletro nor IntegradorUniversal sets it, so it
        /// stays 0 after their imports.
        /// </summary>
        public int AnoFabricacao { get; set; }
        public string RENAVAM { get; set; }
        /// <summary>
        /// Parking-brake force is kept for axle 2 only.
        /// </summary>
        public int? ForcaMaximaFrenagemEstacionamentoEixoEsq2 { get; set; }
        public int? ForcaMaximaFrenagemEstacionamentoEixoDir2 { get; set; }
        public decimal? EficienciaFreioEstacionamento { get; set; }
        public decimal? DesalinhamentoEixo1 { get; set; }
        public decimal? DesalinhamentoEixo2 { get; set; }
        public decimal? DesalinhamentoEixo3 { get; set; }
        public decimal? DesalinhamentoEixo4 { get; set; }
        public decimal? DesalinhamentoEixo5 { get; set; }
        /// <summary>
        /// Service-brake force per axle side. LeitorArquivoBeissbarth gives newtons divided by 10;
        /// IntegradorTopEletro stores the value as read.
        /// </summary>
        public int? ForcaMaximaFrenagemEixoEsq1 { get; set; }
        public int? ForcaMaximaFrenagemEixoDir1 { get; set; }
        public int? ForcaMaximaFrenagemEixoEsq2 { get; set; }
        public int? ForcaMaximaFrenagemEixoDir2 { get; set; }
        public int? ForcaMaximaFrenagemEixoEsq3 { get; set; }
        public int? ForcaMaximaFrenagemEixoDir3 { get; set; }
        public int? ForcaMaximaFrenagemEixoEsq4 { get; set; }
        public int? ForcaMaximaFrenagemEixoDir4 { get; set; }
        /// <summary>
        /// IntegradorTopEletro fills these from the right-side weight columns.
        /// </summary>
        public int? PesoEixo1 { get; set; }
        public int? PesoEixo2 { get; set; }
        public int? PesoEixo3 { get; set; }
        public int? PesoEixo4 { get; set; }
        public decimal? DesequilibrioFreioServicoEixo1 { get; set; }
        public decimal? DesequilibrioFreioServicoEixo2 { get; set; }
        public decimal? DesequilibrioFreioServicoEixo3 { get; set; }
        public decimal? DesequilibrioFreioServicoEixo4 { get; set; }
        public decimal? DesequilibrioFreioServicoEixo5 { get; set; }
        public decimal? EficienciaFreioServico { get; set; }
        /// <summary>
        /// Percent difference between the left and right sides. LeitorArquivoBeissbarth derives it
        /// from road holding; IntegradorUniversal reads it from its report.
        /// </summary>
        public decimal? DesequilibrioSuspensaoEixoDianteiro { get; set; }
        public decimal? DesequilibrioSuspensaoEixoTraseiro { get; set; }
        public decimal? IndiceTransferenciaPesoEixoDianteiroEsquerdo { get; set; }
        public decimal? IndiceTransferenciaPesoEixoDianteiroDireito { get; set; }
        public decimal? IndiceTransferenciaPesoEixoTraseiroEsquerdo { get; set; }
        public decimal? IndiceTransferenciaPesoEixoTraseiroDireito { get; set; }
    }
}
