/*
 * Builds a SISLIT report inspection on top of the Inspecao base and sends it to the UGC service,
 * and also wraps the service's listing, retrieval, balance and deactivation calls. A new instance
 * is filled with defaults. The inspector and technical responsible are then set through the
 * Autenticar methods, and ConverteUGC depends on both. SalvarLaudoSISLIT stores the inspection
 * through Cliente, sets the outcome, sends the converted model and copies the returned numbers and
 * code back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Servicos.UGC;
using Binario = VistoriaPro.PELSATRA.Servicos.UGC.Binario;
using Usuario = VistoriaPro.PELSATRA.Negocio.Usuario;

namespace VistoriaPro.PELSATRA.Negocio
{
    public sealed class InspecaoLaudoSISLIT : Inspecao
    {
        #region Propriedades

        public int? NumeroCertificado { get; set; }
        public int NumeroLaudo { get; set; }
        public int DigitoVerificador { get; set; }

        public String RENAVAM { get; set; }
        public String RG { get; set; }
        public String Observacao { get; set; }
        public String NumeroEndereco { get; set; }
        public String ComplementoEndereco { get; set; }
        public String Bairro { get; set; }
        public String InscricaoEstadual { get; set; }
        public String InscricaoMunicipal { get; set; }
        public decimal ValorNF { get; set; }
        public Servicos.UGC.SituacaoLaudoSISLIT Situacao { get; set; }
        public InspecaoVeiculo VeiculoAnterior { get; set; }
        public Usuario Inspetor { get; private set; }
        public Usuario ResponsavelTecnico { get; private set; }
        /// <summary>
        /// Filled by CarregarGruposTestes from the checklist named in the parameters; stays null
        /// when that checklist is not found.
        /// </summary>
        public List<GrupoTeste> GruposTestes { get; set; }

        #endregion Propriedades

        #region Construtores

        public InspecaoLaudoSISLIT()
        {
            Novo();
        }

        public InspecaoLaudoSISLIT(InspecaoMovelCSV mov)
        {
            Novo();
            // Photos from the mobile inspection are added after the defaults are set.
            AdicionarFotosInspecaoMovel(mov);
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Used by both constructors: it sets the inspection time to now, marks the result
        /// conforming, takes UF from the agency's municipality and the observation from parameters,
        /// and creates an empty test list and a vehicle holding current data.
        /// </summary>
        private void Novo()
        {
            DataInspecao = DateTime.Now;
            Conforme = true;
            this.UF = Orgao.Instancia.Municipio.UF;
            this.Observacao = Parametro.Instancia.ObservacaoCI;
            Todos = new List<InspecaoTeste>();
            Veiculo = new InspecaoVeiculo() { TipoDado = Enums.TipoDadosVeiculo.Atuais };
        }

        public void AcrescentaObservacao(Observacao observacao)
        {
            // Observations are separated by line breaks, and the first is stored alone.
            Observacao = string.IsNullOrEmpty(Observacao) ? observacao.Descricao : Observacao + Environment.NewLine + observacao.Descricao;
        }

        public void CarregarGruposTestes()
        {
            var checkList = Checklist.BuscarTodos().FirstOrDefault(x => x.Codigo == Parametro.Instancia.ChecklistSISLIT);
            
            if (checkList != null)
                this.GruposTestes = checkList.GruposTeste;
        }

        private Servicos.UGC.InspecaoLaudoSISLIT ConverteUGC()
        {
            Servicos.UGC.InspecaoLaudoSISLIT inspecaoUGC = new Servicos.UGC.InspecaoLaudoSISLIT();
            inspecaoUGC.NumeroPlaca = new Servicos.UGC.NumeroPlaca { Valor = Veiculo.Placa };
            inspecaoUGC.NumeroChassi = new Servicos.UGC.NumeroChassi { Valor = Veiculo.Chassi };
            inspecaoUGC.RENAVAM = this.RENAVAM;

            inspecaoUGC.NumeroEndereco = NumeroEndereco;
            inspecaoUGC.ComplementoEndereco = ComplementoEndereco;
            inspecaoUGC.Bairro = Bairro;
            inspecaoUGC.InscricaoEstadual = InscricaoEstadual;
            inspecaoUGC.InscricaoMunicipal = InscricaoMunicipal;
            inspecaoUGC.ValorNF = ValorNF;

            // A null invoice number is replaced on this object as well, not only in the converted
            // copy.
            if (NumeroNF == null)
                NumeroNF = string.Empty;

            inspecaoUGC.NumeroNF = NumeroNF;
            inspecaoUGC.NumeroOS = NumeroOS;
            inspecaoUGC.NumeroOSIntegracao = NumeroOSIntegracao;
            inspecaoUGC.DataInspecao = DataInspecao;
            inspecaoUGC.Proprietario = Proprietario;
            inspecaoUGC.CPF = CPF;
            inspecaoUGC.CNPJ = CNPJ;
            // The date picker's minimum value marks a birth date that was not filled in and is
            // sent as null.
            inspecaoUGC.DataNascimento = DataNascimento == System.Windows.Forms.DateTimePicker.MinimumDateTime ? (DateTime?)null : DataNascimento;
            inspecaoUGC.Endereco = Endereco;

            // An address containing that placeholder text is sent as empty.
            if (inspecaoUGC.Endereco != null && inspecaoUGC.Endereco.Contains("Preenchimento não necessário"))
                inspecaoUGC.Endereco = string.Empty;

            inspecaoUGC.Municipio = this.Municipio;
            inspecaoUGC.UF = this.UF.MapearUGC();
            inspecaoUGC.CEP = this.CEP;
            inspecaoUGC.Telefone = Telefone;
            inspecaoUGC.Fax = Fax;
            inspecaoUGC.Email = Email;
            inspecaoUGC.NomeCondutor = NomeCondutor;
            inspecaoUGC.Conforme = Conforme;
            // Each photo's type name is upper-cased and its image converted to bytes.
            inspecaoUGC.Fotos = Fotos.Select(x => new Servicos.UGC.InspecaoFoto { TipoFoto = new Servicos.UGC.TipoFotoInspecao { Codigo = x.TipoFoto.Codigo, Nome = x.TipoFoto.Nome.ToUpper() }, Binario = new Binario { Detalhe = Uteis.Imagem.ImageToBytes(x.Imagem) } }).ToArray();

            if (CodigoUsuarioDigitacao.HasValue)
                inspecaoUGC.UsuarioDigitacao = new UsuarioPortal { Codigo = CodigoUsuarioDigitacao.Value };

            // ResponsavelTecnico and Inspetor must be set and must have a UGC code; a null user or
            // a CodUGC without a value throws here.
            inspecaoUGC.ResponsavelTecnico = new Servicos.UGC.Usuario { Codigo = ResponsavelTecnico.CodUGC.Value, CPF = new NumeroCPF { Valor = ResponsavelTecnico.CPF } };
            inspecaoUGC.UsuarioInspetor = new UsuarioPortal { Codigo = Inspetor.CodUGC.Value, CPF = Inspetor.CPF };
            inspecaoUGC.UsuarioResponsavelTecnico = new UsuarioPortal { Codigo = ResponsavelTecnico.CodUGC.Value, CPF = ResponsavelTecnico.CPF };
            inspecaoUGC.Observacao = this.Observacao;

            inspecaoUGC.VeiculoAtual = Veiculo.ConverteUGC();
            // The vehicle and each test are converted by their own ConverteUGC.
            inspecaoUGC.TesteCodigos = Todos.Select(x => x.ConverteUGC()).ToArray();

            return inspecaoUGC;
        }

        private void Grava()
        {
            Cliente cliente = new Cliente();
            cliente.Grava(this);
        }

        public void AutenticarResponsavelTecnico(Usuario usuario)
        {
            ResponsavelTecnico = usuario;
            // Also copies the user's fingerprint biometric code into the inspection.
            CodigoBinarioBiometriaDedo = usuario.CodBinarioBiometriaDedo;
        }

        public void AutenticarInspetor(Usuario usuario)
        {
            Inspetor = usuario;
        }

        public void SalvarLaudoSISLIT()
        {
            // Grava runs first, so it sees this object before Situacao, the typist code and the
            // numbers returned by the service are set.
            Grava();

            Situacao = Conforme ? Servicos.UGC.SituacaoLaudoSISLIT.Aprovado : Servicos.UGC.SituacaoLaudoSISLIT.Reprovado;

            // When no typist code is set, the logged-in portal user is recorded as the one who
            // typed the report.
            if (!CodigoUsuarioDigitacao.HasValue)
                CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;

            var inspecao = Servicos.WSEnvioUGC.CadastrarLaudoSISLIT(ConverteUGC(), Programa.Instancia.CodigoUsuarioPortal);

            // Both the certificate number and the report number take the returned NumeroLaudo.
            NumeroCertificado = inspecao.NumeroLaudo;
            NumeroLaudo = inspecao.NumeroLaudo;
            DigitoVerificador = inspecao.DigitoVerificador;
            Codigo = inspecao.Codigo;
        }
        #region Metodos Estáticos
        public static SaldoEmpresa ObterSaldoPrePago()
        {
            // The balance is queried for the SISLIT report service code set in the application
            // settings.
            return SaldoEmpresa.ObterSaldoPrePago(Properties.Settings.Default.CodigoServicoLaudoSISLIT);
        }
        public static List<Servicos.UGC.InspecaoLaudoSISLIT> Buscar(NumeroPlaca placa, UGC.Comum.Negocio.Dominio.NumeroChassi chassi, DateTime? dataInicial, DateTime? dataFinal, int? numeroCI)
        {
            return Servicos.WSEnvioUGC.ListarLaudoSISLIT(placa, chassi, dataInicial, dataFinal, numeroCI);
        }

        /// <summary>
        /// Fetches a report by its number and check digit, as returned by the service.
        /// </summary>
        public static LaudoSISLITBinario Obter(int numeroCertificado, int digito)
        {
            return Servicos.WSEnvioUGC.ObterLaudoSISLIT(numeroCertificado, digito);
        }

        public static void Desativar(int codigo, int digito, Usuario usuario)
        {
            // The logged-in portal user is sent as the one cancelling, and the given user's Codigo
            // and CPF identify the technical responsible. The reason is always
            // DesativadoPeloVistoriador.
            UsuarioPortal usuarioPortal = new UsuarioPortal();
            usuarioPortal.Codigo = Programa.Instancia.CodigoUsuarioPortal;

            Servicos.UGC.Usuario usuarioResponsavelTecnico = new Servicos.UGC.Usuario
            {
                Codigo = usuario.Codigo,
                CPF = new NumeroCPF
                {
                    Valor = usuario.CPF
                }
            };

            Servicos.WSEnvioUGC.DesativarLaudoSISLIT(codigo, digito, usuarioResponsavelTecnico, usuarioPortal, MotivoCancelamentoInspecao.DesativadoPeloVistoriador);
        }
        #endregion
        #endregion Métodos
    }
}
