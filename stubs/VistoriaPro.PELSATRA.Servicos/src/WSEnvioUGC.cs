// Stand-in for the remote UGC web service (the central service of the inspection
// companies). It keeps in memory what the program sends and answers from that and
// from the seed file; see Servidor.
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Servicos.UGC;
using static VistoriaPro.PELSATRA.Servicos.Servidor;

namespace VistoriaPro.PELSATRA.Servicos
{
    public static class WSEnvioUGC
    {
        #region Connection

        public static string URL { get; set; }
        public static Func<bool> TentarNovamenteIndisponivel { get; set; }
        public static Func<bool> TentarNovamenteTimeout { get; set; }

        /// <summary>Who is calling: kept as the server would log it.</summary>
        public static int CodigoOrgao { get; private set; }
        public static int CodigoEmpresa { get; private set; }
        public static string Maquina { get; private set; }
        public static string Versao { get; private set; }
        public static string Aplicativo { get; private set; }

        /// <summary>The stand-in has no connection to set up; the address stays the one given in URL.</summary>
        public static void ConfigurarURL()
        {
        }

        public static void ConfigurarIdentificacao(int codigoOrgao, int codigoEmpresa, string maquina, string versao, string aplicativo)
        {
            CodigoOrgao = codigoOrgao;
            CodigoEmpresa = codigoEmpresa;
            Maquina = maquina;
            Versao = versao;
            Aplicativo = aplicativo;
        }

        public static DateTime BuscaDataHoraServidor()
        {
            return DateTime.Now;
        }

        public static void EstouVivo()
        {
            Anotar("EstouVivo {0} {1}", CodigoOrgao, Maquina);
        }

        public static void LogarErro(string maquina, string aplicativo, string versao, string mensagem)
        {
            Anotar("Erro em {0} ({1} {2}): {3}", maquina, aplicativo, versao, mensagem);
        }

        #endregion

        #region Users, companies and reference data (from the seed)

        public static UsuarioPortal ValidarLogin(string login, string senha, bool certificados)
        {
            var u = Servidor.Semente.Usuarios.FirstOrDefault(x => x.Login == login && x.Senha == senha);
            return u == null ? null : u.Usuario;
        }

        public static string RequisitarNovaSenha(string login)
        {
            var u = Servidor.Semente.Usuarios.FirstOrDefault(x => x.Login == login);
            if (u == null)
                return "Usuário não encontrado.";
            u.Senha = Proximo("senha").ToString("000000");
            return "Uma nova senha foi enviada para o e-mail do usuário.";
        }

        public static Orgao BuscaOrgao(int codigo)
        {
            return Servidor.Semente.Orgaos.FirstOrDefault(x => x.Codigo == codigo);
        }

        public static ParametroEmpresa ObterParametroEmpresa(int codigoEmpresa)
        {
            var e = Servidor.Semente.Empresas.FirstOrDefault(x => x.Codigo == codigoEmpresa);
            return e == null ? null : e.Parametros;
        }

        public static ParametrosGerais ObterParametrosGerais()
        {
            return Servidor.Semente.ParametrosGerais;
        }

        /// <summary>The rows of each table changed since the date given (see Servidor.Alteracao).</summary>
        public static DadoBasico BuscaDadosBasicos(DateTime ultimaAtualizacao)
        {
            var dados = Servidor.Semente.DadosBasicos;
            if (dados == null)
                return null;
            var alterados = new DadoBasico();
            foreach (var p in typeof(DadoBasico).GetProperties())
            {
                var tabela = (Array)p.GetValue(dados);
                if (tabela == null)
                    continue;
                var linhas = tabela.Cast<object>().Where(l => Alteracao(l) >= ultimaAtualizacao).ToArray();
                var novas = Array.CreateInstance(p.PropertyType.GetElementType(), linhas.Length);
                Array.Copy(linhas, novas, linhas.Length);
                p.SetValue(alterados, novas);
            }
            return alterados;
        }

        public static void GravaAtualizacaoDadosBasicos(params DateTime[] datas)
        {
            Anotar("Dados básicos atualizados pelo órgão {0}: {1}", CodigoOrgao, string.Join(", ", datas.Select(d => d.ToString("s"))));
        }

        public static SaldoServico ObterSaldoServico(int codigoServico)
        {
            var s = Servidor.Semente.Saldos.FirstOrDefault(x => x.CodigoServico == codigoServico);
            return s == null ? null : s.Saldo;
        }

        public static List<Banco> ListarBanco() { return Servidor.Semente.Bancos.ToList(); }
        public static List<BandeiraCartao> ListarBandeira() { return Servidor.Semente.Bandeiras.ToList(); }
        public static List<Caixa> ListarCaixa() { return Servidor.Semente.Caixas.ToList(); }
        public static List<FormaPagamento> ListarFormaPagamento() { return Servidor.Semente.FormasPagamento.ToList(); }
        public static List<Servico> ListarServico() { return Servidor.Semente.Servicos.ToList(); }
        public static List<Pessoa> ListarCaptador() { return Servidor.Semente.Captadores.ToList(); }
        public static List<PessoaEmpresaServico> ListarCaptadorPreco() { return Servidor.Semente.CaptadoresPreco.ToList(); }
        public static SaidaAviso[] ListarAviso() { return Servidor.Semente.Avisos.ToArray(); }
        public static SaidaItemConfiguracao[] ListarItemConfiguracao() { return Servidor.Semente.ItensConfiguracao.ToArray(); }

