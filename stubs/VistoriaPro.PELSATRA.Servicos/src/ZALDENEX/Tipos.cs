// Stand-in for the remote ZALDENEX (DAER-RS reports) web service: the data it exchanges
// with the program, with only the members the program reads or sets.
using System;

namespace VistoriaPro.PELSATRA.Servicos.ZALDENEX
{
    public class Combustivel
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
    }

    public class Cor
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
    }

    public class InspecaoCSV
    {
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public DateTime DataInspecao { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public UF UF { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public InspecaoVeiculo VeiculoAtual { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public string Observacao { get; set; }
        public int? NumeroCSV { get; set; }
        public int? DigitoVerificadorCSV { get; set; }
        public InspecaoMovel InspecaoMovel { get; set; }
    }

    public class InspecaoFoto
    {
        public UGC.TipoFotoInspecao TipoFoto { get; set; }
        public UGC.Binario Binario { get; set; }
        public int Codigo { get; set; }
        public int CodigoInspecao { get; set; }
        public string Descricao { get; set; }
        public int CodCategoriaFoto { get; set; }
        public byte[] Foto { get; set; }
    }

    public class InspecaoLITDAERRS
    {
        public int Codigo { get; set; }
        public string NumeroNF { get; set; }
        public string NumeroOS { get; set; }
        public DateTime DataInspecao { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public string Municipio { get; set; }
        public UF UF { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NomeCondutor { get; set; }
        public bool Conforme { get; set; }
        public InspecaoVeiculo VeiculoAtual { get; set; }
        public DateTime? DataNascimento { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public int NumeroLaudo { get; set; }
        public int DigitoVerificador { get; set; }
        public UsuarioPortal Inspetor { get; set; }
        public UsuarioPortal ResponsavelTecnico { get; set; }
        public string Observacao { get; set; }
        public string NumeroFrota { get; set; }
        public string RegistroDAERRS { get; set; }
        public string InformacoesAdicionais { get; set; }
        public string NumeroCREAARTMultipla { get; set; }
        public int? NumeroCSV { get; set; }
        public int? DigitoVerificadorCSV { get; set; }
        public InspecaoVeiculoCaracteristica[] Caracteristicas { get; set; }
        public InspecaoTesteCodigo[] TesteCodigos { get; set; }
        public InspecaoFoto[] Fotos { get; set; }
        public int? NumeroOSIntegracao { get; set; }
        public UsuarioPortal UsuarioDigitacao { get; set; }
        public UsuarioPortal UsuarioInspetor { get; set; }
        public UsuarioPortal UsuarioResponsavelTecnico { get; set; }
    }

    public class InspecaoMovel
    {
        public InspecaoFoto[] Fotos { get; set; }
    }

    public class InspecaoTesteCodigo
    {
        public string Observacao { get; set; }
        public UGC.ResultadoTeste Resultado { get; set; }
        public string Disposicao { get; set; }
        public int CodGrupoTeste { get; set; }
        public int CodItemTeste { get; set; }
        public int CodTeste { get; set; }
    }

    public class InspecaoVeiculo
    {
        public UGC.NumeroPlaca Placa { get; set; }
        public UGC.NumeroChassi Chassi { get; set; }
        public UGC.MarcaModelo Marca { get; set; }
        public UGC.TipoVeiculo Tipo { get; set; }
        public UGC.Especie Especie { get; set; }
        public Cor Cor { get; set; }
        public Combustivel Combustivel { get; set; }
        public UGC.Carrocaria Carrocaria { get; set; }
        public UGC.CategoriaVeiculo CategoriaVeiculo { get; set; }
        public int Potencia { get; set; }
        public int Cilindradas { get; set; }
        public decimal CMT { get; set; }
        public decimal PBT { get; set; }
        public decimal Tara { get; set; }
        public decimal CapacidadeCarga { get; set; }
        public int CapacidadePassageiros { get; set; }
        public int AnoFabricacao { get; set; }
        public int AnoModelo { get; set; }
        public UF UF { get; set; }
        public UGC.ClassificacaoVeiculo? Classificacao { get; set; }
        public string NumeroNF { get; set; }
        public UGC.TipoDadosVeiculo TipoDado { get; set; }
        public int Eixos { get; set; }
        public string CarroceriaOnibus { get; set; }
        public string Motor { get; set; }
        public int? Quilometragem { get; set; }
        public string MotivoDivergenciaBIN { get; set; }
        public UGC.Cidade Cidade { get; set; }
    }

    public class InspecaoVeiculoCaracteristica
    {
        public int Codigo { get; set; }
        public string Caracteristica { get; set; }
        public string Detalhe { get; set; }
    }

    public class LITDAERRSBinario
    {
    }

    public enum MotivoCancelamentoInspecao
    {
    }

    public class UF
    {
        public string Sigla { get; set; }
        public string Nome { get; set; }
    }

    public class UsuarioPortal
    {
        public int Codigo { get; set; }
    }
}
