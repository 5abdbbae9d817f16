/*
 * Builds a local vehicle record from a remote vehicle lookup, made either by plate and RENAVAM or
 * through the SCLV variant with chassis and UF. Each factory calls the WSEnvioUGC client and hands
 * the returned record to the mapping constructor. The constructor copies numeric and text fields
 * directly and resolves each coded reference against the entries listed locally, so a code with no
 * local match leaves that property null. MarcaModelo is the only reference that is written to the
 * local store when missing and then built from the remote data.
 */
using System;
using System.Linq;
using UGC.Comum.Negocio.Dominio;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class VeiculoBINVistoria
    {
        public int Codigo { get; set; }
        public int CodigoRetornoBIN { get; set; }
        public DateTime DataConsulta { get; set; }
        public NumeroPlaca Placa { get; set; }
        public NumeroRENAVAM RENAVAM { get; set; }
        /// <summary>
        /// RENAVAMBIN keeps the RENAVAM text returned by the lookup, while RENAVAM holds the number
        /// that was queried, taken from RENAVAMConsulta.
        /// </summary>
        public string RENAVAMBIN { get; set; }
        public MarcaModelo MarcaModelo { get; set; }
        public TipoVeiculo Tipo { get; set; }
        public Especie Especie { get; set; }
        public Cor Cor { get; set; }
        public Combustivel Combustivel { get; set; }
        public CategoriaVeiculo Categoria { get; set; }
        public Carrocaria Carrocaria { get; set; }
        public int AnoModelo { get; set; }
        public int AnoFabricacao { get; set; }
        public int Potencia { get; set; }
        public int Cilindrada { get; set; }
        public int CapacidadePassageiros { get; set; }
        public decimal CapacidadeCarga { get; set; }
        public decimal CMT { get; set; }
        public decimal PBT { get; set; }
        public string NumeroEixo { get; set; }
        public string NumeroCambio { get; set; }
        public string NumeroCarroceria { get; set; }
        public bool TemNumeroMotor { get; set; }
        public Municipio Municipio { get; set; }
        public UF UF { get; set; }
        public int? QuantidadeEixos { get; set; }

        public VeiculoBINVistoria() { }

        public VeiculoBINVistoria(VistoriaPro.PELSATRA.Servicos.UGC.ConsultaVeiculo x)
        {
            this.Codigo = x.Codigo;
            this.CodigoRetornoBIN = x.CodigoRetornoBIN;
            this.DataConsulta = x.DataConsulta;
            // The casts turn the raw Valor strings into domain number types; x.Placa,
            // x.RENAVAMConsulta and x.RENAVAM must be non-null or these lines throw
            // NullReferenceException.
            this.Placa = (NumeroPlaca)x.Placa.Valor;
            this.RENAVAM = (NumeroRENAVAM)x.RENAVAMConsulta.Valor;
            this.RENAVAMBIN = x.RENAVAM.Valor;
            if (x.MarcaModelo != null)
            {
                // Each lookup scans the whole list returned by BuscarTodos for a matching Codigo,
                // and FirstOrDefault gives null when no local entry has it.
                this.MarcaModelo = MarcaModelo.BuscarTodos().FirstOrDefault(y => y.Codigo == x.MarcaModelo.Codigo);

                if (this.MarcaModelo == null)
                {
                    // For a model code unknown locally, the remote model is wrapped in a
                    // one-element array for Grava, and BuscarTodosPersistencia is called before
                    // the property is set.
                    Servicos.UGC.MarcaModelo[] marcaModelo = { x.MarcaModelo };
                    MarcaModelo.Grava(marcaModelo);

                    // Atualiza banco local
                    MarcaModelo.BuscarTodosPersistencia();

                    // The property is built from the remote model rather than looked up again, so
                    // it is set even if the refreshed local list still lacks the code.
                    this.MarcaModelo = new MarcaModelo(x.MarcaModelo);
                }
            }
            // Unlike MarcaModelo, an unmatched code here is not saved, and the property stays
            // null.
            if (x.Especie != null) this.Especie = Especie.BuscarTodos().FirstOrDefault(y => y.Codigo == x.Especie.Codigo);
            if (x.Tipo != null) this.Tipo = TipoVeiculo.BuscarTodos().FirstOrDefault(y => y.Codigo == x.Tipo.Codigo);
            if (x.Cor != null) this.Cor = Cor.BuscarTodos().FirstOrDefault(y => y.Codigo == x.Cor.Codigo);
            if (x.Combustivel != null) this.Combustivel = Combustivel.BuscarTodos().FirstOrDefault(y => y.Codigo == x.Combustivel.Codigo);
            if (x.Categoria != null) this.Categoria = CategoriaVeiculo.BuscarTodos().FirstOrDefault(y => y.Codigo == x.Categoria.Codigo);
            if (x.Carrocaria != null) this.Carrocaria = Carrocaria.BuscarTodos().FirstOrDefault(y => y.Codigo == x.Carrocaria.Codigo);
            this.AnoModelo = x.AnoModelo;
            this.AnoFabricacao = x.AnoFabricacao;
            this.Potencia = x.Potencia;
            this.Cilindrada = x.Cilindrada;
            this.CapacidadePassageiros = x.CapacidadePassageiros;
            this.CapacidadeCarga = x.CapacidadeCarga;
            this.CMT = x.CMT;
            this.PBT = x.PBT;
            this.NumeroEixo = x.Eixo;
            this.NumeroCambio = x.Cambio;
            this.NumeroCarroceria = x.Carroceria;
            // A null or empty Motor both count as having no engine number; the number itself is
            // not kept.
            this.TemNumeroMotor = !String.IsNullOrEmpty(x.Motor);
            if (x.Cidade != null)
            {
                this.Municipio = Municipio.BuscarTodos().FirstOrDefault(y => y.Codigo == x.Cidade.Codigo);
            }
            if (x.UF != null)
            {
                // UF is matched by Sigla, not by Codigo as the other references are.
                this.UF = UF.BuscarTodos().FirstOrDefault(y => y.Sigla == x.UF.Sigla);
            }
            this.QuantidadeEixos = x.QuantidadeEixos;
        }

        public static VeiculoBINVistoria ObterConsultaBIN(NumeroPlaca placa, NumeroRENAVAM renavam)
        {
            Servicos.UGC.ConsultaVeiculo consultaVeiculo = Servicos.WSEnvioUGC.ObterConsultaBIN(placa, renavam);
            return new VeiculoBINVistoria(consultaVeiculo);
        }

        public static VeiculoBINVistoria ObterConsultaSCLV(NumeroPlaca placa, NumeroChassi chassi, NumeroRENAVAM renavam, string uf)
        {
            // The uf string is passed unchanged to the SCLV lookup, and the result goes through
            // the same mapping as ObterConsultaBIN.
            Servicos.UGC.ConsultaVeiculo consultaVeiculo = Servicos.WSEnvioUGC.ObterConsultaRENAVAMSCLV(placa, chassi, renavam, uf);
            return new VeiculoBINVistoria(consultaVeiculo);
        }
    }
}
