// Stand-in for the remote OCCHIO (remote analysis of inspections) web service: the data it exchanges
// with the program, with only the members the program reads or sets.
using System;

namespace VistoriaPro.PELSATRA.Servicos.OCCHIO
{
    public class Avaliacao
    {
        public string Descricao { get; set; }
    }

    public class ECV
    {
        public bool AnalisarTodos { get; set; }
        public bool BloquearEmissaoSemAnalise { get; set; }
        public bool PerguntarEnviarAnalise { get; set; }
    }

    public class Mensagem
    {
        public int Codigo { get; set; }
        public DateTime DataHora { get; set; }
        public string Conteudo { get; set; }
        public RemetenteMensagemAnalise Sentido { get; set; }
    }

    public class NumeroPlaca
    {
        public string Valor { get; set; }
    }

    public enum Objeto
    {
        Traseira,
        Motor,
        Chassi
    }

    public class ParecerCabecalho
    {
        public int Codigo { get; set; }
        public NumeroPlaca Placa { get; set; }
        public string MarcaModelo { get; set; }
        public int AnoFabricacao { get; set; }
        public int AnoModelo { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataEncerramento { get; set; }
        public bool Aprovado { get; set; }
    }

    public class PreLaudo
    {
        public int Codigo { get; set; }
        public NumeroPlaca Placa { get; set; }
        public int CodigoMarcaModelo { get; set; }
        public string MarcaModelo { get; set; }
        public int AnoFabricacao { get; set; }
        public int AnoModelo { get; set; }
        public int CodigoEspecie { get; set; }
        public string Especie { get; set; }
        public int CodigoTipoVeiculo { get; set; }
        public string TipoVeiculo { get; set; }
        public int CodigoCor { get; set; }
        public string Cor { get; set; }
        public int CodigoCombustivel { get; set; }
        public string Combustivel { get; set; }
        public int Passageiros { get; set; }
        public decimal CapacidadeCarga { get; set; }
        public int Potencia { get; set; }
        public int Cilindradas { get; set; }
        public string NumeroChassi { get; set; }
        public string NumeroMotor { get; set; }
        public byte[] FotoTraseira { get; set; }
        public byte[] FotoMotor { get; set; }
        public byte[] FotoChassi { get; set; }
        public string RENAVAM { get; set; }
        public DateTime DataHoraCriacao { get; set; }
        public string NomeUsuarioECV { get; set; }
        public bool Analisado { get; set; }
        public DateTime? DataHoraAnalise { get; set; }
        public PreLaudoAvaliacao[] Avaliacoes { get; set; }
    }

    public class PreLaudoAvaliacao
    {
        public Objeto Objeto { get; set; }
        public Avaliacao Avaliacao { get; set; }
    }

    public enum RemetenteMensagemAnalise
    {
        Vistoriador,
        Analista
    }

    public enum SituacaoAnaliseVistoria
    {
        NaoIniciada,
        EmAndamento,
        Finalizada,
        SemLaudo
    }

    public class Vistoria
    {
        public int Codigo { get; set; }
        public SituacaoAnaliseVistoria Situacao { get; set; }
        public PreLaudo[] PreLaudos { get; set; }
        public Mensagem[] Mensagens { get; set; }
    }

    public class VistoriaAtualizada
    {
        public Mensagem[] Mensagens { get; set; }
        public SituacaoAnaliseVistoria Situacao { get; set; }
        public PreLaudo PreLaudoAnalise { get; set; }
    }
}