        /// <summary>Clients whose name holds the name given, with the CPF and CNPJ given.</summary>
        public static List<Pessoa> BuscarCliente(string nome, string cpf, string cnpj)
        {
            return Servidor.Semente.Clientes.Where(x => (string.IsNullOrWhiteSpace(nome) || x.Nome != null && x.Nome.IndexOf(nome.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                && Igual(x.CPF, cpf) && Igual(x.CNPJ, cnpj)).ToList();
        }

        public static CEP ListarCEPPorNumero(string cep)
        {
            return new CEP { Ceps = Servidor.Semente.Ceps.Where(x => Igual(x.Numero, cep)).ToArray() };
        }

        public static CEP ListarCEPPorMunicipio(string municipio)
        {
            return new CEP { Ceps = Servidor.Semente.Ceps.Where(x => Igual(x.Municipio, municipio)).ToArray() };
        }

        public static CEP ListarCEPPorLogradouro(string uf, string municipio, string logradouro)
        {
            return new CEP
            {
                Ceps = Servidor.Semente.Ceps.Where(x => Igual(x.UF, uf) && Igual(x.Municipio, municipio)
                    && x.Logradouro != null && x.Logradouro.IndexOf(logradouro ?? "", StringComparison.OrdinalIgnoreCase) >= 0).ToArray()
            };
        }

        public static List<string> ListarBairroPorMunicipio(string uf, string municipio)
        {
            return Servidor.Semente.Ceps.Where(x => Igual(x.UF, uf) && Igual(x.Municipio, municipio) && !string.IsNullOrEmpty(x.Bairro))
                .Select(x => x.Bairro).Distinct().OrderBy(x => x).ToList();
        }

        #endregion

        #region Vehicle registry (from the seed)

        private static ConsultaVeiculo Registro(string placa, string chassi, string renavam)
        {
            if (string.IsNullOrWhiteSpace(placa) && string.IsNullOrWhiteSpace(chassi) && string.IsNullOrWhiteSpace(renavam))
                return null;
            return Servidor.Semente.Veiculos.FirstOrDefault(v => Igual(Valor(v.Placa), placa) && Igual(v.Chassi, chassi)
                && (string.IsNullOrWhiteSpace(renavam) || Igual(Valor(v.RENAVAM), renavam.TrimStart('0')) || Igual(Valor(v.RENAVAM), renavam)));
        }

        /// <summary>
        /// A query of the national registry: a copy of the seed's vehicle with a new query
        /// number, kept under that number with its attempts, so a certificate can name it.
        /// </summary>
        private static ConsultaVeiculo Consultar(string placa, string chassi, string renavam)
        {
            var v = Copia(Registro(placa, chassi, renavam));
            if (v == null)
                return null;
            v.Codigo = Proximo("ConsultaBIN");
            v.DataConsulta = DateTime.Now;
            v.RENAVAMConsulta = string.IsNullOrWhiteSpace(renavam) ? v.RENAVAM : new NumeroRENAVAM { Valor = renavam };
            v.Prossiga = true;
            Guardar(new TentativaConsultaBIN { CodConsultaBIN = v.Codigo, Numero = 1, DataHora = v.DataConsulta, Chassi = v.Chassi, Motor = v.Motor });
            return Guardar(v);
        }

        public static ConsultaVeiculo ObterConsultaBIN(string placa, string renavam) { return Consultar(placa, null, renavam); }
        public static ConsultaVeiculo ObterConsultaBINCSV(string placa, string chassi) { return Consultar(placa, chassi, null); }

        public static ConsultaVeiculo ObterConsultaBINCSVNovo(int codigoUsuario, int codigoEmpresa, string placa, string chassi, string renavam, long[] escopos, string cpfCnpj, string uf)
        {
            return Consultar(placa, chassi, renavam);
        }

        public static ConsultaVeiculo ObterConsultaBINCSVNovoPrototipo(int codigoUsuario, int codigoEmpresa, string placa)
        {
            return Consultar(placa, null, null);
        }

        public static ConsultaVeiculo ObterConsultaRENAVAMSCLV(string placa, string chassi, string renavam, string uf)
        {
            return Consultar(placa, chassi, renavam);
        }

        public static ConsultaVeiculo ConsultaVeiculoCPSV(string placa) { return Consultar(placa, null, null); }
        public static ConsultaVeiculo ConsultaVeiculoCVC(string placa, string chassi) { return Consultar(placa, chassi, null); }

        public static List<TentativaConsultaBIN> ListaTentativaConsultaBIN(int codigoConsulta)
        {
            return Ativos<TentativaConsultaBIN>(x => x.CodConsultaBIN == codigoConsulta);
        }

        public static List<TentativaConsultaBIN> ListaTentativaConsultaRENAVAMSCLV(int codigoConsulta)
        {
            return ListaTentativaConsultaBIN(codigoConsulta);
        }

        public static Recepcao RecepcionarECV(string placa, string renavam)
        {
            return Guardar(new Recepcao
            {
                Placa = new NumeroPlaca { Valor = placa },
                Chegada = DateTime.Now,
                VeiculoVistoria = Consultar(placa, null, renavam),
                ValidacaoVistoria = ObterValidacaoVistoria(placa),
                // A vehicle received without an order of its own gets one, numbered as any other.
                OrdemServico = Ativos<OrdemServico>(x => Igual(x.Placa, placa)).LastOrDefault() ?? GravarOrdemServicoVeiculo(placa, null, 0, Certificado.CSV),
                PodeAtender = true
            });
        }

        public static RecepcaoITL RecepcionarITL(string placa, string chassi, FinalidadeRecepcao finalidade)
        {
            return Guardar(new RecepcaoITL());
        }

        public static RecepcaoITL RecepcionarITLNovo(string placa, string chassi, FinalidadeRecepcao finalidade, int codigoUsuario, string renavam, long[] escopos, string cpfCnpj, string uf)
        {
            return Guardar(new RecepcaoITL());
        }

        public static RecepcaoSCLV RecepcionarSCLV(string placa, string chassi, string renavam, string uf)
        {
            return Guardar(new RecepcaoSCLV());
        }

        /// <summary>A plate has an open non-conformity when its latest vistoria report was not conforming.</summary>
        public static ConsultaValidacaoVistoria ObterValidacaoVistoria(string placa)
        {
            var ultimo = Ativos<InspecaoVistoria>(x => Igual(Valor(x.Placa), placa)).LastOrDefault();
            return new ConsultaValidacaoVistoria { DataConsulta = DateTime.Now, TemRNC = ultimo != null && !ultimo.Conforme };
        }

        public static ConsultaValidacaoVistoria ObterValidacaoVistoriaSCLV(string placa, string chassi)
        {
            var ultimo = Ativos<InspecaoVistoriaSCLV>(x => Igual(Valor(x.Placa), placa) && Igual(Valor(x.Chassi), chassi)).LastOrDefault();
            return new ConsultaValidacaoVistoria { DataConsulta = DateTime.Now, TemRNC = ultimo != null && !ultimo.Conforme };
        }

        #endregion

        #region CI

        private static InspecaoVeiculo Veiculo(EntradaInspecaoVeiculoExpress e)
        {
            if (e == null)
                return null;
            var t = Servidor.Semente.DadosBasicos ?? new DadoBasico();
            return new InspecaoVeiculo
            {
                Placa = new NumeroPlaca { Valor = e.Placa },
                Chassi = new NumeroChassi { Valor = e.Chassi },
                Marca = (t.MarcasModelos ?? new MarcaModelo[0]).FirstOrDefault(x => x.Codigo == e.CodigoMarcaModelo) ?? new MarcaModelo { Codigo = e.CodigoMarcaModelo },
                Tipo = (t.TiposVeiculo ?? new TipoVeiculo[0]).FirstOrDefault(x => x.Codigo == e.CodigoTipoVeiculo) ?? new TipoVeiculo { Codigo = e.CodigoTipoVeiculo },
                Especie = (t.Especies ?? new Especie[0]).FirstOrDefault(x => x.Codigo == e.CodigoEspecie) ?? new Especie { Codigo = e.CodigoEspecie },
                Cor = (t.Cores ?? new Cor[0]).FirstOrDefault(x => x.Codigo == e.CodigoCor) ?? new Cor { Codigo = e.CodigoCor },
                Combustivel = (t.Combustivel ?? new Combustivel[0]).FirstOrDefault(x => x.Codigo == e.CodigoCombustivel) ?? new Combustivel { Codigo = e.CodigoCombustivel },
                Carrocaria = (t.Carrocarias ?? new Carrocaria[0]).FirstOrDefault(x => x.Codigo == e.CodigoCarrocaria) ?? new Carrocaria { Codigo = e.CodigoCarrocaria },
                CategoriaVeiculo = (t.CategoriasVeiculo ?? new CategoriaVeiculo[0]).FirstOrDefault(x => x.Codigo == e.CodigoCategoria) ?? new CategoriaVeiculo { Codigo = e.CodigoCategoria },
                Cidade = e.CodigoCidade == 0 ? null : (t.Cidades ?? new Cidade[0]).FirstOrDefault(x => x.Codigo == e.CodigoCidade) ?? new Cidade { Codigo = e.CodigoCidade },
                UF = (t.UFs ?? new UF[0]).FirstOrDefault(x => x.Sigla == e.SiglaUF) ?? new UF { Sigla = e.SiglaUF },
                // The express entry carries the program's own codes, one above the service's.
                Classificacao = e.CodigoClassificacao > 0 ? (ClassificacaoVeiculo)(e.CodigoClassificacao - 1) : (ClassificacaoVeiculo?)null,
                TipoDado = (TipoDadosVeiculo)(e.CodigoTipoDado - 1),
                Potencia = e.Potencia,
                Cilindradas = e.Cilindradas,
                CMT = e.CMT,
                PBT = e.PBT,
                Tara = e.Tara,
                CapacidadeCarga = e.CapacidadeCarga,
                CapacidadePassageiros = e.CapacidadePassageiros,
                AnoFabricacao = e.AnoFabricacao,
                AnoModelo = e.AnoModelo,
                NumeroNF = e.NumeroNF,
                Eixos = e.NumeroEixos,
                CarroceriaOnibus = e.CarroceriaOnibus,
                Motor = e.Motor,
                Quilometragem = e.Quilometragem,
                MotivoDivergenciaBIN = e.MotivoDivergenciaBIN
            };
        }

        /// <summary>
        /// Registers a CI: the server numbers it in the global series and in the series of
        /// conforming or non-conforming certificates, and keeps it.
        /// </summary>
        public static SaidaInspecaoCIExpress CadastrarCI(EntradaInspecaoCIExpress e)
        {
            var i = new InspecaoCI
            {
                Codigo = Proximo("InspecaoCI"),
                NumeroOS = e.NumeroOS,
                NumeroNF = e.NumeroNF,
                NumeroOSIntegracao = e.NumeroOSIntegracao,
                DataInspecao = e.DataInspecao,
                Proprietario = e.Proprietario,
                CPF = e.CPF,
                CNPJ = e.CNPJ,
                Endereco = e.Endereco,
                Municipio = e.Municipio,
                UF = new UF { Sigla = e.SiglaUF },
                CEP = e.CEP,
                Telefone = e.Telefone,
                Fax = e.Fax,
                Email = e.Email,
                NomeCondutor = e.NomeCondutor,
                Conforme = e.Conforme,
                DataEmissao = e.DataEmissao,
                DataAprovacao = e.DataAprovacao,
                DataVencimento = e.DataVencimento,
                DataNascimento = e.DataNascimento,
                NumeracaoEspecial = e.NumeracaoEspecial,
                EscopoAcreditacao = new EscopoAcreditacao { Codigo = e.CodigoEscopoAcreditacao },
                NumeroCSV = e.NumeroCSV,
                DigitoVerificadorCSV = e.DigitoVerificadorCSV,
                AnoCSV = e.AnoCSV,
                NumeroCSVNovo = e.NumeroCSVNovo,
                Observacao = e.Observacao,
                Procedimentos = e.Procedimentos,
                DocumentosReferencia = e.DocumentosReferencia,
                Inspetor = UsuarioPortal(e.CodigoInspetor),
                ResponsavelTecnico = UsuarioPortal(e.CodigoResponsavelTecnico),
                UsuarioDigitacao = UsuarioPortal(e.CodigoUsuarioPortal),
                Tipo = (TipoCI)e.TipoCI,
                ReferenciaModelo = e.ReferenciaModelo,
                Modificacao = e.Modificacao,
                TesteCodigos = e.TesteCodigos,
                VeiculoAtual = Veiculo(e.Veiculo),
                VeiculoAnterior = Veiculo(e.VeiculoAnterior),
                Reinspecao = e.Reinspecao,
                Renavam = e.Renavam,
                NumeroReinspecao = e.NumeroReinspecao,
                Opacidade = e.Opacidade,
                AnaliseGasesCL = e.AnaliseGasesCL,
                AnaliseGasesGNV = e.AnaliseGasesGNV,
                Pesos = e.Pesos,
                LinhaMecanizada = e.LinhaMecanizada,
                FrenagemMotocicleta = e.FrenagemMotocicleta,
                GNV = e.GNV,
                Sinistro = e.Sinistro,
                Checklist = new Checklist { Codigo = e.CodigoCheckList },
                CodInspecaoCSVSerpro = e.CodInspecaoCSVSerpro,
                Fotos = new InspecaoFoto[0],
                NumeroCIGlobal = Proximo("CI")
            };
            if (i.Conforme)
                i.NumeroCIConforme = Proximo("CIConforme");
            else
                i.NumeroCINaoConforme = Proximo("CINaoConforme");
            i.NumeroCertificado = (i.NumeroCIConforme ?? i.NumeroCINaoConforme).ToString();
            Guardar(i);
            return new SaidaInspecaoCIExpress { Codigo = i.Codigo, NumeroCI = i.NumeroCIGlobal, NumeroCIConforme = i.NumeroCIConforme, NumeroCINaoConforme = i.NumeroCINaoConforme };
        }

        /// <summary>Checks a CI before it is sent, as the server would refuse it.</summary>
        public static void ValidarCI(InspecaoCI i)
        {
            if (i == null || i.VeiculoAtual == null || string.IsNullOrWhiteSpace(Valor(i.VeiculoAtual.Placa)) && string.IsNullOrWhiteSpace(Valor(i.VeiculoAtual.Chassi)))
                throw new InvalidOperationException("O CI deve identificar o veículo pela placa ou pelo chassi.");
        }

        public static List<InspecaoCI> ListarCI(string placa, string chassi, DateTime? dataInicial, DateTime? dataFinal, int? numeroCSV, string numeroOS,
            int? numeroCI, int? numeroCIConforme, int? numeroCINaoConforme, string numeracaoEspecial)
        {
            return Ativos<InspecaoCI>(i => Igual(Valor(i.VeiculoAtual?.Placa), placa) && Igual(Valor(i.VeiculoAtual?.Chassi), chassi)
                && Entre(i.DataInspecao, dataInicial, dataFinal) && Igual(i.NumeroCSV, numeroCSV) && Igual(i.NumeroOS, numeroOS)
                && Igual(i.NumeroCIGlobal, numeroCI) && Igual(i.NumeroCIConforme, numeroCIConforme) && Igual(i.NumeroCINaoConforme, numeroCINaoConforme)
                && Igual(i.NumeracaoEspecial, numeracaoEspecial));
        }

        public static InspecaoCI ObterCI(int codigo)
        {
            return Primeiro<InspecaoCI>(i => i.Codigo == codigo);
        }

        public static void DesativarCI(int codigo, UsuarioPortal usuario, MotivoCancelamentoInspecao motivo, string observacao)
        {
            Cancelar<InspecaoCI>(i => i.Codigo == codigo, (int)motivo, observacao, usuario?.Codigo, null);
        }

        /// <summary>The latest certificates kept for the plate, in the slots their kinds fill.</summary>
        private static SaidaObterInspecaoAnterior Anterior(string placa)
        {
            var ci = Ativos<InspecaoCI>(i => Igual(Valor(i.VeiculoAtual?.Placa), placa)).LastOrDefault();
            var civ = Ativos<InspecaoCIV>(i => Igual(Valor(i.VeiculoAtual?.Placa), placa)).LastOrDefault();
            var cipp = Ativos<InspecaoCIPP>(i => Igual(Valor(i.NumeroPlaca), placa)).LastOrDefault();
            if (ci == null && civ == null && cipp == null)
                return null;
            var r = new SaidaObterInspecaoAnterior { CI = ci, CIV = civ, CIPP = cipp };
            if (ci != null)
            {
                r.AnaliseGasesCL = ci.AnaliseGasesCL;
                r.AnaliseGasesGNV = ci.AnaliseGasesGNV;
                r.LinhaMecanizada = ci.LinhaMecanizada;
                r.Opacidade = ci.Opacidade;
            }
            else if (civ != null)
            {
                r.AnaliseGasesCL = civ.AnaliseGasesCL;
                r.AnaliseGasesGNV = civ.AnaliseGasesGNV;
                r.LinhaMecanizada = civ.LinhaMecanizada;
                r.Opacidade = civ.Opacidade;
            }
            return r;
        }

        public static SaidaObterInspecaoAnterior ObterInspecaoAnteriorCI(string placa)
        {
            var r = Anterior(placa);
            return r == null || r.CI == null ? null : r;
        }

        public static SaidaObterInspecaoAnterior ObterInspecaoAnteriorCIV(string placa)
        {
            var r = Anterior(placa);
            return r == null || r.CIV == null ? null : r;
        }

        public static SaidaObterInspecaoAnterior ObterInspecaoAnteriorCIPP(string placa)
        {
            var r = Anterior(placa);
            return r == null || r.CIPP == null ? null : r;
        }

        #endregion

        #region CIV, CIPP, GLP, descontamination, LIT, SISLIT

        public static InspecaoCIV CadastrarCIV(InspecaoCIV i, int codigoUsuario)
        {
            i.Codigo = Proximo("InspecaoCIV");
            i.Fotos = i.Fotos ?? new InspecaoFoto[0];
            i.NumeroCIV = Proximo("CIV");
            if (!i.Conforme)
                i.NumeroCIVNaoConforme = Proximo("CIVNaoConforme");
            i.UsuarioDigitacao = i.UsuarioDigitacao ?? UsuarioPortal(codigoUsuario);
            return Guardar(i);
        }

        public static List<InspecaoCIV> ListarCIV(string placa, string chassi, DateTime? dataInicial, DateTime? dataFinal, int? numeroCIV, int? numeroRNC)
        {
            return Ativos<InspecaoCIV>(i => Igual(Valor(i.VeiculoAtual?.Placa), placa) && Igual(Valor(i.VeiculoAtual?.Chassi), chassi)
                && Entre(i.DataInspecao, dataInicial, dataFinal) && Igual(i.NumeroCIV, numeroCIV) && Igual(i.NumeroCIVNaoConforme, numeroRNC));
        }

        public static InspecaoCIV ObterCIV(int codigo)
        {
            return Primeiro<InspecaoCIV>(i => i.Codigo == codigo);
        }

        public static void DesativarCIV(int codigo, MotivoCancelamentoCIV motivo, string observacao, UsuarioPortal usuario)
        {
            Cancelar<InspecaoCIV>(i => i.Codigo == codigo, (int)motivo, observacao, usuario?.Codigo, null);
        }

        public static InspecaoCIPP CadastrarCIPP(InspecaoCIPP i, int codigoUsuario)
        {
            i.Codigo = Proximo("InspecaoCIPP");
            i.Fotos = i.Fotos ?? new InspecaoFoto[0];
            // The CIPP number is the one typed in the program; the server numbers only the non-conformities.
            if (!i.Conforme)
                i.NumeroRNC = Proximo("CIPPRNC");
            i.UsuarioDigitacao = i.UsuarioDigitacao ?? UsuarioPortal(codigoUsuario);
            return Guardar(i);
        }

        public static List<InspecaoCIPP> ListarCIPP(string placa, string chassi, DateTime? dataInicial, DateTime? dataFinal, int? numeroCIPP, int? numeroRNC, string numeracaoEspecial, int? codigoSituacao)
        {
            return Ativos<InspecaoCIPP>(i => Igual(Valor(i.NumeroPlaca), placa) && Igual(Valor(i.NumeroChassi), chassi)
                && Entre(i.DataInspecao, dataInicial, dataFinal) && Igual(i.NumeroCIPP, numeroCIPP) && (!numeroRNC.HasValue || i.NumeroRNC == numeroRNC)
                && Igual(i.NumeracaoEspecial, numeracaoEspecial) && Igual((int)i.Situacao, codigoSituacao));
        }

        public static InspecaoCIPP ObterCIPP(int codigo)
        {
            return Primeiro<InspecaoCIPP>(i => i.Codigo == codigo);
        }

        public static void DesativarCIPP(int codigo, UsuarioPortal usuario, MotivoCancelamentoCIPP motivo, string observacao)
        {
            Cancelar<InspecaoCIPP>(i => i.Codigo == codigo, (int)motivo, observacao, usuario?.Codigo, null);
        }

        /// <summary>Writes the CIPP's file for the FTP transfer; the stand-in notes that it was asked.</summary>
        public static void GerarArquivoFTPCIPP(int codigo)
        {
            Anotar("Arquivo FTP do CIPP {0}", codigo);
        }

        public static InspecaoGLPFracionado CadastrarGLPFracionado(InspecaoGLPFracionado i, int codigoUsuario)
        {
            i.Codigo = Proximo("InspecaoGLP");
            i.Fotos = i.Fotos ?? new InspecaoFoto[0];
            i.NumeroGLP = Proximo("GLP");
            i.DigitoVerificador = Digito(i.NumeroGLP);
            i.UsuarioDigitacao = i.UsuarioDigitacao ?? UsuarioPortal(codigoUsuario);
            return Guardar(i);
        }

        public static List<InspecaoGLPFracionado> ListarGLP(string placa, string chassi, DateTime? dataInicial, DateTime? dataFinal, int? numeroGLP, int? numeroBoleto, int? codigoSituacao)
        {
            return Ativos<InspecaoGLPFracionado>(i => Igual(Valor(i.VeiculoAtual?.Placa) ?? i.PlacaInspecao, placa) && Igual(Valor(i.VeiculoAtual?.Chassi), chassi)
                && Entre(i.DataInspecao, dataInicial, dataFinal) && (!numeroGLP.HasValue || i.NumeroGLP == numeroGLP)
                && Igual(i.NumeroBoleto, numeroBoleto) && Igual((int)i.Situacao, codigoSituacao));
        }

        public static InspecaoGLPFracionado ObterGLP(int codigo)
        {
            return Primeiro<InspecaoGLPFracionado>(i => i.Codigo == codigo);
        }

        public static InspecaoGLPFracionado ObterDadosPorNumeroCIPP(int numeroCIPP, int codigoEmpresa)
        {
            return Primeiro<InspecaoGLPFracionado>(i => i.NumeroCIPP == numeroCIPP);
        }

        public static InspecaoGLPFracionado ObterDadosPorNumeroCIV(int numeroCIV, int codigoEmpresa)
        {
            return Primeiro<InspecaoGLPFracionado>(i => i.NumeroCIV == numeroCIV);
        }

        public static void DesativarGLP(int codigo, UsuarioPortal usuario, MotivoCancelamentoGLP motivo, string observacao,
            bool cancelarCIV, bool cancelarCIPP, bool cancelarSelo, bool cancelarPlaca)
        {
            var glp = ObterGLP(codigo);
            Cancelar<InspecaoGLPFracionado>(i => i.Codigo == codigo, (int)motivo, observacao, usuario?.Codigo, null);
            if (glp != null && cancelarCIV && glp.NumeroCIV.HasValue)
                Cancelar<InspecaoCIV>(i => i.NumeroCIV == glp.NumeroCIV, (int)motivo, observacao, usuario?.Codigo, null);
            if (glp != null && cancelarCIPP && glp.NumeroCIPP.HasValue)
                Cancelar<InspecaoCIPP>(i => i.NumeroCIPP == glp.NumeroCIPP, (int)motivo, observacao, usuario?.Codigo, null);
        }

        public static void AlterarFlagAnexoImagemCertificado(int codigo)
        {
            var glp = ObterGLP(codigo);
            if (glp != null)
                glp.AnexouImagemCertificado = true;
        }

        /// <summary>A request gets its order number, by which it is listed, updated, confirmed and cancelled.</summary>
        public static void SolicitaNumeracaoGLP(InspecaoGLPFracionadoNumeracao n, int codigoEmpresa)
        {
            n.NumeroOrdemConfeccao = Proximo("OrdemConfeccaoGLP").ToString();
            Guardar(n);
        }

        public static List<InspecaoGLPFracionadoNumeracao> ListarSolicitacoesNumeracaoGLP(DateTime? dataInicial, DateTime? dataFinal, string numeroOrdemProtocolo)
        {
            return Registros<InspecaoGLPFracionadoNumeracao>().Where(g => !g.Cancelado && Entre(g.DataHora, dataInicial, dataFinal))
                .Select(g => g.Dado).Where(n => Igual(n.NumeroOrdemConfeccao, numeroOrdemProtocolo)).ToList();
        }

        public static void AtualizarNumeracaoGLP(InspecaoGLPFracionadoNumeracao n, int codigoEmpresa)
        {
            lock (Trava)
            {
                var g = Registros<InspecaoGLPFracionadoNumeracao>().LastOrDefault(x => x.Dado.NumeroOrdemConfeccao == n.NumeroOrdemConfeccao);
                if (g != null)
                    g.Dado = n;
            }
        }

        public static void ConfirmarRecebimentoNumeracaoGLP(InspecaoGLPFracionadoNumeracao n, int codigoEmpresa)
        {
            AtualizarNumeracaoGLP(n, codigoEmpresa);
        }

        public static void CancelarNumeracaoGLP(InspecaoGLPFracionadoNumeracao n, int codigoEmpresa)
        {
            Cancelar<InspecaoGLPFracionadoNumeracao>(x => x.NumeroOrdemConfeccao == n.NumeroOrdemConfeccao, null, n.MotivoCancelamento, null, null);
        }

        public static InspecaoDescontaminacao CadastrarDescontaminacao(InspecaoDescontaminacao i, int codigoUsuario)
        {
            i.Codigo = Proximo("InspecaoDescontaminacao");
            i.NumeroDescontaminacao = Proximo("Descontaminacao");
            i.UsuarioDigitacao = i.UsuarioDigitacao ?? UsuarioPortal(codigoUsuario);
            return Guardar(i);
        }

        public static List<InspecaoDescontaminacao> ListarDescontaminacao(string placa, string chassi, DateTime? dataInicial, DateTime? dataFinal, int? numero, string numeracaoEspecial)
        {
            return Ativos<InspecaoDescontaminacao>(i => Igual(Valor(i.NumeroPlaca), placa) && Igual(Valor(i.NumeroChassi), chassi)
                && Entre(i.DataInspecao, dataInicial, dataFinal) && (!numero.HasValue || i.NumeroDescontaminacao == numero)
                && Igual(i.NumeracaoEspecial, numeracaoEspecial));
        }

        public static InspecaoDescontaminacao ObterDescontaminacao(int codigo)
        {
            return Primeiro<InspecaoDescontaminacao>(i => i.Codigo == codigo);
        }

        public static void DesativarDescontaminacao(int codigo, UsuarioPortal usuario, MotivoCancelamentoInspecao motivo, string observacao)
        {
            Cancelar<InspecaoDescontaminacao>(i => i.Codigo == codigo, (int)motivo, observacao, usuario?.Codigo, null);
        }

        public static InspecaoLIT CadastrarLIT(InspecaoLIT i, int codigoUsuario)
        {
            i.Codigo = Proximo("InspecaoLIT");
            i.Fotos = i.Fotos ?? new InspecaoFoto[0];
            i.NumeroLIT = Proximo("LIT");
            i.UsuarioDigitacao = i.UsuarioDigitacao ?? UsuarioPortal(codigoUsuario);
            return Guardar(i);
        }

        public static List<InspecaoLIT> ListarLIT(string placa, string chassi, DateTime? dataInicial, DateTime? dataFinal, int? numeroLIT, string numeroLaudo)
        {
            return Ativos<InspecaoLIT>(i => Igual(Valor(i.VeiculoAtual?.Placa), placa) && Igual(Valor(i.VeiculoAtual?.Chassi), chassi)
                && Entre(i.DataInspecao, dataInicial, dataFinal) && (!numeroLIT.HasValue || i.NumeroLIT == numeroLIT) && Igual(i.NumeroLaudo, numeroLaudo));
        }

        public static InspecaoLIT ObterLIT(int codigo)
        {
            return Primeiro<InspecaoLIT>(i => i.Codigo == codigo);
        }

        public static void DesativarLIT(int codigo, UsuarioPortal usuario, MotivoCancelamentoInspecao motivo, string observacao)
        {
            Cancelar<InspecaoLIT>(i => i.Codigo == codigo, (int)motivo, observacao, usuario?.Codigo, null);
        }

        public static InspecaoLaudoSISLIT CadastrarLaudoSISLIT(InspecaoLaudoSISLIT i, int codigoUsuario)
        {
            i.Codigo = Proximo("InspecaoSISLIT");
            i.NumeroLaudo = Proximo("SISLIT");
            i.DigitoVerificador = Digito(i.NumeroLaudo);
            i.UsuarioDigitacao = i.UsuarioDigitacao ?? UsuarioPortal(codigoUsuario);
            return Guardar(i);
        }

        public static List<InspecaoLaudoSISLIT> ListarLaudoSISLIT(string placa, string chassi, DateTime? dataInicial, DateTime? dataFinal, int? numero)
        {
            return Ativos<InspecaoLaudoSISLIT>(i => Igual(Valor(i.NumeroPlaca), placa) && Igual(Valor(i.NumeroChassi), chassi)
                && Entre(i.DataInspecao, dataInicial, dataFinal) && (!numero.HasValue || i.NumeroLaudo == numero));
        }

        public static LaudoSISLITBinario ObterLaudoSISLIT(int numero, int digito)
        {
            var i = Primeiro<InspecaoLaudoSISLIT>(x => x.NumeroLaudo == numero && x.DigitoVerificador == digito);
            return i == null ? null : new LaudoSISLITBinario();
        }

        public static void DesativarLaudoSISLIT(int numero, int digito, Usuario responsavel, UsuarioPortal usuario, MotivoCancelamentoInspecao motivo)
        {
            Cancelar<InspecaoLaudoSISLIT>(i => i.NumeroLaudo == numero && i.DigitoVerificador == digito, (int)motivo, null, usuario?.Codigo, null);
        }

        #endregion

        #region CSV, CSV (Serpro), CPSV, CVC

        public static InspecaoCSV CadastraCSV(InspecaoCSV i, int codigoUsuario)
        {
            i.Codigo = Proximo("InspecaoCSV");
            i.Fotos = i.Fotos ?? new InspecaoFoto[0];
            i.NumeroCSV = Proximo("CSV");
            i.DigitoVerificadorCSV = Digito(i.NumeroCSV.Value);
            i.UsuarioDigitacao = i.UsuarioDigitacao ?? UsuarioPortal(codigoUsuario);
            return Guardar(i);
        }

        public static List<InspecaoCSV> ListarCSV(DateTime dataInicial, DateTime dataFinal, int numeroCSV, int numeroAutorizacao, string placa, string chassi)
        {
            return Ativos<InspecaoCSV>(i => Entre(i.DataInspecao, dataInicial, dataFinal) && (numeroCSV == 0 || i.NumeroCSV == numeroCSV)
                && Igual(Valor(i.VeiculoAtual?.Placa), placa) && Igual(Valor(i.VeiculoAtual?.Chassi), chassi));
        }

        public static InspecaoCSV ObterCSV(int numero, int digito)
        {
            return Primeiro<InspecaoCSV>(i => i.NumeroCSV == numero && i.DigitoVerificadorCSV == digito);
        }

        public static byte[] ObterCSVBinario(int numero, int digito, bool primeiraVia)
        {
            return Documento(ObterCSV(numero, digito));
        }

        public static byte[] ObterCSVBinario(string numero, bool primeiraVia)
        {
            return Documento(ObterCSVNovo(numero));
        }

        public static void CancelarCSV(int numero, int digito, MotivoCancelamentoInspecao motivo, string observacao, int codigoUsuario, int codigoUsuarioPortal)
        {
            Cancelar<InspecaoCSV>(i => i.NumeroCSV == numero && i.DigitoVerificadorCSV == digito, (int)motivo, observacao, codigoUsuarioPortal, null);
        }

        /// <summary>
        /// Registers a CSV of the new (Serpro) kind: the server numbers it and keeps it as an
        /// InspecaoCSVSerpro built from the entry.
        /// </summary>
        public static SaidaInspecaoCSVNovoExpress CadastraCSVNovo(EntradaInspecaoCSVNovoExpress e)
        {
            int codigo = Proximo("InspecaoCSVSerpro");
            string numero = string.IsNullOrEmpty(e.NumeroCSV) ? DateTime.Now.Year + Proximo("CSVSerpro").ToString("0000000") : e.NumeroCSV;
            var i = new InspecaoCSVSerpro
            {
                Codigo = codigo,
                CodInspecao = codigo,
                NumeroCSV = numero,
                NumeroNF = e.NumeroNF,
                NumeroOS = e.NumeroOS,
                NumeroOSIntegracao = e.NumeroOSIntegracao,
                DataInspecao = e.DataInspecao,
                DataEmissao = DateTime.Now,
                DataVencimento = e.DataVencimento,
                Proprietario = e.Proprietario,
                CPF = e.CPF,
                CNPJ = e.CNPJ,
                Endereco = e.Endereco,
                Municipio = e.Municipio,
                UF = new UF { Sigla = e.SiglaUF },
                CEP = e.CEP,
                Telefone = e.Telefone,
                Fax = e.Fax,
                Email = e.Email,
                NomeCondutor = e.NomeCondutor,
                Conforme = e.Conforme,
                Reinspecao = e.Reinspecao,
                Observacao = e.Observacao,
                NumeroPlaca = new NumeroPlaca { Valor = e.Placa },
                NumeroChassi = new NumeroChassi { Valor = e.Chassi },
                VeiculoAtual = Veiculo(e.Veiculo),
                VeiculoOriginal = Veiculo(e.VeiculoOriginal),
                Fotos = e.Fotos ?? new InspecaoFoto[0],
                CodInspecaoMovel = e.CodInspecaoMovel,
                Inspetor = UsuarioPortal(e.CPFInspetorCSV),
                ResponsavelTecnico = UsuarioPortal(e.CPFResponsavelTecnicoCSV),
                Consulta = ConsultaCertificada(e.NumeroConsultaBIN, e.RENAVAM),
                DadosEspecificos = e.DadosEspecificos,
                Opacidade = e.Opacidade,
                AnaliseGasesCL = e.AnaliseGasesCL,
                AnaliseGasesGNV = e.AnaliseGasesGNV,
                LinhaMecanizada = e.LinhaMecanizada,
                GNV = e.GNV,
                Sinistro = e.Sinistro,
                CITV = e.CITV,
                Testes = e.Testes,
                TesteCodigos = e.TesteCodigos,
                Checklist = new Checklist { Codigo = e.CodigoCheckList },
                Escopos = (e.CodigosEscopos ?? new int[0]).Select(c => new EscopoCSV { Codigo = c }).ToArray(),
                UsuarioDigitacao = UsuarioPortal(e.CodigoUsuarioDigitacao ?? e.CodigoUsuarioPortal),
                Situacao = e.Conforme ? SituacaoCSVSerpro.EMITIDO : SituacaoCSVSerpro.NAO_EMITIDO
            };
            Guardar(i);
            return new SaidaInspecaoCSVNovoExpress { Codigo = codigo, NumeroCSV = numero, Conforme = e.Conforme, NumeroPassagem = e.CodInspecaoMovel, PDF = Documento(i) };
        }

        /// <summary>The BIN query a certificate was made on, with the RENAVAM the certificate was sent with, if any.</summary>
        private static ConsultaVeiculo ConsultaCertificada(int numero, string renavam)
        {
            var c = Primeiro<ConsultaVeiculo>(x => x.Codigo == numero);
            if (c == null || string.IsNullOrWhiteSpace(renavam))
                return c;
            c = Copia(c);
            c.RENAVAMConsulta = new NumeroRENAVAM { Valor = renavam };
            return c;
        }

        public static InspecaoCSVSerpro ObterCSVNovo(string numero)
        {
            return Primeiro<InspecaoCSVSerpro>(i => i.NumeroCSV == numero);
        }

        /// <summary>The certificate of that number for the vehicle of that chassis, which a capture without one gets from the BIN query.</summary>
        public static InspecaoCSVSerpro ConsultarCSVPorNumero(string numero, string chassi)
        {
            return Primeiro<InspecaoCSVSerpro>(i => i.NumeroCSV == numero && Igual(Valor(i.VeiculoAtual?.Chassi), chassi));
        }

        public static byte[] ConsultarCSVPdfPorNumero(int codigoEmpresa, string numero, string chassi, bool legado)
        {
            return Documento(ConsultarCSVPorNumero(numero, chassi));
        }

        /// <summary>The CI part the server derives from a kept CSV (Serpro).</summary>
        public static InspecaoCSVSerproCI ObterCSVSerproCI(string numero)
        {
            var c = ObterCSVNovo(numero);
            if (c == null)
                return null;
            return new InspecaoCSVSerproCI
            {
                Codigo = c.Codigo,
                DataInspecao = c.DataInspecao,
                DataEmissao = c.DataEmissao,
                DataVencimento = c.DataVencimento,
                DataAprovacao = c.DataEmissao,
                Observacao = c.Observacao,
                Conforme = c.Conforme,
                Inspetor = c.Inspetor?.Codigo,
                ResponsavelTecnico = c.ResponsavelTecnico?.Codigo,
                Fotos = c.Fotos,
                VeiculoAnterior = c.VeiculoOriginal,
                CodChecklist = c.Checklist == null ? 0 : c.Checklist.Codigo,
                TestesCodigos = c.TesteCodigos
            };
        }

        public static List<InspecaoCSVSerpro> ListarCSVNovo(DateTime dataInicial, DateTime dataFinal, string numero, int numeroAutorizacao, string placa, string chassi)
        {
            return Ativos<InspecaoCSVSerpro>(i => Entre(i.DataInspecao, dataInicial, dataFinal) && Igual(i.NumeroCSV, numero)
                && Igual(Valor(i.NumeroPlaca), placa) && Igual(Valor(i.NumeroChassi), chassi));
        }

        public static List<InspecaoCabecalhoCSVSerpro> ListarCertificadoAssinarCSV(string placa, string chassi, string numero, bool validarData, DateTime dataInicial, DateTime dataFinal, int codigoEmpresa)
        {
            return Ativos<InspecaoCSVSerpro>(i => Igual(Valor(i.NumeroPlaca), placa) && Igual(Valor(i.NumeroChassi), chassi) && Igual(i.NumeroCSV, numero)
                && (!validarData || Entre(i.DataInspecao, dataInicial, dataFinal))).Select(i => new InspecaoCabecalhoCSVSerpro()).ToList();
        }

        public static InspecaoCSVSerpro ListarEscoposInspecaoAutorizados(string chassi)
        {
            return Ativos<InspecaoCSVSerpro>(i => Igual(Valor(i.NumeroChassi), chassi)).LastOrDefault();
        }

        /// <summary>The plate or chassis has an open non-conformity when its latest CSV was not conforming.</summary>
        public static bool? ObterValidacaoCSV(string placa, int tipo, string chassi, int codigo)
        {
            var ultimo = Ativos<InspecaoCSV>(i => Igual(Valor(i.VeiculoAtual?.Placa), placa) && Igual(Valor(i.VeiculoAtual?.Chassi), chassi)).LastOrDefault();
            return ultimo != null && ultimo.Situacao == SituacaoCSV.NaoConforme;
        }

        public static CPSVRetornoSITL CadastraCPSV(InspecaoCPSV i, int codigoUsuario, bool enviarAceite)
        {
            i.NumeroCPSV = Proximo("CPSV");
            i.DigitoVerificadorCPSV = Digito(i.NumeroCPSV);
            i.DataEmissao = DateTime.Now;
            i.Situacao = i.Conforme ? SituacaoCPSV.Aprovado : SituacaoCPSV.Reprovado;
            Guardar(i);
            return new CPSVRetornoSITL
            {
                NumeroCPSV = i.NumeroCPSV,
                DigitoVerificador = i.DigitoVerificadorCPSV,
                Situacao = i.Situacao,
                DataHoraEmissao = i.DataEmissao,
                DataValidade = i.DataEmissao.AddYears(1),
                CPSV = Documento(i)
            };
        }

        public static List<InspecaoCPSV> ListarCPSV(string chassi, string placa, DateTime dataInicial, DateTime dataFinal)
        {
            return Ativos<InspecaoCPSV>(i => Igual(Valor(i.VeiculoAtual?.Placa), placa) && Igual(Valor(i.VeiculoAtual?.Chassi), chassi)
                && Entre(i.DataInspecao, dataInicial, dataFinal));
        }

        public static byte[] ObterCPSV(int numero, int digito)
        {
            return Documento(Primeiro<InspecaoCPSV>(i => i.NumeroCPSV == numero && i.DigitoVerificadorCPSV == digito));
        }

        public static bool? ObterValidacaoCPSV(string placa)
        {
            var ultimo = Ativos<InspecaoCPSV>(i => Igual(Valor(i.VeiculoAtual?.Placa), placa)).LastOrDefault();
            return ultimo != null && ultimo.Situacao == SituacaoCPSV.Reprovado;
        }

        public static void CancelarCPSV(Usuario usuario, InspecaoCPSV cpsv, int codigoUsuarioPortal, MotivoCancelamentoInspecao motivo)
        {
            Cancelar<InspecaoCPSV>(i => i.NumeroCPSV == cpsv.NumeroCPSV && i.DigitoVerificadorCPSV == cpsv.DigitoVerificadorCPSV, (int)motivo, null, codigoUsuarioPortal,
                i => i.Situacao = SituacaoCPSV.Cancelado);
        }

        public static CVCRetornoSITL CadastraCVC(InspecaoCVC i, int codigoUsuario, bool enviarAceite)
        {
            i.NumeroCVC = Proximo("CVC");
            i.DigitoVerificadorCVC = Digito(i.NumeroCVC);
            i.DataEmissao = DateTime.Now;
            i.Situacao = i.Conforme ? SituacaoCVC.Aprovado : SituacaoCVC.Reprovado;
            Guardar(i);
            return new CVCRetornoSITL
            {
                NumeroCVC = i.NumeroCVC,
                DigitoVerificador = i.DigitoVerificadorCVC,
                Situacao = i.Situacao,
                DataHoraEmissao = i.DataEmissao,
                DataValidade = i.DataEmissao.AddYears(1),
                CVC = Documento(i)
            };
        }

        public static List<InspecaoCVC> ListarCVC(string placa, string chassi, DateTime dataInicial, DateTime dataFinal)
        {
            return Ativos<InspecaoCVC>(i => Igual(Valor(i.VeiculoAtual?.Placa), placa) && Igual(Valor(i.VeiculoAtual?.Chassi), chassi)
                && Entre(i.DataInspecao, dataInicial, dataFinal));
        }

        public static byte[] ObterCVC(int numero, int digito)
        {
            return Documento(Primeiro<InspecaoCVC>(i => i.NumeroCVC == numero && i.DigitoVerificadorCVC == digito));
        }

        public static bool? ObterValidacaoCVC(string placa, string chassi)
        {
            var ultimo = Ativos<InspecaoCVC>(i => Igual(Valor(i.VeiculoAtual?.Placa), placa) && Igual(Valor(i.VeiculoAtual?.Chassi), chassi)).LastOrDefault();
            return ultimo != null && ultimo.Situacao == SituacaoCVC.Reprovado;
        }

        public static void CancelarCVC(Usuario usuario, InspecaoCVC cvc, int codigoUsuarioPortal, MotivoCancelamentoInspecao motivo)
        {
            Cancelar<InspecaoCVC>(i => i.NumeroCVC == cvc.NumeroCVC && i.DigitoVerificadorCVC == cvc.DigitoVerificadorCVC, (int)motivo, null, codigoUsuarioPortal,
                i => i.Situacao = SituacaoCVC.Cancelado);
        }

        #endregion

        #region Vistoria reports (DENATRAN, SCLV) and the Procede analysis

        public static LaudoRetornoDENATRAN CadastrarLaudo(InspecaoVistoria i, int codigoUsuario, int? codigoAnalise)
        {
            i.NumeroLaudo = Proximo("Laudo");
            i.DigitoVerificador = Digito(i.NumeroLaudo);
            Guardar(i);
            return new LaudoRetornoDENATRAN
            {
                Status = i.Conforme ? "N" : "I",
                NumeroLaudo = i.NumeroLaudo,
                DigitoVerificador = i.DigitoVerificador,
                DataHoraEmissao = DateTime.Now,
                Laudo = Documento(i)
            };
        }

        public static List<LaudoCabecalhoDENATRAN> ListarLaudo(string placa, DateTime dataInicial, DateTime dataFinal)
        {
            return Registros<InspecaoVistoria>().Where(g => Igual(Valor(g.Dado.Placa), placa) && Entre(g.Dado.DataInspecao, dataInicial, dataFinal))
                .Select(g => Cabecalho(g)).ToList();
        }

        private static LaudoCabecalhoDENATRAN Cabecalho(Guardado<InspecaoVistoria> g)
        {
            return new LaudoCabecalhoDENATRAN
            {
                Numero = g.Dado.NumeroLaudo,
                DigitoVerificador = g.Dado.DigitoVerificador,
                Placa = Valor(g.Dado.Placa),
                DataHoraVistoria = g.Dado.DataInspecao,
                DataHoraEmissao = g.DataHora,
                // The codes the program reads (Enums.SiglasUGCSituacaoLaudo): D cancelled, I non-conforming,
                // N awaiting the period in which it may still be cancelled; no DETRAN side accepts it (A).
                Status = g.Cancelado ? "D" : g.Dado.Conforme ? "N" : "I"
            };
        }

        public static LaudoCabecalhoDENATRAN ObterUltimoLaudo(string placa)
        {
            var g = Registros<InspecaoVistoria>().LastOrDefault(x => Igual(Valor(x.Dado.Placa), placa));
            return g == null ? null : Cabecalho(g);
        }

        public static byte[] ObterLaudo(int numero, int digito)
        {
            return Documento(Primeiro<InspecaoVistoria>(i => i.NumeroLaudo == numero && i.DigitoVerificador == digito));
        }

        public static void CancelarLaudo(Usuario usuario, InspecaoVistoria laudo, int codigoUsuarioPortal, MotivoCancelamentoInspecao motivo, string observacao)
        {
            Cancelar<InspecaoVistoria>(i => i.NumeroLaudo == laudo.NumeroLaudo && i.DigitoVerificador == laudo.DigitoVerificador, (int)motivo, observacao, codigoUsuarioPortal, null);
        }

        public static LaudoRetornoSCLV CadastrarLaudoSCLV(InspecaoVistoriaSCLV i, int codigoUsuario, bool enviarAceite)
        {
            i.NumeroLaudoDENATRAN = Proximo("LaudoSCLV");
            i.DigitoVerificadorDENATRAN = Digito(i.NumeroLaudoDENATRAN);
            i.DataEmissao = DateTime.Now;
            Guardar(i);
            return new LaudoRetornoSCLV { NumeroLaudo = i.NumeroLaudoDENATRAN, DigitoVerificador = i.DigitoVerificadorDENATRAN, Laudo = Documento(i) };
        }

        public static List<LaudoCabecalhoSCLV> ListarLaudoSCLV(string placa, string chassi, DateTime dataInicial, DateTime dataFinal)
        {
            return Registros<InspecaoVistoriaSCLV>().Where(g => Igual(Valor(g.Dado.Placa), placa) && Igual(Valor(g.Dado.Chassi), chassi)
                && Entre(g.Dado.DataInspecao, dataInicial, dataFinal))
                .Select(g => new LaudoCabecalhoSCLV
                {
                    Numero = g.Dado.NumeroLaudoDENATRAN,
                    DigitoVerificador = g.Dado.DigitoVerificadorDENATRAN,
                    Placa = Valor(g.Dado.Placa),
                    Chassi = Valor(g.Dado.Chassi),
                    DataHoraVistoria = g.Dado.DataInspecao,
                    DataHoraEmissao = g.Dado.DataEmissao ?? g.DataHora,
                    Status = g.Cancelado ? "D" : g.Dado.Conforme ? "N" : "I"
                }).ToList();
        }

        public static byte[] ObterLaudoSCLV(int numero, int digito)
        {
            return Documento(Primeiro<InspecaoVistoriaSCLV>(i => i.NumeroLaudoDENATRAN == numero && i.DigitoVerificadorDENATRAN == digito));
        }

        public static InspecaoVistoriaSCLV ObterLaudoCompletoSCLV(int numero)
        {
            return Primeiro<InspecaoVistoriaSCLV>(i => i.NumeroLaudoDENATRAN == numero);
        }

        public static void CancelarLaudoSCLV(Usuario usuario, int numero, int digito, bool cancelarDETRAN, int codigoUsuarioPortal, MotivoCancelamentoInspecao motivo, string observacao)
        {
            Cancelar<InspecaoVistoriaSCLV>(i => i.NumeroLaudoDENATRAN == numero && i.DigitoVerificadorDENATRAN == digito, (int)motivo, observacao, codigoUsuarioPortal, null);
        }

        /// <summary>The report's photos that the program attaches, by report number.</summary>
        public static byte[] ObterAnexoLaudo(int numero, int digito)
        {
            return Documento(Primeiro<InspecaoVistoriaSCLV>(i => i.NumeroLaudoDENATRAN == numero && i.DigitoVerificadorDENATRAN == digito)?.InspecaoMovel);
        }

        /// <summary>A report sent for the first time gets its code; each sending is a new analysis.</summary>
        public static void GravarAnaliseProcede(AnaliseLaudoProcede a)
        {
            if (a.CodigoLaudo == 0)
                a.CodigoLaudo = Proximo("LaudoProcede");
            if (a.CodigoAnalise == 0)
                a.CodigoAnalise = Proximo("AnaliseProcede");
            Guardar(a);
        }

        public static AnaliseLaudoProcede ObterAnaliseProcede(int codigoLaudo)
        {
            return Primeiro<AnaliseLaudoProcede>(a => a.CodigoLaudo == codigoLaudo);
        }

        public static AnaliseLaudoProcede ObterAnaliseVeiculoProcede(string placa)
        {
            return Primeiro<AnaliseLaudoProcede>(a => Igual(Valor(a.Placa), placa));
        }

        #endregion

        #region Service orders, authorisations, GNV seals, complaints

        public static OrdemServico GravarOrdemServicoVeiculo(string placa, string chassi, int codigoUsuario, Certificado certificado)
        {
            var v = Registro(placa, chassi, null);
            var os = new OrdemServico
            {
                Numero = Proximo("OS"),
                NumeroMensal = Proximo("OS" + DateTime.Now.ToString("yyyyMM")),
                Data = DateTime.Now,
                Placa = placa,
                Chassi = chassi,
                InspetorPortal = UsuarioPortal(codigoUsuario),
                MarcaModelo = v == null ? null : v.MarcaModelo,
                CategoriaVeiculo = v == null ? null : v.Categoria,
                RENAVAM = v == null ? null : Valor(v.RENAVAM)
            };
            return Guardar(os);
        }

        public static OrdemServicoExpressa GravarOrdemServicoExpressa(OrdemServicoExpressa os)
        {
            Guardar(new OrdemServico { Numero = Proximo("OS"), Data = DateTime.Now, Placa = Valor(os.Placa), Chassi = Valor(os.Chassi), InspetorPortal = os.UsuarioCriador });
            return Guardar(os);
        }

        public static OrdemServico ObterOS(int numero)
        {
            return Primeiro<OrdemServico>(o => o.Numero == numero);
        }

        /// <summary>Open orders have Situacao 0; concluded ones are those a certificate has used.</summary>
        public static List<OrdemServico> ListarOrdemServicoVeiculo(string placa, string chassi, bool concluidas)
        {
            return Ativos<OrdemServico>(o => Igual(o.Placa, placa) && Igual(o.Chassi, chassi) && (concluidas || o.Situacao == 0));
        }

        public static List<OrdemServico> ListarOrdemServicoRecente(DateTime data, int? numero)
        {
            return Ativos<OrdemServico>(o => o.Data >= data && Igual(o.Numero, numero));
        }

        public static List<Autorizacao> ListarAutorizacao(string placa, string chassi, int numero, bool mostrarVencidas)
        {
            return Servidor.Semente.Autorizacoes.Where(a => Igual(Valor(a.Placa), placa) && Igual(Valor(a.Chassi), chassi) && (numero == 0 || a.Codigo == numero)
                && (mostrarVencidas || a.DataValidade >= DateTime.Today)).ToList();
        }

        public static List<Escopo> ListarEscopoAutorizacao(int numero)
        {
            var a = Servidor.Semente.Autorizacoes.FirstOrDefault(x => x.Codigo == numero);
            return a == null || a.Escopos == null ? new List<Escopo>() : a.Escopos.ToList();
        }

        public static byte[] ObterBinarioAutorizacao(int numero)
        {
            return Documento(Servidor.Semente.Autorizacoes.FirstOrDefault(x => x.Codigo == numero));
        }

        public static byte[] ObterPdfAutorizacaoPreviaCSV(string numero)
        {
            return Documento(Servidor.Semente.Autorizacoes.FirstOrDefault(x => x.Codigo.ToString() == numero));
        }

        public static object CadastrarDeclaracaoSeloGNV(DeclaracaoSeloGNV d)
        {
            d.Codigo = Proximo("DeclaracaoSeloGNV");
            return Guardar(d);
        }

        public static object AtualizarDeclaracaoSeloGNV(DeclaracaoSeloGNV d)
        {
            lock (Trava)
            {
                var g = Registros<DeclaracaoSeloGNV>().LastOrDefault(x => x.Dado.Codigo == d.Codigo);
                if (g == null)
                    return CadastrarDeclaracaoSeloGNV(d);
                g.Dado = d;
                return d;
            }
        }

        public static DeclaracaoSeloGNV ObterDeclaracao(int codigo)
        {
            return Primeiro<DeclaracaoSeloGNV>(d => d.Codigo == codigo);
        }

        public static List<DeclaracaoSeloGNV> ListarDeclaracaoSeloGNV(string placa, string chassi, string numeroInspecao, DateTime dataInicial, DateTime dataFinal)
        {
            return Ativos<DeclaracaoSeloGNV>(d => Igual(d.Placa, placa) && Igual(d.Chassi, chassi) && Igual(d.NumeroInspecao, numeroInspecao) && Entre(d.Data, dataInicial, dataFinal));
        }

        /// <summary>A complaint gets its protocol number.</summary>
        public static string GravarReclamacaoInmetro(ReclamacaoInmetro r)
        {
            r.NumeroProtocolo = Proximo("ReclamacaoInmetro").ToString();
            Guardar(r);
            return r.NumeroProtocolo;
        }

        /// <summary>The situation is given by the name or the number of its member.</summary>
        public static List<ReclamacaoInmetro> ListarReclamacoesInmetro(DateTime dataInicial, DateTime dataFinal, string protocolo, string situacao)
        {
            StatusReclamacaoInmetro s;
            return Registros<ReclamacaoInmetro>().Where(g => !g.Cancelado && Entre(g.DataHora, dataInicial, dataFinal) && Igual(g.Dado.NumeroProtocolo, protocolo)
                && (string.IsNullOrWhiteSpace(situacao) || Enum.TryParse(situacao, true, out s) && g.Dado.Situacao == s)).Select(g => g.Dado).ToList();
        }

        /// <summary>A history entry gives its complaint the situation that it records.</summary>
        public static void GravarReclamacaoInmetroHistorico(ReclamacaoInmetroHistorico h)
        {
            Guardar(h);
            var r = Primeiro<ReclamacaoInmetro>(x => x.NumeroProtocolo == h.Protocolo);
            if (r != null)
                r.Situacao = h.Situacao;
        }

        public static List<ReclamacaoInmetroHistorico> ListarReclamacaoInmetroHistorico(string protocolo)
        {
            return Ativos<ReclamacaoInmetroHistorico>(h => Igual(h.Protocolo, protocolo));
        }

        #endregion

        #region Mobile inspections, photos, lines and machines

        public static long GravarInspecaoMovel(InspecaoMovel i)
        {
            i.Codigo = Proximo("InspecaoMovel");
            Guardar(i);
            return i.Codigo;
        }

        /// <summary>The edited capture's rear, front and wide photos (categories 11, 12 and 25) replace those kept, with their hashes.</summary>
        public static void EnviarEdicaoInspecaoMovel(int codigo, byte[] traseira, byte[] dianteira, byte[] panoramica, string hashTraseira, string hashDianteira, string hashPanoramica)
        {
            var i = Primeiro<InspecaoMovel>(x => x.Codigo == codigo);
            if (i == null)
                return;
            var editadas = new[]
            {
                new InspecaoMovelFoto { CodCategoriaFoto = 11, Foto = traseira, HashImagem = hashTraseira },
                new InspecaoMovelFoto { CodCategoriaFoto = 12, Foto = dianteira, HashImagem = hashDianteira },
                new InspecaoMovelFoto { CodCategoriaFoto = 25, Foto = panoramica, HashImagem = hashPanoramica }
            }.Where(f => f.Foto != null).ToList();
            i.Fotos = (i.Fotos ?? new InspecaoMovelFoto[0]).Where(f => !editadas.Any(x => x.CodCategoriaFoto == f.CodCategoriaFoto)).Concat(editadas).ToArray();
        }

        public static void GravarDianteiraMovimento(int codigo, byte[] dianteira, string resumo)
        {
            var m = Primeiro<MovimentoFoto>(x => x.Movimento != null && x.Movimento.Codigo == codigo);
            if (m != null)
            {
                m.Dianteira = dianteira;
                m.ResumoDianteira = resumo;
            }
        }

        /// <summary>The movements the lines recorded that this ECV has not received yet.</summary>
        public static List<MovimentoFoto> ListarMovimentosAcessibilidade()
        {
            return Ativos<MovimentoFoto>(m => true);
        }

        public static void GravarRecebimentoMovimentoAcessibilidade(int codigo)
        {
            Cancelar<MovimentoFoto>(m => m.Movimento != null && m.Movimento.Codigo == codigo, null, "Recebido", null, null);
        }

        public static void GravarMotivoCorrecaoPlacaChassi(int codigo, int motivo)
        {
            Anotar("Correção de placa/chassi na inspeção {0}, motivo {1}", codigo, motivo);
        }

        public static void GravarFoto(EntradaObterFoto foto)
        {
            if (foto.Binario != null && foto.Binario.Codigo == 0)
                foto.Binario.Codigo = Proximo("Binario");
            Guardar(foto);
            var glp = ObterGLP(foto.CodigoInspecao);
            if (glp != null)
                glp.Fotos = glp.Fotos.Concat(new[] { new InspecaoFoto { Codigo = foto.Codigo, CodigoInspecao = foto.CodigoInspecao, Descricao = foto.Descricao, Binario = foto.Binario, TipoFoto = foto.TipoFoto } }).ToArray();
        }

        public static byte[] ObterFoto(int codigoBinario)
        {
            var f = Primeiro<EntradaObterFoto>(x => x.Binario != null && x.Binario.Codigo == codigoBinario);
            return f == null ? null : f.Binario.Detalhe;
        }

        /// <summary>The stand-in reads no plates from images: it answers the plate it was told the image shows, if any.</summary>
        public static string ExecutarOCR(byte[] imagem)
        {
            var m = Registros<MovimentoFoto>().Select(g => g.Dado).LastOrDefault(x => x.Dianteira == imagem || x.Traseira == imagem);
            return m == null || m.Movimento == null || m.Movimento.PlacaOCR == null ? null : m.Movimento.PlacaOCR.Valor;
        }

        public static void EnviaLinhaInspecao(List<LinhaInspecao> linhas)
        {
            foreach (var l in linhas)
                Guardar(l);
        }

        public static void AtualizaMonitoramentoFilmagem(int codigoLinha, DateTime dataHora)
        {
            Anotar("Filmagem da linha {0} em {1:s}", codigoLinha, dataHora);
        }

        public static void EnviaMaquina(List<EmpresaMaquina> maquinas)
        {
            foreach (var m in maquinas)
                Guardar(m);
        }

        public static void EnviarTermoVistoseg()
        {
            Anotar("Termo Vistoseg aceito pelo órgão {0}", CodigoOrgao);
        }

        #endregion
    }
}
