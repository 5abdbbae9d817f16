// Stand-in for the remote UGC, OCCHIO and ZALDENEX web services: the shape of the seed
// file Semente.xml, which holds what only the servers would know.
using System.Collections.Generic;
using VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Servicos
{
    public class Semente
    {
        /// <summary>Reference tables answered by BuscaDadosBasicos.</summary>
        public DadoBasico DadosBasicos { get; set; }

        /// <summary>The inspection bodies answered by BuscaOrgao.</summary>
        public List<Orgao> Orgaos { get; set; } = new List<Orgao>();

        /// <summary>Each company's parameters answered by ObterParametroEmpresa.</summary>
        public List<EmpresaSemente> Empresas { get; set; } = new List<EmpresaSemente>();

        public ParametrosGerais ParametrosGerais { get; set; }

        /// <summary>The portal users that ValidarLogin accepts.</summary>
        public List<UsuarioSenha> Usuarios { get; set; } = new List<UsuarioSenha>();

        /// <summary>The national vehicle registry, read by the BIN and RENAVAM queries.</summary>
        public List<ConsultaVeiculo> Veiculos { get; set; } = new List<ConsultaVeiculo>();

        public List<SaldoSemente> Saldos { get; set; } = new List<SaldoSemente>();
        public List<Banco> Bancos { get; set; } = new List<Banco>();
        public List<BandeiraCartao> Bandeiras { get; set; } = new List<BandeiraCartao>();
        public List<Caixa> Caixas { get; set; } = new List<Caixa>();
        public List<FormaPagamento> FormasPagamento { get; set; } = new List<FormaPagamento>();
        public List<Servico> Servicos { get; set; } = new List<Servico>();
        public List<Pessoa> Captadores { get; set; } = new List<Pessoa>();
        public List<PessoaEmpresaServico> CaptadoresPreco { get; set; } = new List<PessoaEmpresaServico>();
        public List<Pessoa> Clientes { get; set; } = new List<Pessoa>();
        public List<CEP1> Ceps { get; set; } = new List<CEP1>();
        public List<SaidaAviso> Avisos { get; set; } = new List<SaidaAviso>();
        public List<SaidaItemConfiguracao> ItensConfiguracao { get; set; } = new List<SaidaItemConfiguracao>();
        public List<Autorizacao> Autorizacoes { get; set; } = new List<Autorizacao>();

        /// <summary>OCCHIO: each inspection body's analysis rule, by CNPJ.</summary>
        public List<RegraECV> RegrasECV { get; set; } = new List<RegraECV>();

        /// <summary>OCCHIO: the analysts on duty; none means no analyst is available.</summary>
        public List<string> Analistas { get; set; } = new List<string>();

        /// <summary>ZALDENEX: the vehicle certificates (CSV) it holds.</summary>
        public List<ZALDENEX.InspecaoCSV> CertificadosZALDENEX { get; set; } = new List<ZALDENEX.InspecaoCSV>();
    }

    public class EmpresaSemente
    {
        public int Codigo { get; set; }
        public ParametroEmpresa Parametros { get; set; }
    }

    public class UsuarioSenha
    {
        public string Login { get; set; }
        public string Senha { get; set; }
        public UsuarioPortal Usuario { get; set; }
    }

    public class SaldoSemente
    {
        public int CodigoServico { get; set; }
        public SaldoServico Saldo { get; set; }
    }

    public class RegraECV
    {
        public string CNPJ { get; set; }
        public OCCHIO.ECV Regra { get; set; }
    }
}
