/*
 * Holds one inspection record tied to a mobile inspection (InspecaoMovelCSV), built on the
 * Inspecao base class, and carries it from local storage to the remote UGC service. The
 * constructor either loads the stored row whose mobile-inspection code matches or starts a new
 * record. The user can then correct the plate or chassis, fetch vehicle data remotely
 * (ConsultarBIN), copy a recent non-conforming record (CopiarInspecaoAnterior) or import CSV data.
 * Grava writes everything locally and sets Codigo. SalvarDETRAN calls Grava, sends ConverteUGC's
 * output, and then stores the returned number through GravaNumeroCVC, which finds the row by
 * Codigo. The RNC check runs ValidaVeiculo on a worker thread and reports back through two Action
 * callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using System.Data.Linq;
using VistoriaPro.PELSATRA.Uteis;
using VistoriaPro.PELSATRA.Uteis.exception;
using System.Windows.Forms;
using VistoriaPro.PELSATRA.Negocio.Properties;

namespace VistoriaPro.PELSATRA.Negocio
{
    public sealed class InspecaoCVC : Inspecao
    {
        #region Propriedades

        /// <summary>
        /// Its Codigo is the key the constructor searches by and the value Persiste writes to
        /// CodInspecaoMovel, so it must be set before Grava.
        /// </summary>
        public InspecaoMovelCSV InspecaoMovel { get; set; }
        public DateTime? DataEmissao { get; set; }
        public DateTime? DataVencimento { get; set; }
        public int? NumeroCVC { get; set; }
        public int? DigitoVerificador { get; set; }
        public string Observacao { get; set; }
        public SituacaoCVC Situacao { get; set; }
        /// <summary>
        /// Set only by Carrega and AutenticarInspetor; ConverteUGC dereferences it, so it must be
        /// non-null before SalvarDETRAN.
        /// </summary>
        public Usuario Inspetor { get; private set; }
        /// <summary>
        /// Set by Carrega and AutenticarResponsavelTecnico, and cleared by the constructor in some
        /// situations; ConverteUGC also dereferences it without a null check.
        /// </summary>
        public Usuario ResponsavelTecnico { get; private set; }
        public List<GrupoTeste> GruposTestes { get; set; }
        public decimal Comprimento { get; set; }

        public string NumeroCVCComDigito
        {
            // Pads the digit to two places: NumeroCVC 1234 with DigitoVerificador 5 gives
            // "1234-05". String.Format renders null arguments as empty, so two nulls give "-".
            get { return String.Format("{0}-{1:00}", NumeroCVC, DigitoVerificador); }
        }

        public Municipio Cidade { get; set; }
        public int? NumeroCSV { get; set; }
        public int? NumeroConsultaBIN { get; set; }
        public InspecaoVeiculo VeiculoOriginal { get; set; }
        public bool PodeDesativar
        {
            // Cancelado and Vencido return false, so only a record that is still Aprovado or
            // Reprovado can be deactivated.
            get { return (Situacao == SituacaoCVC.Aprovado || Situacao == SituacaoCVC.Reprovado); }
        }

        public bool InspecionadoForaBahia { get; set; }
        /// <summary>
        /// True only when Veiculo and its Tipo exist, the type code equals
        /// Settings.Default.CodigoTipoVeiculoCaminhao, and Comprimento is zero or negative. Any
        /// other type, or a missing vehicle, yields false.
        /// </summary>
        public bool ComprimentoInvalido { get { return Veiculo != null && Veiculo.Tipo != null && Veiculo.Tipo.Codigo == Settings.Default.CodigoTipoVeiculoCaminhao && Comprimento <= 0; } }

        #region RNC
        /// <summary>
        /// Invoked on the calling thread by VerificaNaoConformidade before the worker starts; it
        /// may be left null.
        /// </summary>
        public Action IniciaVerificacaoNaoConformidade { get; set; }
        /// <summary>
        /// Receives TemRNC (null after the failure callback) and MensagemRNC. The success path
        /// calls it without a null check, so it must be assigned before VerificaNaoConformidade
        /// runs.
        /// </summary>
        public Action<bool?, string> ConcluiVerificacaoNaoConformidade { get; set; }

        /// <summary>
        /// These four fields are written from the worker thread in ValidaVeiculo and reset by
        /// VerificaNaoConformidade before each run.
        /// </summary>
        public bool ProcessandoRNC { get; private set; }
        /// <summary>
        /// Null means no answer yet or the check failed; otherwise it holds the result returned by
        /// ObterValidacaoCVC.
        /// </summary>
        public bool? TemRNC { get; private set; }
        public bool ErroValidarRNC { get; private set; }
        public string MensagemRNC { get; private set; }
        #endregion
        #endregion

        #region Construtores

        public InspecaoCVC()
        {

        }

        /// <summary>
        /// The data context stays open around Carrega because Carrega walks navigation properties
        /// such as i.Inspecao and InspecaoVeiculo, which are loaded through that context.
        /// </summary>
        public InspecaoCVC(InspecaoMovelCSV inspecaoMovel)
        {
            InspecaoMovel = inspecaoMovel;

            using (VistoriaProDataContext ctx = new VistoriaProDataContext())
            {
                // At most one stored record is used per mobile inspection; FirstOrDefault returns
                // null when none exists, which sends control to Novo.
                VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoCVC i = ctx.InspecaoCVCs.FirstOrDefault(x => x.Inspecao.CodInspecaoMovel == inspecaoMovel.Codigo);
                if (i != null)
                {
                    Carrega(i);
                    // Discards the stored vehicle when it no longer matches the mobile inspection.
                    // With plate identification the plates are compared; otherwise the chassis
                    // numbers are compared. This applies only when Veiculo.Marca is filled.
                    if (Veiculo != null && Veiculo.Marca != null && (((string)Veiculo.Placa != (string)InspecaoMovel.PlacaLogica && InspecaoMovel.IdentificadoPorPlaca) || !InspecaoMovel.IdentificadoPorPlaca && Veiculo.Chassi != (string)InspecaoMovel.Chassi))
                    {
                        CorrigeVeiculo();
                    }

                    //corretivas precisam recapturar o responsavl técnico
                    if ((InspecaoMovel.Situacao == SituacaoInspecaoMovel.Capturado || InspecaoMovel.Situacao == SituacaoInspecaoMovel.SalvoLocalmente) && ResponsavelTecnico != null)
                    {
                        ResponsavelTecnico = null;
                    }
                }
                else
                {
                    Novo();
                }

                // Escopo.BuscarTodos loads every scope and filters in memory. If none has the
                // configured code, GruposTestes stays null.
                Escopo e = Escopo.BuscarTodos().FirstOrDefault(x => x.Codigo == Settings.Default.CodigoEscopoCVC);
                if (e != null)
                {
                    GruposTestes = e.GruposTeste;
                }
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// The base Carrega runs first so the shared fields exist. InspecaoMovel is then rebuilt
        /// from the stored code; the constructor matched on that code, so .Value is present.
        /// </summary>
        private void Carrega(VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoCVC i)
        {
            Carrega(i.Inspecao);

            InspecaoMovel = new InspecaoMovelCSV(i.Inspecao.CodInspecaoMovel.Value);

            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            Comprimento = i.Comprimento;
            NumeroCVC = i.NumeroCVC;
            DigitoVerificador = i.DigitoVerificadorCVC;
            Observacao = i.Observacao;
            // The stored integer is cast to the enum without a range check.
            Situacao = (SituacaoCVC)i.CodSituacaoCVC;

            // Each user lookup loads the full list and filters in memory. A null code, or an
            // unmatched one, leaves the property null.
            if (i.CodUsuarioInspetor != null) Inspetor = Usuario.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodUsuarioInspetor.Value);
            if (i.CodUsuarioResposavelTecnico != null) ResponsavelTecnico = Usuario.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodUsuarioResposavelTecnico.Value);

            Cidade = VistoriaPro.PELSATRA.Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodCidade);

            NumeroCSV = i.NumeroCSV;
            NumeroConsultaBIN = i.NumeroConsultaBIN;

            // Stored vehicle rows are told apart by CodTipoDadosVeiculo: PreenchidosVistoriador
            // becomes Veiculo and Originais becomes VeiculoOriginal. A missing row leaves that
            // property untouched.
            VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoVeiculo vCVC = i.Inspecao.InspecaoVeiculo.FirstOrDefault(v => v.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.PreenchidosVistoriador);
            if (vCVC != null)
            {
                Veiculo = new InspecaoVeiculo(vCVC);
            }

            VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoVeiculo vOriginal = i.Inspecao.InspecaoVeiculo.FirstOrDefault(x => x.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.Originais);
            if (vOriginal != null) VeiculoOriginal = new InspecaoVeiculo(vOriginal);

            InspecionadoForaBahia = i.InspecionadoForaBahia;
        }

        /// <summary>
        /// Copies only the owner, contact, OS and NF fields, plus length, city and vehicle, from a
        /// previous record. Status, CVC number, users and tests are not taken.
        /// </summary>
        private void CarregaAnterior(VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoCVC i)
        {
            Proprietario = i.Inspecao.Proprietario;
            if (i.Inspecao.CPF != null) CPF = i.Inspecao.CPF.Trim();
            if (i.Inspecao.CNPJ != null) CNPJ = i.Inspecao.CNPJ.Trim();
            Endereco = i.Inspecao.Endereco;
            Municipio = i.Inspecao.Municipio;
            // Matches the state code case-insensitively through ToUpper. First throws if no state
            // matches, and a null SiglaUF throws before any comparison.
            UF = UF.BuscarTodos().First(u => u.Sigla.ToUpper() == i.Inspecao.SiglaUF.ToUpper());
            CEP = i.Inspecao.CEP;
            Telefone = i.Inspecao.Telefone;
            Fax = i.Inspecao.Fax;
            Email = i.Inspecao.Email;
            NomeCondutor = i.Inspecao.NomeCondutor;
            NumeroNF = i.Inspecao.NumeroNF;
            NumeroOS = i.Inspecao.NumeroOS;
            Comprimento = i.Comprimento;
            Cidade = VistoriaPro.PELSATRA.Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodCidade);

            VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoVeiculo vCVC = i.Inspecao.InspecaoVeiculo.FirstOrDefault(v => v.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.PreenchidosVistoriador);
            if (vCVC != null)
            {
                Veiculo = new InspecaoVeiculo(vCVC);
            }
        }

        /// <summary>
        /// Defaults for a record with no stored row: the inspection date comes from the mobile
        /// capture time, the record starts conforming, UF and Municipio come from Orgao.Instancia,
        /// and the test list is empty.
        /// </summary>
        void  Novo()
        {
            DataInspecao = InspecaoMovel.DataHoraAquisicaoLocal;
            Conforme = true;
            UF = Orgao.Instancia.Municipio.UF;
            Municipio = Orgao.Instancia.Municipio.Nome;
            Todos = new List<InspecaoTeste>();

            NovoVeiculoAtual();

            CopiarInspetorInspecaoMovel(InspecaoMovel, Inspetor);
        }


        /// <summary>
        /// Replaces the current vehicle with an empty one of type Atuais, discarding all fields
        /// copied earlier.
        /// </summary>
        void NovoVeiculoAtual()
        {
            Veiculo = new InspecaoVeiculo();
            Veiculo.TipoDado = TipoDadosVeiculo.Atuais;
        }

        /// <summary>
        /// Used after the vehicle identity changes. The old original data and query number are
        /// dropped so the next ConsultarBIN starts from nothing.
        /// </summary>
        void CorrigeVeiculo()
        {
            VeiculoOriginal = null;
            NumeroConsultaBIN = null;
            NovoVeiculoAtual();
        }

        /// <summary>
        /// Builds the service object sent by SalvarDETRAN. Inspetor, ResponsavelTecnico, Cidade and
        /// Veiculo are dereferenced directly, so all four must be set.
        /// </summary>
        private Servicos.UGC.InspecaoCVC ConverteUGC()
        {
            // This mutates the record itself, not just the copy sent, so a null NumeroNF stays
            // empty after the call.
            if (NumeroNF == null) NumeroNF = string.Empty;

            Servicos.UGC.InspecaoCVC i = new Servicos.UGC.InspecaoCVC
            {
                CodInspecaoMovel = (int)InspecaoMovel.NumeroPassagem,
                InspecaoMovel = InspecaoMovel.MapearUGC(),
                NumeroNF = NumeroNF,           
                NumeroOS = NumeroOS,
                NumeroOSIntegracao = NumeroOSIntegracao,
                DataInspecao = DataInspecao,
                Proprietario = Proprietario,
                CPF = CPF,
                CNPJ = CNPJ,
                Endereco = Endereco,
                DataNascimento = DataNascimento == DateTimePicker.MinimumDateTime ? (DateTime?)null : DataNascimento,
                Municipio = Municipio,
                UF = UF.MapearUGC(),
                CEP = CEP,
                Telefone = Telefone,
                Fax = Fax,
                Email = Email,
                NomeCondutor = NomeCondutor,
                Conforme = Conforme,
                UsuarioDigitacao = CodigoUsuarioDigitacao.HasValue ? new Servicos.UGC.UsuarioPortal() { Codigo = CodigoUsuarioDigitacao.Value } : null,
                NumeroCSV = NumeroCSV.HasValue ? NumeroCSV.Value.ToString() : "",
                Comprimento = Comprimento,

                Inspetor = Inspetor.NumeroDENATRAN.HasValue ? new Servicos.UGC.Usuario() { Codigo = Inspetor.NumeroDENATRAN.Value } : null,
                ResponsavelTecnico = ResponsavelTecnico.NumeroDENATRAN.HasValue ? new Servicos.UGC.Usuario() { Codigo = ResponsavelTecnico.NumeroDENATRAN.Value } : null,
                Observacao = Observacao,
                Cidade = new Servicos.UGC.Cidade { Codigo = Cidade.Codigo },
                VeiculoAtual = Veiculo.ConverteUGC(),
                ConsultaVeiculo = (NumeroConsultaBIN != null ? new Servicos.UGC.ConsultaVeiculo { Codigo = NumeroConsultaBIN.Value } : null),
                InspecionadoForaBahia = InspecionadoForaBahia,
                TesteCodigos = Todos.Select(x => x.ConverteUGC()).ToArray()
            };

            // An address holding the placeholder text is sent as a single space instead of that
            // text.
            if (i.Endereco != null && i.Endereco.Contains("Preenchimento não necessário"))
            {
                i.Endereco = " ";
            }

            // A blank or whitespace-only CEP is sent as eight zeros.
            if (string.IsNullOrWhiteSpace(i.CEP))
            {
                i.CEP = "00000000";
            }

            return i;
        }

        /// <summary>
        /// Maps this object onto the persistence row. Grava calls it after replacing the
        /// InspecaoVeiculo set, so the vehicles appended here are the only ones kept.
        /// </summary>
        void Persiste(VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoCVC i, Cliente cliente)
        {
            Persiste(i.Inspecao);

            i.Inspecao.CodCliente = cliente.Codigo;

            i.Inspecao.CodInspecaoMovel = InspecaoMovel.Codigo;
            // When the mobile inspection has no movement code, CodMovimentoISV keeps whatever the
            // row already held.
            if (InspecaoMovel.CodigoMovimento != null) i.CodMovimentoISV = InspecaoMovel.CodigoMovimento.Value;
            i.DataEmissao = DataEmissao;
            i.DataVencimento = DataVencimento;
            i.Comprimento = Comprimento;
            i.NumeroCVC = NumeroCVC;
            i.DigitoVerificadorCVC = DigitoVerificador;
            i.Observacao = Observacao;
            i.CodSituacaoCVC = (int)Situacao;
            i.CodCidade = Cidade.Codigo;
            i.NumeroCSV = NumeroCSV;
            i.NumeroConsultaBIN = NumeroConsultaBIN;

            // Cleared before assignment so that an unset inspector also clears the stored code.
            // The same applies to the technical responsible below.
            i.CodUsuarioInspetor = null;

            if (Inspetor != null)
            {
                i.CodUsuarioInspetor = Inspetor.Codigo;
            }

            i.CodUsuarioResposavelTecnico = null;

            if (ResponsavelTecnico != null)
            {
                i.CodUsuarioResposavelTecnico = ResponsavelTecnico.Codigo;
            }

            // VeiculoOriginal is null after CorrigeVeiculo, so after a correction only the current
            // vehicle row is written.
            if (Veiculo != null) Veiculo.Persiste(i.Inspecao.InspecaoVeiculo);
            if (VeiculoOriginal != null) VeiculoOriginal.Persiste(i.Inspecao.InspecaoVeiculo);

            i.InspecionadoForaBahia = InspecionadoForaBahia;
        }

        /// <summary>
        /// Updates only the fields returned by the remote service, in a separate context. It does
        /// nothing when no row has this Codigo, which is why SalvarDETRAN calls Grava first.
        /// </summary>
        void GravaNumeroCVC()
        {
            using (VistoriaProDataContext ctx = new VistoriaProDataContext())
            {
                VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoCVC i = ctx.InspecaoCVCs.FirstOrDefault(x => x.CodInspecao == Codigo);
                if (i != null)
                {
                    i.NumeroCVC = NumeroCVC;
                    i.DigitoVerificadorCVC = DigitoVerificador;
                    i.CodSituacaoCVC = (int)Situacao;
                    i.DataEmissao = DataEmissao;
                    i.DataVencimento = DataVencimento;
                    ctx.SubmitChanges();
                }
            }
        }
        #region RNC
        /// <summary>
        /// Sets TemRNC from the remote check. Only NegocioException is caught here; any other
        /// exception leaves this method without clearing ProcessandoRNC.
        /// </summary>
        private void ValidaVeiculo()
        {
            try
            {
                // Runs on a worker thread; ErroValidarRNC ends false only when no NegocioException
                // is thrown and no unidentified-vehicle message was set.
                MensagemRNC = string.Empty;
                // With plate identification an empty PlacaLogica is reported locally without
                // calling the service. Otherwise the chassis is sent with no emptiness check.
                if (InspecaoMovel.IdentificadoPorPlaca)
                {
                    if (string.IsNullOrEmpty(InspecaoMovel.PlacaLogica))
                    {
                        ErroValidarRNC = true;
                        MensagemRNC = "Veículo não identificado";
                    }
                    else
                    {
                        TemRNC = Servicos.WSEnvioUGC.ObterValidacaoCVC(InspecaoMovel.PlacaLogica, null);
                    }
                }
                else
                {
                    TemRNC = Servicos.WSEnvioUGC.ObterValidacaoCVC(null, InspecaoMovel.Chassi);
                }
                // Derives the error flag from the message. The empty-plate case therefore ends
                // true, and a successful call ends false.
                ErroValidarRNC = !string.IsNullOrEmpty(MensagemRNC);
            }
            catch (NegocioException nex)
            {
                ErroValidarRNC = true;
                MensagemRNC = nex.Message;
            }
            ProcessandoRNC = false;
        }

        /// <summary>
        /// Resets the result state before starting, so callers never read a previous run's answer
        /// while ProcessandoRNC is true.
        /// </summary>
        public void VerificaNaoConformidade()
        {
            ProcessandoRNC = true;
            ErroValidarRNC = false;
            MensagemRNC = string.Empty;
            TemRNC = null;
            if (IniciaVerificacaoNaoConformidade != null) IniciaVerificacaoNaoConformidade();
            // Three arguments are passed: ValidaVeiculo as the work, a callback that forces
            // ErroValidarRNC and reports a null result, and one that reports TemRNC with
            // MensagemRNC.
            Paralelo.RodaEmThread(ValidaVeiculo, () =>
            {
                ErroValidarRNC = true;
                ProcessandoRNC = false;
                if (ConcluiVerificacaoNaoConformidade != null) ConcluiVerificacaoNaoConformidade(null, MensagemRNC);
            }, () =>
            {
                ConcluiVerificacaoNaoConformidade(TemRNC, MensagemRNC);
            });
        }
        #endregion
        /// <summary>
        /// The order matters: CarregouAnterior is reset and the vehicle data is cleared before the
        /// new identity is checked, so no earlier vehicle or copied state survives.
        /// </summary>
        void CorrigeVeiculoValidaNC()
        {
            CarregouAnterior = false;
            CorrigeVeiculo();
            VerificaNaoConformidade();
        }

        /// <summary>
        /// While Codigo is 0 the record has not been through Grava, and the correction is persisted
        /// on the mobile inspection. Otherwise it is applied there without persisting.
        /// </summary>
        public void CorrigeChassi(UGC.Comum.Negocio.Dominio.NumeroChassi chassi)
        {
            if (Codigo == 0)
            {
                InspecaoMovel.CorrigeChassi(chassi);
            }
            else
            {
                InspecaoMovel.CorrigeChassiSemPersistir(chassi);
            }

            // When the IntegrarOSEmissaoLaudo parameter is on, the OS number is blanked after a
            // chassis change.
            if (Parametro.Instancia.IntegrarOSEmissaoLaudo)
            {
                NumeroOS = "";
            }

            CorrigeVeiculoValidaNC();
        }

        /// <summary>
        /// Follows the same rule as CorrigeChassi: the plate correction is persisted only while
        /// Codigo is 0, and the OS number is blanked under the same parameter.
        /// </summary>
        public void CorrigePlaca(NumeroPlaca placa)
        {
            if (Codigo == 0)
            {
                InspecaoMovel.CorrigePlaca(placa, false);
            }
            else
            {
                InspecaoMovel.CorrigePlacaSemPersistir(placa);
            }

            if (Parametro.Instancia.IntegrarOSEmissaoLaudo)
            {
                NumeroOS = "";
            }

            CorrigeVeiculoValidaNC();
        }

        /// <summary>
        /// Picks the newest record, by DataEmissao, whose inspector-filled vehicle has this plate
        /// and whose DataInspecao is strictly later than this record's date minus 30 days. If
        /// DataInspecao is day D at 09:00, a record from D−30 at 09:00 does not qualify. Matching
        /// is by plate only.
        /// </summary>
        public void CopiarInspecaoAnterior()
        {
            using (VistoriaProDataContext ctx = new VistoriaProDataContext())
            {
                VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoCVC anterior = ctx.InspecaoCVCs.OrderByDescending(i => i.DataEmissao).FirstOrDefault(i => i.Inspecao.InspecaoVeiculo.First(v => v.CodTipoDadosVeiculo == (int)TipoDadosVeiculo.PreenchidosVistoriador).Placa == (string)InspecaoMovel.PlacaLogica && i.Inspecao.DataInspecao > DataInspecao.AddDays(-30));
                // A previous record is copied only if it was non-conforming; a conforming or
                // missing one leaves this record and CarregouAnterior untouched.
                if (anterior != null && !anterior.Inspecao.Conforme)
                {
                    CarregaAnterior(anterior);
                    CarregouAnterior = true;
                }
            }
        }

        /// <summary>
        /// Throws when both plate and chassis are empty. CarregouAnterior is reset before the copy
        /// attempt, so afterwards it is true only when a copy happened.
        /// </summary>
        public void BuscarBIN()
        {
            if (string.IsNullOrEmpty(InspecaoMovel.PlacaLogica) && string.IsNullOrEmpty(InspecaoMovel.Chassi))
            {
                throw new NegocioException("Veículo não identificado!");
            }

            ConsultarBIN();
            CarregouAnterior = false;
            CopiarInspecaoAnterior();
        }

        /// <summary>
        /// Chooses plate or chassis by IdentificadoPorPlaca, not by which value is filled. The
        /// result fills a fresh VeiculoOriginal and is also copied onto the current Veiculo, which
        /// must already exist.
        /// </summary>
        private void ConsultarBIN()
        {
            Servicos.UGC.ConsultaVeiculo bin = InspecaoMovel.IdentificadoPorPlaca ? Servicos.WSEnvioUGC.ConsultaVeiculoCVC(InspecaoMovel.PlacaLogica, null) : Servicos.WSEnvioUGC.ConsultaVeiculoCVC(null, InspecaoMovel.Chassi);

            NumeroConsultaBIN = bin.Codigo;
            VeiculoOriginal = new InspecaoVeiculo();
            VeiculoOriginal.TipoDado = TipoDadosVeiculo.Originais;
            VeiculoOriginal.CopiarBINSITL(bin);
            Veiculo.CopiarBINSITL(bin);
        }

        /// <summary>
        /// Cidade is assigned even when the lookup fails. In that case it becomes null and none of
        /// the client's fields are copied.
        /// </summary>
        public override void CopiarCliente(Cliente cliente)
        {
            Cidade = VistoriaPro.PELSATRA.Negocio.Municipio.BuscarMunicipio(cliente.UF.Sigla, cliente.Municipio);
            if (Cidade != null)
            {
                base.CopiarCliente(cliente);
            }
        }

        private void AcrescentaObservacao(string observacao)
        {
            // Appends on a new line: an existing "A" plus "B" becomes "A", a newline, then "B". An
            // empty or null Observacao becomes just "B".
            Observacao = string.IsNullOrEmpty(Observacao) ? observacao : Observacao + Environment.NewLine + observacao;
        }

        public void AcrescentaObservacao(Observacao observacao)
        {
            AcrescentaObservacao(observacao.Descricao);
        }

        /// <summary>
        /// The same user is also passed to the mobile inspection, so both records carry the
        /// authenticated inspector.
        /// </summary>
        public void AutenticarInspetor(Usuario usuario)
        {
            Inspetor = usuario;
            InspecaoMovel.AutenticarInspetor(Inspetor);
        }

        /// <summary>
        /// Also stores the user's fingerprint binary code on the record.
        /// </summary>
        public void AutenticarResponsavelTecnico(Usuario usuario)
        {
            ResponsavelTecnico = usuario;
            CodigoBinarioBiometriaDedo = usuario.CodBinarioBiometriaDedo;
        }

        /// <summary>
        /// The status follows Conforme. The mobile inspection is confirmed and saved before Grava,
        /// and an unset typing user defaults to the portal user.
        /// </summary>
        public void SalvarLocalmente()
        {
            Situacao = Conforme ? SituacaoCVC.Aprovado : SituacaoCVC.Reprovado;
            InspecaoMovel.ConfirmaPlaca();
            InspecaoMovel.SalvarLocalmente(Conforme);
            if (!CodigoUsuarioDigitacao.HasValue) CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;
            Grava();
        }

        /// <summary>
        /// Sends the record to the remote service and returns the certificate bytes. If CadastraCVC
        /// throws, the local record from Grava remains with its locally computed status.
        /// </summary>
        public byte[] SalvarDETRAN(bool EnviarAceite)
        {
            InspecaoMovel.EditarTarja();
            InspecaoMovel.ConfirmaPlaca();
            Situacao = Conforme ? SituacaoCVC.Aprovado : SituacaoCVC.Reprovado;
            if (!CodigoUsuarioDigitacao.HasValue) CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;
            Grava();//tem que ser feita uma rodada de gravação antes
            // The Situacao sent comes from Conforme; it is then replaced by the service's own
            // mapping through MapearSituacao.
            Servicos.UGC.CVCRetornoSITL retorno = Servicos.WSEnvioUGC.CadastraCVC(ConverteUGC(), Programa.Instancia.CodigoUsuarioPortal,EnviarAceite);

            NumeroCVC = retorno.NumeroCVC;
            DigitoVerificador = retorno.DigitoVerificador;
            Situacao = MapearSituacao(retorno.Situacao);
            DataEmissao = retorno.DataHoraEmissao;
            DataVencimento = retorno.DataValidade;

            // GravaNumeroCVC finds the row by Codigo, which Grava has just set for a new record.
            GravaNumeroCVC();

            InspecaoMovel.JaImpresso();

            return retorno.CVC;
        }

        /// <summary>
        /// Saves the client first, because Persiste writes the client's Codigo onto the inspection.
        /// Afterwards Codigo holds the database key.
        /// </summary>
        protected void Grava()
        {
            Cliente c = new Cliente();
            c.Grava(this);

            using (VistoriaProDataContext ctx = new VistoriaProDataContext())
            {

                VistoriaPro.PELSATRA.Negocio.Persistencia.Inspecao i = ctx.Inspecao.FirstOrDefault(x => x.CodInspecao == Codigo);

                // A new record gets both the Inspecao row and its linked InspecaoCVC row queued
                // for insertion.
                if (i == null)
                {
                    i = new VistoriaPro.PELSATRA.Negocio.Persistencia.Inspecao();
                    i.InspecaoCVC = new VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoCVC();

                    ctx.Inspecao.InsertOnSubmit(i);
                    ctx.InspecaoCVCs.InsertOnSubmit(i.InspecaoCVC);
                }
                else
                {
                    // For an existing record, all stored vehicle and test rows are deleted, and
                    // the current ones are written again through Persiste.
                    ctx.InspecaoVeiculos.DeleteAllOnSubmit(i.InspecaoVeiculo);
                    ctx.InspecaoTestes.DeleteAllOnSubmit(i.InspecaoTeste);
                }

                // A fresh empty set replaces the loaded one, so Persiste appends only the current
                // vehicles.
                i.InspecaoVeiculo = new EntitySet<VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoVeiculo>();
                ctx.InspecaoVeiculos.InsertAllOnSubmit(i.InspecaoVeiculo);
                Persiste(i.InspecaoCVC, c);

                ctx.SubmitChanges();

                // Read after SubmitChanges, when the database has assigned the key for a new row.
                Codigo = i.CodInspecao;
            }
        }

        /// <summary>
        /// Copies owner data from a CSV record. CPF and CNPJ exclude each other, and if both are
        /// present CNPJ wins because it is checked last.
        /// </summary>
        public void CopiarCSV(InspecaoCSV csv)
        {
            if (csv != null)
            {
                Proprietario = csv.Proprietario;
                if (csv.CPF != null)
                {
                    CPF = csv.CPF;
                    CNPJ = null;
                }
                if (csv.CNPJ != null)
                {
                    CNPJ = csv.CNPJ;
                    CPF = null;
                }
                Endereco = csv.Endereco;
                Municipio = csv.Municipio;
                UF = csv.UF;
                CEP = csv.CEP;
                Telefone = csv.Telefone;
                Fax = csv.Fax;
                Email = csv.Email;
                NomeCondutor = csv.NomeCondutor;
                NumeroNF = csv.NumeroNF;
                NumeroOS = csv.NumeroOS;
                // Matches the city by exact state code and name; no match leaves Cidade null.
                Cidade = VistoriaPro.PELSATRA.Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.UF.Sigla == csv.UF.Sigla && x.Nome == csv.Municipio);
                NumeroCSV = csv.NumeroCSV;

                // The CSV vehicle fields are applied after ConsultarBIN so they override the
                // values from the query. Any exception in this block is caught and ignored, so the
                // owner data above stays even when the vehicle step fails partway.
                try
                {
                    ConsultarBIN();
                    Veiculo.AnoFabricacao = csv.Veiculo.AnoFabricacao;
                    Veiculo.AnoModelo = csv.Veiculo.AnoModelo;
                    Veiculo.CapacidadeCarga = csv.Veiculo.CapacidadeCarga;
                    Veiculo.CapacidadePassageiros = csv.Veiculo.CapacidadePassageiros;
                    Veiculo.Carrocaria = csv.Veiculo.Carrocaria;
                    Veiculo.Cilindradas = csv.Veiculo.Cilindradas;
                    Veiculo.CMT = csv.Veiculo.CMT;
                    Veiculo.Combustivel = csv.Veiculo.Combustivel;
                    Veiculo.Cor = csv.Veiculo.Cor;
                    Veiculo.Especie = csv.Veiculo.Especie;
                    Veiculo.PBT = csv.Veiculo.PBT;
                    Veiculo.Tara = csv.Veiculo.Tara;
                    Veiculo.Tipo = csv.Veiculo.Tipo;
                    Veiculo.UF = csv.Veiculo.UF;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same steps as the other CopiarCSV, for the other CSV type.
        /// </summary>
        public void CopiarCSV(InspecaoCSVSerpro csv)
        {
            if (csv != null)
            {
                Proprietario = csv.Proprietario;
                if (csv.CPF != null)
                {
                    CPF = csv.CPF;
                    CNPJ = null;
                }
                if (csv.CNPJ != null)
                {
                    CNPJ = csv.CNPJ;
                    CPF = null;
                }
                Endereco = csv.Endereco;
                Municipio = csv.Municipio;
                UF = csv.UF;
                CEP = csv.CEP;
                Telefone = csv.Telefone;
                Fax = csv.Fax;
                Email = csv.Email;
                NomeCondutor = csv.NomeCondutor;
                NumeroNF = csv.NumeroNF;
                NumeroOS = csv.NumeroOS;
                Cidade = VistoriaPro.PELSATRA.Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.UF.Sigla == csv.UF.Sigla && x.Nome == csv.Municipio);
                // int.Parse runs outside the try block, so a non-numeric or null number throws
                // after the owner fields have already been copied.
                NumeroCSV = int.Parse(csv.NumeroCSV);

                try
                {
                    ConsultarBIN();
                    Veiculo.AnoFabricacao = csv.Veiculo.AnoFabricacao;
                    Veiculo.AnoModelo = csv.Veiculo.AnoModelo;
                    Veiculo.CapacidadeCarga = csv.Veiculo.CapacidadeCarga;
                    Veiculo.CapacidadePassageiros = csv.Veiculo.CapacidadePassageiros;
                    Veiculo.Carrocaria = csv.Veiculo.Carrocaria;
                    Veiculo.Cilindradas = csv.Veiculo.Cilindradas;
                    Veiculo.CMT = csv.Veiculo.CMT;
                    Veiculo.Combustivel = csv.Veiculo.Combustivel;
                    Veiculo.Cor = csv.Veiculo.Cor;
                    Veiculo.Especie = csv.Veiculo.Especie;
                    Veiculo.PBT = csv.Veiculo.PBT;
                    Veiculo.Tara = csv.Veiculo.Tara;
                    Veiculo.Tipo = csv.Veiculo.Tipo;
                    Veiculo.UF = csv.Veiculo.UF;
                }
                catch
                { }
            }
        }
        #region Lista de Laudos
        /// <summary>
        /// Lists records from the remote service for the given plate, chassis and date range, and
        /// maps each into a header.
        /// </summary>
        public static List<CVCCabecalho> Buscar(NumeroPlaca placa, UGC.Comum.Negocio.Dominio.NumeroChassi chassi, DateTime dataInicial, DateTime dataFinal)
        {
            List<Servicos.UGC.InspecaoCVC> l = Servicos.WSEnvioUGC.ListarCVC(placa, chassi, dataInicial, dataFinal);

            return l.Select(MapearCVCCabecalho).ToList();
        }

        private static CVCCabecalho MapearCVCCabecalho(Servicos.UGC.InspecaoCVC e)
        {
            CVCCabecalho c = new CVCCabecalho();
            c.DataHoraEmissao = e.DataEmissao;
            c.DataHoraVistoria = e.DataInspecao;
            c.DigitoVerificador = e.DigitoVerificadorCVC;
            c.Numero = e.NumeroCVC;
            // Placa is optional on the returned vehicle, while Chassi is read without a null
            // check.
            if (e.VeiculoAtual.Placa != null) c.Placa = e.VeiculoAtual.Placa.Valor;
            c.Chassi = e.VeiculoAtual.Chassi.Valor;
            c.Situacao = MapearSituacao(e.Situacao);
            return c;
        }
        #endregion
        /// <summary>
        /// Any value outside the four listed cases falls back to Aprovado.
        /// </summary>
        private static SituacaoCVC MapearSituacao(Servicos.UGC.SituacaoCVC situacaoCVC)
        {
            switch (situacaoCVC)
            {
                case Servicos.UGC.SituacaoCVC.Aprovado:
                    return SituacaoCVC.Aprovado;
                case Servicos.UGC.SituacaoCVC.Reprovado:
                    return SituacaoCVC.Reprovado;
                case Servicos.UGC.SituacaoCVC.Cancelado:
                    return SituacaoCVC.Cancelado;
                case Servicos.UGC.SituacaoCVC.Vencido:
                    return SituacaoCVC.Vencido;
            }
            return SituacaoCVC.Aprovado;
        }

        /// <summary>
        /// Builds a minimal laudo holding only its number and digit, plus a user tied to the
        /// current organ's code, and always sends CadastroIncorreto as the cancellation reason.
        /// </summary>
        public static void Desativar(int numero,int digito, int codigoUsuario)
        {
            Servicos.UGC.InspecaoCVC laudo = new Servicos.UGC.InspecaoCVC()
            {
                NumeroCVC = numero,
                DigitoVerificadorCVC = digito
            };
            Servicos.UGC.Usuario usuario = new Servicos.UGC.Usuario() { Codigo = codigoUsuario, Orgao = new Servicos.UGC.Orgao() { Codigo = Orgao.Instancia.Codigo } };
            Servicos.WSEnvioUGC.CancelarCVC(usuario, laudo, Programa.Instancia.CodigoUsuarioPortal, Servicos.UGC.MotivoCancelamentoInspecao.CadastroIncorreto);
        }
        /// <summary>
        /// Returns the certificate bytes from the remote service for the given number and digit.
        /// </summary>
        public static byte[] ObterCertificado(int numero, int digito)
        {
            return Servicos.WSEnvioUGC.ObterCVC(numero, digito);
        }
        /// <summary>
        /// Queries the prepaid balance for the service code set in
        /// Settings.Default.CodigoServicoCVC.
        /// </summary>
        public static SaldoEmpresa ObterSaldoPrePago()
        {
            return SaldoEmpresa.ObterSaldoPrePago(Settings.Default.CodigoServicoCVC);
        }
        #endregion
    }
}
