/*
 * Holds one LIT inspection and moves it between three forms: a new record with defaults, a record
 * rebuilt from the service's `InspecaoLIT`, and the service object produced again by `ConverteUGC`
 * for sending. `Novo` picks the first modality and its first category, copies that modality's
 * report layout through `FormatarDocumento`, and sets the expiry through `CalcularVencimento`.
 * Later changes of modality go through the same two helpers via `SelecionarModalidade`. `Grava`
 * saves through `Cliente`, then sends the converted object and keeps the `Codigo` and `NumeroLIT`
 * the service returns. The static methods pass straight through to `WSEnvioUGC` for listing,
 * fetching and deactivating records, and to `SaldoEmpresa` for the prepaid balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.Integracao;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Uteis;
using NumeroChassi = UGC.Comum.Negocio.Dominio.NumeroChassi;
using TipoDadosVeiculo = VistoriaPro.PELSATRA.Negocio.Enums.TipoDadosVeiculo;

namespace VistoriaPro.PELSATRA.Negocio
{
    public sealed partial class InspecaoLIT : Inspecao
    {
        #region Propriedades

        public DateTime DataEmissao { get; set; }

        public DateTime DataVencimento { get; set; }

        public String NumeroLaudo { get; set; }

        public Usuario Inspetor { get; set; }

        public Usuario Responsavel { get; set; }

        public TipoInspecaoLIT Tipo { get; set; }

        private ModalidadeLIT _modalidade;
        /// <summary>
        /// The setter clears `Categoria`, because a category is chosen from the current modality's
        /// `Categorias`. Code must assign `Modalidade` before `Categoria`, or the category is lost.
        /// </summary>
        public ModalidadeLIT Modalidade
        {
            get { return _modalidade; }
            set { _modalidade = value; Categoria = null; }
        }

        public CategoriaLIT Categoria { get; set; }

        public String Observacao { get; set; }

        public String Prefixo { get; set; }

        public Int32 NumeroLIT { get; set; }

        public String RENAVAM { get; set; }

        public String CarroceriaOnibus { get; set; }

        public String Procedimentos { get; set; }

        public String DocumentosReferencia { get; set; }

        public String ReferenciaModelo { get; set; }

        public String TituloLaudo { get; set; }

        public String TituloAprovado { get; set; }

        public String TituloReprovado { get; set; }

        public String CorFonteTitulo { get; set; }

        public String CorFonteTituloSecao { get; set; }

        public String CorFundoTituloSecao { get; set; }

        public String FraseRecebimento { get; set; }

        public String FraseResponsabilidade { get; set; }

        public Boolean MostrarDecalqueChassi { get; set; }

        public Boolean MostrarPrazosValidadeSTTGuarulhos { get; set; }

        public Int32 DiasValidadeSTTGuarulhos { get; set; }

        public Int32 DiasValidadeOrgaosGuarulhos { get; set; }

        public List<InspecaoVeiculoCaracteristica> Caracteristicas { get; set; }

        public Boolean ExibirSimboloAcreditacao { get; set; }

        #endregion

        #region Construtores

        public InspecaoLIT()
        {
            Novo();
        }

        /// <summary>
        /// Starts from the same defaults as a blank inspection, then adds the photos carried by the
        /// mobile CSV record.
        /// </summary>
        public InspecaoLIT(InspecaoMovelCSV inspecaoMovel)
        {
            Novo();
            AdicionarFotosInspecaoMovel(inspecaoMovel);
        }

        /// <summary>
        /// Rebuilds from the service object without calling `Novo`. Each lookup by code or `Sigla`
        /// uses `FirstOrDefault`, so a code missing from the local lists leaves that property null
        /// rather than throwing.
        /// </summary>
        public InspecaoLIT(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoLIT i)
            : base()
        {
            Codigo = i.Codigo;
            NumeroNF = i.NumeroNF;
            NumeroOS = i.NumeroOS;
            DataInspecao = i.DataInspecao;
            Proprietario = i.Proprietario;
            CPF = i.CPF;
            CNPJ = i.CNPJ;
            Endereco = i.Endereco;
            Municipio = i.Municipio;
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;
            Veiculo = new InspecaoVeiculo(i.VeiculoAtual);
            NumeroLIT = i.NumeroLIT;
            // A null birth date is held as `DateTimePicker.MinimumDateTime`; `ConverteUGC` turns
            // that value back into null.
            DataNascimento = i.DataNascimento ?? DateTimePicker.MinimumDateTime;
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            NumeroLaudo = i.NumeroLaudo;
            Inspetor = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(x => x.Codigo == i.Inspetor.Codigo);
            Responsavel = Usuario.ListarUsuarioPortalRT().FirstOrDefault(x => x.Codigo == i.ResponsavelTecnico.Codigo);
            Tipo = TipoInspecaoLIT.BuscarTodos().FirstOrDefault(x => x.Codigo == i.Tipo.Codigo);
            // Writes the field directly so the setter does not clear `Categoria`. The category is
            // only looked up when the modality was found; otherwise it stays null.
            _modalidade = ModalidadeLIT.BuscarTodos().FirstOrDefault(x => x.Codigo == i.Modalidade.Codigo);
            if (_modalidade != null)
                Categoria = _modalidade.Categorias.FirstOrDefault(x => x.Codigo == i.Categoria.Codigo);
            Observacao = i.Observacao;
            Prefixo = i.Prefixo;
            CarroceriaOnibus = i.CarroceriaOnibus;
            Procedimentos = i.Procedimentos;
            DocumentosReferencia = i.DocumentosReferencia;
            ReferenciaModelo = i.ReferenciaModelo;
            RENAVAM = i.RENAVAM;
            TituloLaudo = i.TituloLaudo;
            TituloAprovado = i.TituloAprovado;
            TituloReprovado = i.TituloReprovado;
            CorFonteTitulo = i.CorFonteTitulo;
            CorFonteTituloSecao = i.CorFonteTituloSecao;
            CorFundoTituloSecao = i.CorFundoTituloSecao;
            FraseRecebimento = i.FraseRecebimento;
            FraseResponsabilidade = i.FraseResponsabilidade;
            MostrarDecalqueChassi = i.MostrarDecalqueChassi;
            MostrarPrazosValidadeSTTGuarulhos = i.MostrarPrazosValidadeSTTGuarulhos;
            DiasValidadeSTTGuarulhos = i.DiasValidadeSTTGuarulhos;
            DiasValidadeOrgaosGuarulhos = i.DiasValidadeOrgaosGuarulhos;
            ExibirSimboloAcreditacao = i.ExibirSimboloAcreditacao;
            Caracteristicas = i.Caracteristicas.Select(x => new InspecaoVeiculoCaracteristica(x)).ToList();

            // `CarregaTestes` with an empty list sets `Conforme` to true, overriding the value
            // copied above. When `TesteCodigos` is null, `Conforme` therefore ends as true.
            // Otherwise the block below restores it from `i.Conforme`.
            Todos = new List<InspecaoTeste>();
            CarregaTestes(Todos);
            if (i.TesteCodigos != null)
            {
                Todos = new List<InspecaoTeste>();
                Conforme = i.Conforme;
                // Each stored code triple is resolved through the `GrupoTeste` catalog: group by
                // `CodGrupoTeste`, item by `CodItemTeste`, test by `CodTeste`. A triple with no
                // matching test is skipped without error.
                foreach (var item in i.TesteCodigos)
                {
                    foreach (var grupo in GrupoTeste.BuscarTodos().Where(x => x.Codigo == item.CodGrupoTeste))
                    {
                        foreach (var itemTeste in grupo.Itens.Where(x => x.Codigo == item.CodItemTeste))
                        {
                            var teste = itemTeste.Testes.FirstOrDefault(x => x.Codigo == item.CodTeste);
                            if (teste != null)
                            {
                                Todos.Add(new InspecaoTeste(item, teste));
                            }
                        }
                    }
                }
            }
            Fotos.AddRange(i.Fotos.Select(x => new InspecaoFoto(x)));
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Sets defaults for a blank inspection. `First` with `Codigo == 3` throws if no such type
        /// exists, and `Modalidade.Categorias.First()` throws if the first modality has no
        /// categories. `CalcularVencimento` runs last because it needs `DataInspecao` and
        /// `Modalidade`, which are set above.
        /// </summary>
        private void Novo()
        {
            Veiculo = new InspecaoVeiculo();
            Veiculo.TipoDado = TipoDadosVeiculo.Atuais;
            Todos = new List<InspecaoTeste>();
            Tipo = TipoInspecaoLIT.BuscarTodos().First(t => t.Codigo == 3);
            Modalidade = ModalidadeLIT.BuscarTodos().FirstOrDefault();   
            if (Modalidade != null)
            {
                Categoria = Modalidade.Categorias.First();
                FormatarDocumento(Modalidade);
            }
            // The issue location comes from the configured `Orgao`, not from the inspected owner.
            DataInspecao = DateTime.Now;
            DataEmissao = DateTime.Now;
            UF = Orgao.Instancia.Municipio.UF;
            Municipio = Orgao.Instancia.Municipio.Nome;
            Caracteristicas = new List<InspecaoVeiculoCaracteristica>();
            CalcularVencimento();
        }

        public void AcrescentaObservacao(Observacao observacao)
        {
            // Appends on a new line. For example, "A" followed by an observation "B" gives "A", a
            // line break, then "B"; an empty or null field just takes "B".
            Observacao = String.IsNullOrEmpty(Observacao) ? observacao.Descricao : Observacao + Environment.NewLine + observacao.Descricao;
        }

        public void AcrescentaDocumentoReferencia(DocumentoReferencia documentoReferencia)
        {
            // Titles are joined with " / ": "A" then "B" gives "A / B".
            DocumentosReferencia = String.IsNullOrEmpty(DocumentosReferencia) ? documentoReferencia.Titulo : DocumentosReferencia + " / " + documentoReferencia.Titulo;
        }

        public void AcrescentaProcedimento(ProcedimentoInterno procedimentoInterno)
        {
            // A parameter chooses whether the procedure's `Titulo` or its `Descricao` is added. A
            // null text becomes an empty string before joining with " / ".
            String documento = Parametro.Instancia.AdicionarTituloProcedimentoInternoCI ? procedimentoInterno.Titulo : procedimentoInterno.Descricao;
            documento = documento ?? String.Empty;
            Procedimentos = String.IsNullOrEmpty(Procedimentos) ? documento : Procedimentos + " / " + documento;
        }

        /// <summary>
        /// Does not assign `Modalidade` itself. It only re-copies layout and recomputes expiry when
        /// `m` differs by `Codigo` from the current `_modalidade`. If `Modalidade` is already set
        /// to `m`, the call does nothing.
        /// </summary>
        public void SelecionarModalidade(ModalidadeLIT m)
        {
            if (_modalidade == null || _modalidade.Codigo != m.Codigo)
            {
                FormatarDocumento(m);
                CalcularVencimento(m);
            }
        }

        /// <summary>
        /// Overwrites every report-layout field with the modality's values, replacing any edits or
        /// values loaded earlier.
        /// </summary>
        private void FormatarDocumento(ModalidadeLIT m)
        {
            TituloLaudo = m.TituloLaudo;
            TituloAprovado = m.TituloAprovado;
            TituloReprovado = m.TituloReprovado;
            CorFonteTitulo = m.CorFonteTitulo;
            CorFonteTituloSecao = m.CorFonteTituloSecao;
            CorFundoTituloSecao = m.CorFundoTituloSecao;
            ReferenciaModelo = m.ReferenciaModelo;
            FraseRecebimento = m.FraseRecebimento;
            FraseResponsabilidade = m.FraseResponsabilidade;
            MostrarDecalqueChassi = m.MostrarDecalqueChassi;
            MostrarPrazosValidadeSTTGuarulhos = m.MostrarPrazosValidadeSTTGuarulhos;
            DiasValidadeSTTGuarulhos = m.DiasValidadeSTTGuarulhos;
            DiasValidadeOrgaosGuarulhos = m.DiasValidadeOrgaosGuarulhos;
            ExibirSimboloAcreditacao = m.ExibirSimboloAcreditacao;
        }

        public void CalcularVencimento()
        {
            CalcularVencimento(Modalidade);
        }

        /// <summary>
        /// Expiry is `DataInspecao` plus `PrazoValidade` months. `AddMonths` clamps to the month's
        /// last day, so day 31 plus one month into a 30-day month gives day 30. A null `m` leaves
        /// `DataVencimento` unchanged.
        /// </summary>
        public void CalcularVencimento(ModalidadeLIT m)
        {
            if (m != null)
                DataVencimento = DataInspecao.AddMonths(m.PrazoValidade);
        }

        public override void CarregaTestes(List<InspecaoTeste> testes1)
        {
            Todos = testes1;
            Conforme = Todos.Count == 0;
        }

        /// <summary>
        /// Copies the owner, vehicle and classification fields from a previous inspection. It does
        /// not copy issue and expiry dates, layout fields, tests or characteristics, and it does
        /// not call `FormatarDocumento` or `CalcularVencimento`.
        /// </summary>
        public void CopiarAnterior(InspecaoLIT i)
        {
            NumeroNF = i.NumeroNF;
            NumeroOS = i.NumeroOS;
            DataInspecao = i.DataInspecao;
            Proprietario = i.Proprietario;
            CPF = i.CPF;
            CNPJ = i.CNPJ;
            Endereco = i.Endereco;
            Municipio = i.Municipio;
            UF = VistoriaPro.PELSATRA.Negocio.UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;
            // This inspection's `Veiculo` is passed to the previous inspection vehicle's `Copiar`.
            i.Veiculo.Copiar(Veiculo);
            NumeroLaudo = i.NumeroLaudo;
            Tipo = i.Tipo;
            // Set through the field so the `Categoria` assignment below is not wiped by the
            // setter.
            _modalidade = i.Modalidade;
            Categoria = i.Categoria;
            Observacao = i.Observacao;
            Prefixo = i.Prefixo;
        }

        /// <summary>
        /// Builds the service object sent by `Grava`. `Inspetor`, `Responsavel`, `Tipo`,
        /// `Modalidade`, `Categoria` and `Veiculo` must be non-null. `Inspetor.CodUGC` and
        /// `Responsavel.CodUGC` must have values, or `.Value` throws.
        /// </summary>
        private VistoriaPro.PELSATRA.Servicos.UGC.InspecaoLIT ConverteUGC()
        {
            // Null `NumeroNF` is replaced on this instance itself, not only on the outgoing
            // object.
            if (NumeroNF == null)
                NumeroNF = string.Empty;

            // Each person's UGC code is sent twice: as `Inspetor` and `UsuarioInspetor`, and as
            // `ResponsavelTecnico` and `UsuarioResponsavelTecnico`. The typing user comes from the
            // program's current portal user.
            VistoriaPro.PELSATRA.Servicos.UGC.InspecaoLIT inspecao = new VistoriaPro.PELSATRA.Servicos.UGC.InspecaoLIT
            {
                Codigo = Codigo,
                NumeroNF = NumeroNF,
                NumeroOS = NumeroOS,
                NumeroOSIntegracao = NumeroOSIntegracao,
                DataInspecao = DataInspecao,
                Proprietario = Proprietario,
                CPF = CPF,
                CNPJ = CNPJ,
                Endereco = Endereco,
                Municipio = Municipio,
                UF = UF.MapearUGC(),
                CEP = CEP,
                Telefone = Telefone,
                Fax = Fax,
                Email = Email,
                NomeCondutor = NomeCondutor,
                Conforme = Conforme,
                DataNascimento = DataNascimento == DateTimePicker.MinimumDateTime ? null : (DateTime?)DataNascimento,
                UsuarioDigitacao = new VistoriaPro.PELSATRA.Servicos.UGC.UsuarioPortal { Codigo = Programa.Instancia.CodigoUsuarioPortal },
                DataEmissao = DataEmissao,
                DataVencimento = DataVencimento,
                NumeroLaudo = NumeroLaudo,
                Inspetor = new VistoriaPro.PELSATRA.Servicos.UGC.UsuarioPortal { Codigo = Inspetor.CodUGC.Value },
                ResponsavelTecnico = new VistoriaPro.PELSATRA.Servicos.UGC.UsuarioPortal { Codigo = Responsavel.CodUGC.Value },
                UsuarioInspetor = new VistoriaPro.PELSATRA.Servicos.UGC.UsuarioPortal { Codigo = Inspetor.CodUGC.Value },
                UsuarioResponsavelTecnico = new VistoriaPro.PELSATRA.Servicos.UGC.UsuarioPortal { Codigo = Responsavel.CodUGC.Value },
                Tipo = new VistoriaPro.PELSATRA.Servicos.UGC.TipoInspecaoLIT { Codigo = Tipo.Codigo },
                Modalidade = new VistoriaPro.PELSATRA.Servicos.UGC.ModalidadeLIT { Codigo = Modalidade.Codigo },
                Categoria = new VistoriaPro.PELSATRA.Servicos.UGC.CategoriaLIT { Codigo = Categoria.Codigo },
                Observacao = Observacao,
                Prefixo = Prefixo,
                CarroceriaOnibus = CarroceriaOnibus,
                Procedimentos = Procedimentos,
                DocumentosReferencia = DocumentosReferencia,
                ReferenciaModelo = ReferenciaModelo,
                RENAVAM = RENAVAM,
                TituloLaudo = TituloLaudo,
                TituloAprovado = TituloAprovado,
                TituloReprovado = TituloReprovado,
                CorFonteTitulo = CorFonteTitulo,
                CorFonteTituloSecao = CorFonteTituloSecao,
                CorFundoTituloSecao = CorFundoTituloSecao,
                FraseRecebimento = FraseRecebimento,
                FraseResponsabilidade = FraseResponsabilidade,
                MostrarDecalqueChassi = MostrarDecalqueChassi,
                MostrarPrazosValidadeSTTGuarulhos = MostrarPrazosValidadeSTTGuarulhos,
                DiasValidadeSTTGuarulhos = DiasValidadeSTTGuarulhos,
                DiasValidadeOrgaosGuarulhos = DiasValidadeOrgaosGuarulhos,
                ExibirSimboloAcreditacao = ExibirSimboloAcreditacao,
                VeiculoAtual = Veiculo.ConverteUGC()
            };

            // An address containing the placeholder phrase is sent as empty.
            if (inspecao.Endereco != null && inspecao.Endereco.Contains("Preenchimento não necessário"))
                inspecao.Endereco = String.Empty;

            // Tests and characteristics are converted item by item into arrays. `Caracteristicas`
            // must be non-null, which both `Novo` and the UGC constructor ensure.
            inspecao.TesteCodigos = Todos.Select(x => x.ConverteUGC()).ToArray();
            inspecao.Caracteristicas = Caracteristicas.Select(x => x.ConverteUGC()).ToArray();
            return inspecao;
        }

        /// <summary>
        /// The local save through `Cliente` happens before the service call. If `CadastrarLIT`
        /// throws, the local save has already happened and `Codigo` and `NumeroLIT` keep their old
        /// values.
        /// </summary>
        public void Grava()
        {
            var Cliente = new Cliente();
            Cliente.Grava(this);
            var inspecaoReturn = WSEnvioUGC.CadastrarLIT(ConverteUGC(), Programa.Instancia.CodigoUsuarioPortal);
            Codigo = inspecaoReturn.Codigo;
            NumeroLIT = inspecaoReturn.NumeroLIT;
        }

        /// <summary>
        /// Asks for the prepaid balance of the service whose code is stored in the settings as
        /// `CodigoServicoLIT`.
        /// </summary>
        public static SaldoEmpresa ObterSaldoPrePago()
        {
            return SaldoEmpresa.ObterSaldoPrePago(Negocio.Properties.Settings.Default.CodigoServicoLIT);
        }

        /// <summary>
        /// Plate and chassis are turned into strings by explicit casts; the other filters are
        /// passed through unchanged, nulls included.
        /// </summary>
        public static List<VistoriaPro.PELSATRA.Servicos.UGC.InspecaoLIT> Buscar(NumeroPlaca placa, NumeroChassi chassi, DateTime? dataInicial, DateTime? dataFinal, int? codigoLIT, string numeroLaudo)
        {
            return WSEnvioUGC.ListarLIT((string)placa, (string)chassi, dataInicial, dataFinal, codigoLIT, numeroLaudo);
        }

        public static VistoriaPro.PELSATRA.Servicos.UGC.InspecaoLIT Obter(int codigo)
        {
            return WSEnvioUGC.ObterLIT(codigo);
        }

        /// <summary>
        /// The local reason value is shifted down by one before casting to the service enum, so a
        /// `motivo` of 1 is sent as 0. The user is sent by `Codigo`, not by `CodUGC`.
        /// </summary>
        public static void Desativar(int codigo, Usuario usuario, MotivoCancelamento motivo, string observacao)
        {
            WSEnvioUGC.DesativarLIT(codigo, new VistoriaPro.PELSATRA.Servicos.UGC.UsuarioPortal { Codigo = usuario.Codigo }, (VistoriaPro.PELSATRA.Servicos.UGC.MotivoCancelamentoInspecao)(motivo - 1), observacao);
        }
        #endregion
    }
}
