/*
 * Keeps one lazily built, process-wide set of installation parameters, loaded from the first row
 * of the Parametro table, and writes updates back to that row. The constructor copies each column
 * into a read-only property. AlterarParametrosGerais and AtualizarParametrosEmpresa change the row
 * and then set the cached instance to null, so the next read of Instancia builds a new one from
 * the database. Reads and writes each open and dispose their own data context.
 */
using System.Drawing;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Parameters of the installation, read from the single row of the Parametro table on first
    /// use. The general parameters and the company's come from the UGC service; the rest are
    /// set locally.
    /// </summary>
    public class Parametro
    {
        /// <summary>
        /// Null until the first read of Instancia, and null again after each update method.
        /// </summary>
        private static Parametro _instancia;

        public static Parametro Instancia
        {
            // The ?? builds an instance only when the field is null. For example, after
            // AtualizarParametrosEmpresa has set the field to null, the next read runs the
            // constructor and queries the table again.
            get { return _instancia ?? (_instancia = new Parametro()); }
        }

        /// <summary>
        /// Stands in for a photo that could not be taken.
        /// </summary>
        public static Image FotoSemSinal
        {
            // Comes from the project's embedded resources, not from the Parametro table.
            get { return Properties.Resources.sem_sinal; }
        }

        /// <summary>
        /// Checklist codes. Each is 0 when its column is null or when the table has no row.
        /// </summary>
        public int ChecklistCIV { get; private set; }
        public int ChecklistDAERRS { get; private set; }
        public int ChecklistSISLIT { get; private set; }

        /// <summary>
        /// Validation time limits, copied without a null fallback, unlike the checklist codes.
        /// </summary>
        public int LimiteValidacaoCSV { get; private set; }
        public int LimiteValidacaoLaudoSISCSV { get; private set; }
        public int LimiteValidacaoLaudoSCLV { get; private set; }
        public int LimiteValidacaoCVC { get; private set; }
        public int LimiteValidacaoCPSV { get; private set; }

        /// <summary>
        /// Texts and flags that AtualizarParametrosEmpresa takes from the company data. Null
        /// strings pass through unchanged.
        /// </summary>
        public string ObservacaoCI { get; private set; }
        public string ObservacaoCIPP { get; private set; }
        public string ObservacaoCSVANTT { get; private set; }
        public string ObservacaoCSVCITV { get; private set; }
        public string ObservacaoLITDAERRS { get; private set; }
        public string ObservacaoPadraoCIV { get; private set; }
        public string InformacoesAdicionaisLITDAERRS { get; private set; }
        public string ReferenciaModeloCI { get; private set; }
        public string ReferenciaModeloCINaoConforme { get; private set; }
        public string FraseAprovacaoDescontaminacao { get; private set; }
        public string Declaracao1Descontaminacao { get; private set; }
        public string Declaracao2Descontaminacao { get; private set; }
        public string NotasDescontaminacao { get; private set; }
        public bool AdicionarTituloProcedimentoInternoCI { get; private set; }
        public bool ValidadeAnualGNVPeriodicoCI { get; private set; }
        public bool IntegrarOSEmissaoLaudo { get; private set; }
        public bool IntegrarBaseOS { get; private set; }
        public bool UsarSequenciaAnualNumeroOS { get; private set; }
        public bool UsarSequenciaMensalNumeroOS { get; private set; }
        public string SufixoNumeroOS { get; private set; }
        /// <summary>
        /// Nullable enums cast straight from the stored codes. A code with no matching enum member
        /// still casts, because C# does not range-check enum casts.
        /// </summary>
        public ClassificacaoVeiculo? ClassificacaoVeiculo { get; private set; }
        public SistemaAnaliseLaudos? SistemaAnalise { get; private set; }

        /// <summary>
        /// Neither update method writes these four, so they keep whatever value the row already
        /// holds.
        /// </summary>
        public string CaminhoFTPCIPP { get; private set; }
        public string CodigoEquipamentoLinhaMecanizada { get; private set; }
        public string VersaoSoftwareLinhaMecanizada { get; private set; }
        public bool ExportarImagensFormatoReduzido { get; private set; }

        /// <summary>
        /// With no row in the table every parameter keeps its default (0, false, null).
        /// </summary>
        private Parametro()
        {
            // The context is disposed when the constructor ends, so the properties hold copied
            // values and no live entity.
            using (var db = new VistoriaProDataContext())
            {
                Persistencia.Parametro p = db.Parametros.FirstOrDefault();
                // With no row the constructor returns early, and every property keeps its default.
                if (p == null) return;

                // The ?? 0 turns a null column into 0.
                ChecklistCIV = p.CodChecklistCIV ?? 0;
                ChecklistDAERRS = p.CodChecklistDAERRS ?? 0;
                ChecklistSISLIT = p.CodChecklistSISLIT ?? 0;
                LimiteValidacaoCSV = p.LimiteValidacaoCSV;
                LimiteValidacaoLaudoSISCSV = p.LimiteValidacaoLaudoSISCSV;
                LimiteValidacaoLaudoSCLV = p.LimiteValidacaoLaudoSCLV;
                LimiteValidacaoCVC = p.LimiteValidacaoCVC;
                LimiteValidacaoCPSV = p.LimiteValidacaoCPSV;
                ObservacaoCI = p.ObservacaoCI;
                ObservacaoCIPP = p.ObservacaoCIPP;
                ObservacaoCSVANTT = p.ObservacaoCSVANTT;
                ObservacaoCSVCITV = p.ObservacaoCSVCITV;
                ObservacaoLITDAERRS = p.ObservacaoLITDAERRS;
                ObservacaoPadraoCIV = p.ObservacaoPadraoCIV;
                InformacoesAdicionaisLITDAERRS = p.InformacoesAdicionaisLITDAERRS;
                ReferenciaModeloCI = p.ReferenciaModeloCI;
                ReferenciaModeloCINaoConforme = p.ReferenciaModeloCINaoConforme;
                FraseAprovacaoDescontaminacao = p.FraseAprovacaoDescontaminacao;
                Declaracao1Descontaminacao = p.Declaracao1Descontaminacao;
                Declaracao2Descontaminacao = p.Declaracao2Descontaminacao;
                NotasDescontaminacao = p.NotasDescontaminacao;
                AdicionarTituloProcedimentoInternoCI = p.AdicionarTituloProcedimentoInternoCI;
                ValidadeAnualGNVPeriodicoCI = p.ValidadeAnualGNVPeriodicoCI;
                IntegrarOSEmissaoLaudo = p.IntegrarOSEmissaoLaudo;
                IntegrarBaseOS = p.IntegrarBaseOS;
                UsarSequenciaAnualNumeroOS = p.UsarSequenciaAnualNumeroOS;
                UsarSequenciaMensalNumeroOS = p.UsarSequenciaMensalNumeroOS;
                SufixoNumeroOS = p.SufixoNumeroOS;
                // A null code stays null through the nullable cast.
                ClassificacaoVeiculo = (ClassificacaoVeiculo?)p.CodClassificacaoVeiculo;
                SistemaAnalise = (SistemaAnaliseLaudos?)p.CodSistemaAnalise;
                CaminhoFTPCIPP = p.CaminhoFTPCIPP;
                CodigoEquipamentoLinhaMecanizada = p.CodigoEquipamentoLinhaMecanizada;
                VersaoSoftwareLinhaMecanizada = p.VersaoSoftwareLinhaMecanizada;
                ExportarImagensFormatoReduzido = p.ExportarImagensFormatoReduzido;
            }
        }

        /// <summary>
        /// Writes the general parameters of the UGC (the validation time limits and the checklist
        /// codes) into the Parametro row; the instance is reloaded on its next use.
        /// </summary>
        public static void AlterarParametrosGerais()
        {
            // The service is called before the database is opened, so if the call throws, the row
            // is left untouched.
            Servicos.UGC.ParametrosGerais g = Servicos.WSEnvioUGC.ObterParametrosGerais();
            using (var db = new VistoriaProDataContext())
            {
                // First throws InvalidOperationException when the table is empty, unlike the
                // constructor's FirstOrDefault. This update needs an existing row.
                Persistencia.Parametro p = db.Parametros.First();
                p.LimiteValidacaoCSV = g.LimiteValidacaoCSV;
                p.LimiteValidacaoLaudoSISCSV = g.LimiteValidacaoLaudoSISCSV;
                p.LimiteValidacaoLaudoSCLV = g.LimiteValidacaoLaudoSCLV;
                p.LimiteValidacaoCVC = g.LimiteValidacaoCVC;
                p.LimiteValidacaoCPSV = g.LimiteValidacaoCPSV;
                // Checklist codes are written as the service returns them. When the row is read
                // back, the constructor maps a null column to 0.
                p.CodChecklistCIV = g.ChecklistCIV;
                p.CodChecklistDAERRS = g.ChecklistDAERRS;
                p.CodChecklistSISLIT = g.ChecklistSISLIT;
                // Saves the changes tracked on the row in one call.
                db.SubmitChanges();
            }
            // Clearing the cache only after the save makes the next Instancia read reload the
            // stored values. Code still holding the old instance keeps the old values.
            _instancia = null;
        }

        /// <summary>
        /// Writes the company's parameters (texts of the certificates, service order numbering,
        /// integration flags, analysis system) into the Parametro row; the instance is reloaded
        /// on its next use.
        /// </summary>
        public static void AtualizarParametrosEmpresa(Servicos.UGC.ParametroEmpresa dados)
        {
            using (var db = new VistoriaProDataContext())
            {
                // As in AlterarParametrosGerais, First throws on an empty table.
                Persistencia.Parametro p = db.Parametros.First();
                p.ObservacaoCI = dados.ObservacaoCI;
                p.ObservacaoCIPP = dados.ObservacaoCIPP;
                p.ObservacaoCSVANTT = dados.ObservacaoCSVANTT;
                p.ObservacaoCSVCITV = dados.ObservacaoCSVCITV;
                p.ObservacaoLITDAERRS = dados.ObservacaoLITDAERRS;
                p.ObservacaoPadraoCIV = dados.ObservacaoPadraoCIV;
                p.InformacoesAdicionaisLITDAERRS = dados.InformacoesAdicionaisLITDAERRS;
                p.ReferenciaModeloCI = dados.ReferenciaModeloCI;
                p.ReferenciaModeloCINaoConforme = dados.ReferenciaModeloCINaoConforme;
                p.FraseAprovacaoDescontaminacao = dados.FraseAprovacaoDescontaminacao;
                p.Declaracao1Descontaminacao = dados.Declaracao1Descontaminacao;
                p.Declaracao2Descontaminacao = dados.Declaracao2Descontaminacao;
                p.NotasDescontaminacao = dados.NotasDescontaminacao;
                p.AdicionarTituloProcedimentoInternoCI = dados.AdicionarTituloProcedimentoInternoCI;
                p.ValidadeAnualGNVPeriodicoCI = dados.ValidadeAnualGNVPeriodicoCI;
                p.IntegrarOSEmissaoLaudo = dados.IntegrarOSEmissaoLaudo;
                p.IntegrarBaseOS = dados.IntegrarBaseOS;
                p.UsarSequenciaAnualNumeroOS = dados.UsarSequenciaAnualNumeroOS;
                p.UsarSequenciaMensalNumeroOS = dados.UsarSequenciaMensalNumeroOS;
                p.SufixoNumeroOS = dados.SufixoNumeroOS;
                // The two enum codes are stored as the company data gives them, and cast back to
                // enums when the instance reloads.
                p.CodClassificacaoVeiculo = dados.ClassificacaoVeiculo;
                p.CodSistemaAnalise = dados.SistemaAnalise;
                db.SubmitChanges();
            }
            // Cleared after the save so the next Instancia read reflects the new company values.
            _instancia = null;
        }
    }
}
