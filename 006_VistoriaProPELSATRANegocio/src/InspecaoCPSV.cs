/*
 * Manages a CPSV inspection that is tied to a mobile inspection (InspecaoMovelCSV): it loads or
 * creates it, lets the user correct the plate and query vehicle data, saves it to the local
 * database and sends it to the UGC web service. The constructor either loads the stored record for
 * the mobile inspection's code or builds defaults, then fills GruposTestes from the configured
 * scope. Grava must run before GravaNumeroCPSV, because it assigns Codigo, which GravaNumeroCPSV
 * uses to find the record that receives the number, digit, status and dates returned by
 * CadastraCPSV. The non-conformity check runs on a worker thread through Paralelo and reports back
 * through the IniciaVerificacaoNaoConformidade and ConcluiVerificacaoNaoConformidade callbacks.
 * The static members call the service directly to list, cancel or fetch certificates and to read
 * the prepaid balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Properties;
using VistoriaPro.PELSATRA.Servicos;
using wsUGCVistoria = VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Uteis.exception;
using VistoriaPro.PELSATRA.Uteis;
using UGC.Comum.Negocio.Dominio;

namespace VistoriaPro.PELSATRA.Negocio
{
    public sealed class InspecaoCPSV : Inspecao
    {
        public InspecaoMovelCSV InspecaoMovel { get; set; }
        public DateTime? DataEmissao { get; set; }
        public DateTime? DataVencimento { get; set; }
        public int? NumeroCPSV { get; set; }
        public int? DigitoVerificadorCPSV { get; set; }
        public string Observacao { get; set; }
        public SituacaoCPSV Situacao { get; set; }
        /// <summary>
        /// Set only by Carrega, CopiarInspetorInspecaoMovel and AutenticarInspetor; ConverteUGC
        /// reads it without a null check, so it must be set before sending.
        /// </summary>
        private Usuario _inspetor;
        public Usuario Inspetor { get { return _inspetor; } private set { _inspetor = value; } }
        /// <summary>
        /// Set by Carrega or AutenticarResponsavelTecnico, and cleared by the constructor while the
        /// mobile inspection is still Capturado or SalvoLocalmente; ConverteUGC requires it to be
        /// non-null.
        /// </summary>
        private Usuario _responsavelTecnico;
        public Usuario ResponsavelTecnico { get { return _responsavelTecnico; } private set { _responsavelTecnico = value; } }
        public List<GrupoTeste> GruposTestes { get; set; }
        public decimal Comprimento { get; set; }
        public Municipio Cidade { get; set; }
        public int? NumeroConsultaBIN { get; set; }
        /// <summary>
        /// Holds the vehicle rows stored with TipoDadosVeiculo.Originais, filled from the BIN
        /// query; Veiculo holds the Atuais rows.
        /// </summary>
        public InspecaoVeiculo VeiculoOriginal { get; set; }
        /// <summary>
        /// Invoked synchronously by VerificaNaoConformidade before the worker thread starts; null
        /// means no notification.
        /// </summary>
        public Action IniciaVerificacaoNaoConformidade { get; set; }
        /// <summary>
        /// Receives TemRNC (null on an unexpected failure) and MensagemRNC once the check ends.
        /// </summary>
        public Action<Boolean?, string> ConcluiVerificacaoNaoConformidade { get; set; }
        /// <summary>
        /// These four values describe the last non-conformity check; VerificaNaoConformidade resets
        /// them to Processando true, no error, empty message and TemRNC null before each run.
        /// </summary>
        public Boolean ProcessandoRNC { get; private set; }
        public Boolean? TemRNC { get; private set; }
        public Boolean ErroValidarRNC { get; private set; }
        public string MensagemRNC { get; private set; }

        public string NumeroCPSVComDigito
        {
            // Null parts format as empty text: numero 1234 with digito 5 gives "1234-05", and both
            // null give "-".
            get { return String.Format("{0}-{1:00}", NumeroCPSV, DigitoVerificadorCPSV); }
        }
        public Boolean PodeDesativar
        {
            // Only finished inspections can be deactivated; Cancelado and Vencido return false.
            get { return Situacao == SituacaoCPSV.Aprovado || Situacao == SituacaoCPSV.Reprovado; }
        }
        public Boolean ComprimentoInvalido
        {
            // True only for a vehicle whose type code equals the configured truck code and whose
            // length is zero or less; a missing vehicle or type gives false.
            get { return Veiculo != null && Veiculo.Tipo != null && Veiculo.Tipo.Codigo == Settings.Default.CodigoTipoVeiculoCaminhao && this.Comprimento <= 0; }
        }

        public InspecaoCPSV() { }
        public InspecaoCPSV(InspecaoMovelCSV inspecaoMovel)
        {
            InspecaoMovel = inspecaoMovel;
            using (var data = new VistoriaProDataContext())
            {
                // Looks up the stored record by the mobile inspection's code; when none exists,
                // the inspection is started fresh by Novo.
                var insp = data.InspecaoCPSVs.FirstOrDefault(x => x.Inspecao.CodInspecaoMovel == inspecaoMovel.Codigo);
                if (insp != null)
                {
                    Carrega(insp);
                    // A stored plate that differs from the mobile inspection's logical plate means
                    // the stored vehicle data belongs to another vehicle, so CorrigeVeiculo
                    // discards it along with the BIN data.
                    if (Veiculo != null && Veiculo.Marca != null && (string)Veiculo.Placa != (string)InspecaoMovel.PlacaLogica)
                    {
                        this.CorrigeVeiculo();
                    }
                    // While the mobile inspection is still only captured or saved locally, the
                    // stored technical responsible is dropped and must be set again through
                    // AutenticarResponsavelTecnico.
                    if ((InspecaoMovel.Situacao == SituacaoInspecaoMovel.Capturado || InspecaoMovel.Situacao == SituacaoInspecaoMovel.SalvoLocalmente) && ResponsavelTecnico != null)
                    {
                        ResponsavelTecnico = null;
                    }
                }
                else
                {
                    Novo();
                }
                // If no scope matches the configured code, GruposTestes keeps its previous value
                // (null on a new object).
                var escopo = Escopo.BuscarTodos().FirstOrDefault(x => x.Codigo == Settings.Default.CodigoEscopoCPSV);
                if (escopo != null)
                {
                    GruposTestes = escopo.GruposTeste;
                }
            }
        }

        private void Carrega(Persistencia.InspecaoCPSV i)
        {
            // Base fields are loaded first; CodInspecaoMovel must have a value, since .Value
            // throws InvalidOperationException when it is null.
            this.Carrega(i.Inspecao);
            InspecaoMovel = new InspecaoMovelCSV(i.Inspecao.CodInspecaoMovel.Value);
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            Comprimento = i.Comprimento;
            NumeroCPSV = i.NumeroCPSV;
            DigitoVerificadorCPSV = i.DigitoVerificadorCPSV;
            Observacao = i.Observacao;
            Situacao = (SituacaoCPSV)i.CodSituacaoCPSV;
            // A user code that matches no user leaves Inspetor or ResponsavelTecnico null.
            if (i.CodUsuarioInspetor.HasValue) Inspetor = Usuario.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodUsuarioInspetor.Value);
            if (i.CodUsuarioResposavelTecnico.HasValue) ResponsavelTecnico = Usuario.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodUsuarioResposavelTecnico.Value);
            Cidade = Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodCidade);
            NumeroConsultaBIN = i.NumeroConsultaBIN;
            // Vehicle rows are split by type: Atuais becomes Veiculo and Originais becomes
            // VeiculoOriginal; a missing type leaves its property as it was.
            var vOri = i.Inspecao.InspecaoVeiculo.FirstOrDefault(v => (TipoDadosVeiculo)v.CodTipoDadosVeiculo == TipoDadosVeiculo.Atuais);
            if (vOri != null)
            {
                Veiculo = new InspecaoVeiculo(vOri);
            }
            var vBin = i.Inspecao.InspecaoVeiculo.FirstOrDefault(x => (TipoDadosVeiculo)x.CodTipoDadosVeiculo == TipoDadosVeiculo.Originais);
            if (vBin != null)
            {
                VeiculoOriginal = new InspecaoVeiculo(vBin);
            }
        }

        /// <summary>
        /// Copies the owner, contact, length, city and current vehicle from an earlier record, but
        /// not its number, status, dates, users or BIN data, so the new inspection keeps its own
        /// identity.
        /// </summary>
        private void CarregaAnterior(Persistencia.InspecaoCPSV i)
        {
            Proprietario = i.Inspecao.Proprietario;
            if (i.Inspecao.CPF != null) CPF = i.Inspecao.CPF.Trim();
            if (i.Inspecao.CNPJ != null) CNPJ = i.Inspecao.CNPJ.Trim();
            Endereco = i.Inspecao.Endereco;
            Municipio = i.Inspecao.Municipio;
            // The comparison ignores case through ToUpper; First throws if no UF has the stored
            // abbreviation.
            UF = UF.BuscarTodos().First(u => u.Sigla.ToUpper() == i.Inspecao.SiglaUF.ToUpper());
            CEP = i.Inspecao.CEP;
            Telefone = i.Inspecao.Telefone;
            Fax = i.Inspecao.Fax;
            Email = i.Inspecao.Email;
            NomeCondutor = i.Inspecao.NomeCondutor;
            NumeroNF = i.Inspecao.NumeroNF;
            NumeroOS = i.Inspecao.NumeroOS;
            Comprimento = i.Comprimento;
            Cidade = Negocio.Municipio.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodCidade);
            var v = i.Inspecao.InspecaoVeiculo.FirstOrDefault(c => (TipoDadosVeiculo)c.CodTipoDadosVeiculo == TipoDadosVeiculo.Atuais);
            if (v != null)
            {
                Veiculo = new InspecaoVeiculo(v);
            }
        }

        private void Novo()
        {
            // Defaults come from the mobile inspection's capture time and from the organ's
            // municipality, and the inspection starts as conforming with an empty test list.
            DataInspecao = InspecaoMovel.DataHoraAquisicaoLocal;
            Conforme = true;
            UF = Orgao.Instancia.Municipio.UF;
            Municipio = Orgao.Instancia.Municipio.Nome;
            Todos = new List<InspecaoTeste>();
            NovoVeiculoAtual();
            CopiarInspetorInspecaoMovel(InspecaoMovel);
        }

        private void NovoVeiculoAtual()
        {
            Veiculo = new InspecaoVeiculo();
            Veiculo.TipoDado = TipoDadosVeiculo.Atuais;
        }

        private void CopiarInspetorInspecaoMovel(InspecaoMovelCSV inspecaoMovel)
        {
            // An inspector that is already set is never replaced here.
            if (this.Inspetor == null && inspecaoMovel.Inspetor != null)
            {
                this.Inspetor = inspecaoMovel.Inspetor;
            }
        }

        /// <summary>
        /// Resets to an empty Atuais vehicle and clears the BIN query number and original vehicle,
        /// so a new BuscarBIN is needed.
        /// </summary>
        private void CorrigeVeiculo()
        {
            VeiculoOriginal = null;
            NumeroConsultaBIN = null;
            NovoVeiculoAtual();
        }
        /// <summary>
        /// Builds the web-service payload from the current state; Inspetor, ResponsavelTecnico,
        /// Cidade and Veiculo must all be non-null, because each is dereferenced without a check.
        /// </summary>
        private wsUGCVistoria.InspecaoCPSV ConverteUGC()
        {
            var cpsv = new wsUGCVistoria.InspecaoCPSV();
            cpsv.CodInspecaoMovel = (int)InspecaoMovel.NumeroPassagem;
            cpsv.InspecaoMovel = InspecaoMovel.MapearUGC();
            // Also writes the empty string back to this object's NumeroNF, not only to the
            // payload.
            if (NumeroNF == null) NumeroNF = string.Empty;
            cpsv.NumeroNF = NumeroNF;
            cpsv.NumeroOS = NumeroOS;
            cpsv.NumeroOSIntegracao = NumeroOSIntegracao;
            cpsv.DataInspecao = DataInspecao;
            cpsv.Proprietario = Proprietario;
            cpsv.CPF = CPF;
            cpsv.CNPJ = CNPJ;
            cpsv.Endereco = Endereco;
            // An address containing the placeholder text is sent as a single space.
            if(cpsv.Endereco  != null && cpsv.Endereco.Contains("Preenchimento não necessário")) cpsv.Endereco = " ";
            cpsv.Municipio = Municipio;
            cpsv.UF = UF.MapearUGC();
            cpsv.CEP = CEP;
            cpsv.DataNascimento = DataNascimento;
            // A null, empty or whitespace CEP is sent as "00000000".
            if (string.IsNullOrWhiteSpace(cpsv.CEP) || string.IsNullOrEmpty(cpsv.CEP)) cpsv.CEP = "00000000";
            cpsv.Telefone = Telefone;
            cpsv.Fax = Fax;
            cpsv.Email = Email;
            cpsv.NomeCondutor = NomeCondutor;
            cpsv.Conforme = Conforme;
            if (CodigoUsuarioDigitacao.HasValue) cpsv.UsuarioDigitacao = new wsUGCVistoria.UsuarioPortal { Codigo = CodigoUsuarioDigitacao.Value };
            cpsv.Comprimento = Comprimento;
            // A user without a DENATRAN number is left out of the payload, which then has no
            // inspector or technical responsible.
            if (this.Inspetor.NumeroDENATRAN != null)
            {
                cpsv.Inspetor = new wsUGCVistoria.Usuario
                {
                    Codigo = (int)this.Inspetor.NumeroDENATRAN
                };
            }
            if (this.ResponsavelTecnico.NumeroDENATRAN != null)
                cpsv.ResponsavelTecnico = new wsUGCVistoria.Usuario
                {
                    Codigo = (int)this.ResponsavelTecnico.NumeroDENATRAN
                };
            cpsv.Observacao = this.Observacao;
            cpsv.Cidade = new wsUGCVistoria.Cidade
            {
                Codigo = this.Cidade.Codigo
            };
            cpsv.VeiculoAtual = this.Veiculo.ConverteUGC();
            if (NumeroConsultaBIN.HasValue) cpsv.ConsultaVeiculo = new wsUGCVistoria.ConsultaVeiculo { Codigo = NumeroConsultaBIN.Value };
            cpsv.TesteCodigos = Todos.Select(x => x.ConverteUGC()).ToArray();
            return cpsv;
        }

        private void Persiste(Persistencia.InspecaoCPSV i, Cliente cliente)
        {
            // Base fields are written first, then the CPSV fields; the client code comes from the
            // Cliente that Grava saved just before.
            Persiste(i.Inspecao);
            i.Inspecao.CodCliente = cliente.Codigo;
            if (InspecaoMovel.CodigoMovimento != null)
                i.CodMovimentoISV = InspecaoMovel.CodigoMovimento.Value;
            // A mobile inspection code of zero or less leaves the stored link unchanged.
            if (InspecaoMovel.Codigo > 0) i.Inspecao.CodInspecaoMovel = InspecaoMovel.Codigo;
            i.DataEmissao = DataEmissao;
            i.DataVencimento = DataVencimento;
            i.Comprimento = Comprimento;
            i.NumeroCPSV = NumeroCPSV;
            i.DigitoVerificadorCPSV = DigitoVerificadorCPSV;
            i.Observacao = Observacao;
            i.CodSituacaoCPSV = (int)Situacao;
            i.CodCidade = Cidade.Codigo;
            i.NumeroConsultaBIN = NumeroConsultaBIN;
            // The user codes are cleared before being set, so a user removed from this object is
            // also removed from the record.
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
            // Both vehicles are appended to the entity's vehicle set, which Grava has just
            // replaced with an empty one.
            if (Veiculo != null) Veiculo.Persiste(i.Inspecao.InspecaoVeiculo);
            if (VeiculoOriginal != null) VeiculoOriginal.Persiste(i.Inspecao.InspecaoVeiculo);
        }
        /// <summary>
        /// Updates only the fields returned by the service on the record found by Codigo; if no
        /// record has that code, nothing is written.
        /// </summary>
        private void GravaNumeroCPSV()
        {
            using (var data = new VistoriaProDataContext())
            {
                var insp = data.InspecaoCPSVs.FirstOrDefault(x => x.CodInspecao == this.Codigo);
                if (insp != null)
                {
                    insp.NumeroCPSV = this.NumeroCPSV;
                    insp.DigitoVerificadorCPSV = this.DigitoVerificadorCPSV;
                    insp.CodSituacaoCPSV = (int)this.Situacao;
                    insp.DataEmissao = this.DataEmissao;
                    insp.DataVencimento = this.DataVencimento;
                    data.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread started by VerificaNaoConformidade; an empty logical plate
        /// sets an error without calling the service.
        /// </summary>
        private void ValidaVeiculo()
        {
            try
            {
                MensagemRNC = string.Empty;
                if (string.IsNullOrEmpty((string)InspecaoMovel.PlacaLogica))
                {
                    ErroValidarRNC = true;
                    MensagemRNC = "Veículo não identificado";
                }
                else
                {
                    TemRNC = WSEnvioUGC.ObterValidacaoCPSV((string)InspecaoMovel.PlacaLogica);
                    ErroValidarRNC = false;
                }
            }
            catch (NegocioException ex)
            {
                ErroValidarRNC = true;
                MensagemRNC = ex.Message;
            }
            ProcessandoRNC = false;
        }
        /// <summary>
        /// Verifica se existe alguma não conformidade para esse veículo
        /// </summary>
        public void VerificaNaoConformidade()
        {
            ProcessandoRNC = true;
            ErroValidarRNC = false;
            MensagemRNC = string.Empty;
            TemRNC = null;
            // The start callback runs on the calling thread after the state is reset.
            if (IniciaVerificacaoNaoConformidade != null) IniciaVerificacaoNaoConformidade();
            Paralelo.RodaEmThread(ValidaVeiculo, () =>
            {
                ErroValidarRNC = true;
                ProcessandoRNC = false;
                if (ConcluiVerificacaoNaoConformidade != null) ConcluiVerificacaoNaoConformidade(null, MensagemRNC);
            },
             () =>
             {
                 if (ConcluiVerificacaoNaoConformidade != null) ConcluiVerificacaoNaoConformidade(TemRNC, MensagemRNC);
             }
            );
        }

        private void CorrigeVeiculoValidaNC()
        {
            // Clears the flag for copied earlier data, discards vehicle and BIN data, then repeats
            // the non-conformity check for the new plate.
            this.CarregouAnterior = false;
            this.CorrigeVeiculo();
            VerificaNaoConformidade();
        }

        public void CorrigePlaca(NumeroPlaca placa)
        {
            // Codigo stays 0 until Grava first saves the record, so only an unsaved inspection
            // persists the plate correction on the mobile inspection.
            if (this.Codigo == 0)
            {
                InspecaoMovel.CorrigePlaca(placa, false);
            }
            else
            {
                InspecaoMovel.CorrigePlacaSemPersistir(placa);
            }
            // With OS integration enabled, the service order number is cleared whenever the plate
            // changes.
            if (Parametro.Instancia.IntegrarOSEmissaoLaudo)
            {
                this.NumeroOS = "";
            }
            this.CorrigeVeiculoValidaNC();
        }

        public void CopiarInspecaoAnterior()
        {
            using (var data = new VistoriaProDataContext())
            {
                // Takes the most recently emitted record whose first vehicle has the same plate
                // and whose inspection is strictly later than 30 days before this one; a record
                // exactly 30 days older is excluded.
                var ins = data.InspecaoCPSVs.OrderByDescending(i => i.DataEmissao).FirstOrDefault(i => i.Inspecao.InspecaoVeiculo.First().Placa == (string)InspecaoMovel.PlacaLogica && i.Inspecao.DataInspecao > this.DataInspecao.AddDays(-30));
                // Data is copied only from a non-conforming earlier inspection, typically so a
                // re-inspection reuses it; a conforming one is ignored.
                if (ins != null && !ins.Inspecao.Conforme)
                {
                    CarregaAnterior(ins);
                    CarregouAnterior = true;
                }
            }
        }
        /// <summary>
        /// Realizar Consulta BIN do WSSITL
        /// </summary>
        public void BuscarBIN()
        {
            // Order matters: the BIN query fills both vehicles first, and the copy of an earlier
            // non-conforming inspection can then replace Veiculo while VeiculoOriginal keeps the
            // BIN data.
            ConsultarBIN();
            CarregouAnterior = false;
            CopiarInspecaoAnterior();
        }
        private void ConsultarBIN()
        {
            // The returned query code is kept so ConverteUGC can send it as ConsultaVeiculo;
            // Veiculo must already exist, since the same data is copied into it.
            var c = WSEnvioUGC.ConsultaVeiculoCPSV((string)InspecaoMovel.PlacaLogica);
            NumeroConsultaBIN = c.Codigo;
            VeiculoOriginal = new InspecaoVeiculo();
            VeiculoOriginal.TipoDado = TipoDadosVeiculo.Originais;
            VeiculoOriginal.CopiarBINSITL(c);
            Veiculo.CopiarBINSITL(c);
        }

        public override void CopiarCliente(Cliente cliente)
        {
            // If no municipality matches the client's UF and name, Cidade becomes null and the
            // base copy of the client is skipped.
            Cidade = Negocio.Municipio.BuscarMunicipio(cliente.UF.Sigla, cliente.Municipio);
            if (Cidade != null)
            {
                base.CopiarCliente(cliente);
            }
        }

        private void AcrescentaObservacao(string observacao)
        {
            // Appends each note on its own line: "A" followed by "B" gives "A", a line break, then
            // "B"; an empty or null Observacao just takes the new text.
            Observacao = string.IsNullOrEmpty(Observacao) ? observacao : Observacao + Environment.NewLine + observacao;
        }

        public void AcrescentaObservacao(Observacao observacao)
        {
            AcrescentaObservacao(observacao.Descricao);
        }

        public void AutenticarInspetor(Usuario usuario)
        {
            // The inspector is also passed to the mobile inspection, keeping both objects on the
            // same user.
            Inspetor = usuario;
            InspecaoMovel.AutenticarInspetor(Inspetor);
        }

        public void AutenticarResponsavelTecnico(Usuario usuario)
        {
            ResponsavelTecnico = usuario;
            // The responsible's fingerprint code is stored on the inspection along with the user.
            this.CodigoBinarioBiometriaDedo = usuario.CodBinarioBiometriaDedo;
        }

        public void SalvarLocalmente()
        {
            // Status follows Conforme; the plate is confirmed and the mobile inspection saved
            // before the local record is written.
            Situacao = Conforme ? SituacaoCPSV.Aprovado : SituacaoCPSV.Reprovado;
            InspecaoMovel.ConfirmaPlaca();
            InspecaoMovel.SalvarLocalmente(Conforme);

            // When no typing user is set yet, the current portal user is recorded.
            if (!CodigoUsuarioDigitacao.HasValue) CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;
            Grava();
        }

        public Byte[] SalvarDETRAN(Boolean EnviarAceite)
        {
            // The local save comes before the service call so Codigo exists for GravaNumeroCPSV;
            // if CadastraCPSV throws, the local record stays saved with its status but no number.
            InspecaoMovel.EditarTarja();
            InspecaoMovel.ConfirmaPlaca();
            Situacao = Conforme ? SituacaoCPSV.Aprovado : SituacaoCPSV.Reprovado;
            if (!CodigoUsuarioDigitacao.HasValue) CodigoUsuarioDigitacao = Programa.Instancia.CodigoUsuarioPortal;
            Grava();
            var retorno = WSEnvioUGC.CadastraCPSV(ConverteUGC(), Programa.Instancia.CodigoUsuarioPortal, EnviarAceite);
            NumeroCPSV = retorno.NumeroCPSV;
            DigitoVerificadorCPSV = retorno.DigitoVerificador;
            // The status, number, digit and dates returned by the service overwrite the local
            // values and are then written by GravaNumeroCPSV.
            Situacao = MapearSituacao(retorno.Situacao);
            DataEmissao = retorno.DataHoraEmissao;
            DataVencimento = retorno.DataValidade;
            GravaNumeroCPSV();
            InspecaoMovel.JaImpresso();
            // Returns the certificate bytes from the service response after the mobile inspection
            // is marked as printed.
            return retorno.CPSV;
        }

        protected void Grava()
        {
            // The client is saved first so Persiste can link its code to the inspection.
            var c = new Cliente();
            c.Grava(this);
            using (var data = new VistoriaProDataContext())
            {
                var i = data.Inspecao.FirstOrDefault(x => x.CodInspecao == Codigo);
                // With no record for Codigo (such as 0), new Inspecao and InspecaoCPSV rows are
                // inserted; otherwise the old vehicle and test rows are deleted before the current
                // state is written.
                if (i == null)
                {
                    i = new Persistencia.Inspecao();
                    i.InspecaoCPSV = new Persistencia.InspecaoCPSV();
                    data.Inspecao.InsertOnSubmit(i);
                    data.InspecaoCPSVs.InsertOnSubmit(i.InspecaoCPSV);
                }
                else
                {
                    data.InspecaoVeiculos.DeleteAllOnSubmit(i.InspecaoVeiculo);
                    data.InspecaoTestes.DeleteAllOnSubmit(i.InspecaoTeste);
                }
                i.InspecaoVeiculo = new System.Data.Linq.EntitySet<Persistencia.InspecaoVeiculo>();
                data.InspecaoVeiculos.InsertAllOnSubmit(i.InspecaoVeiculo);
                Persiste(i.InspecaoCPSV, c);
                data.SubmitChanges();
                // Takes the key assigned on submit, so later calls update this record instead of
                // inserting a new one.
                Codigo = i.CodInspecao;

            }
        }

        /// <summary>
        /// Lists certificates from the service by chassis, plate and date range, turning each into
        /// a header with its status mapped to the local enum.
        /// </summary>
        public static List<CPSVCabecalho> Buscar(UGC.Comum.Negocio.Dominio.NumeroChassi chassi, NumeroPlaca placa, DateTime dataInicial, DateTime dataFinal)
        {
            var cpsvSITL = WSEnvioUGC.ListarCPSV((string)chassi, (string)placa, dataInicial, dataFinal);
            return cpsvSITL.Select(x => new CPSVCabecalho
            {
                DataHoraEmissao = x.DataEmissao,
                DataHoraVistoria = x.DataInspecao,
                DigitoVerificador = x.DigitoVerificadorCPSV,
                Numero = x.NumeroCPSV,
                Chassi = x.VeiculoAtual.Chassi.Valor,
                Placa = x.VeiculoAtual.Placa.Valor,
                Situacao = MapearSituacao(x.Situacao)
            }).ToList();
        }

        /// <summary>
        /// Any service status not listed here maps to Aprovado.
        /// </summary>
        private static SituacaoCPSV MapearSituacao(wsUGCVistoria.SituacaoCPSV situacaoCPSV)
        {
            switch (situacaoCPSV)
            {
                case wsUGCVistoria.SituacaoCPSV.Aprovado:
                    return SituacaoCPSV.Aprovado;
                case wsUGCVistoria.SituacaoCPSV.Reprovado:
                    return SituacaoCPSV.Reprovado;
                case wsUGCVistoria.SituacaoCPSV.Cancelado:
                    return SituacaoCPSV.Cancelado;
                case wsUGCVistoria.SituacaoCPSV.Vencido:
                    return SituacaoCPSV.Vencido;
                default:
                    return SituacaoCPSV.Aprovado;
            }
        }

        /// <summary>
        /// Cancels a certificate on the service under the current organ, always with reason Outro
        /// and the current portal user.
        /// </summary>
        public static void Desativar(int numero, int digito, int codigoUsuario)
        {
            var f = new wsUGCVistoria.InspecaoCPSV() { NumeroCPSV = numero, DigitoVerificadorCPSV = digito };
            var u = new wsUGCVistoria.Usuario { Codigo = codigoUsuario, Orgao = new wsUGCVistoria.Orgao { Codigo = Orgao.Instancia.Codigo } };
            WSEnvioUGC.CancelarCPSV(u, f, Programa.Instancia.CodigoUsuarioPortal, wsUGCVistoria.MotivoCancelamentoInspecao.Outro);
        }

        public static Byte[] ObterCertificado(int numero, int digito)
        {
            return WSEnvioUGC.ObterCPSV(numero, digito);
        }

        public static SaldoEmpresa ObterSaldoPrePago()
        {
            // Reads the balance for the configured CPSV service code.
            return SaldoEmpresa.ObterSaldoPrePago(Settings.Default.CodigoServicoCPSV);
        }
    }

}
