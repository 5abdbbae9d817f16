/*
 * Holds the lookup tables that turn business enum values into display labels, letter codes,
 * colours or other enum values, and that translate the Servicos.UGC enums into this namespace's
 * enums. Each public static method builds a fresh Dictionary on every call and returns it. Nothing
 * is shared between calls and there is no call order, so a caller that edits a result changes only
 * its own copy. Some tables are read with the same keys: the three TipoCSV tables share one key
 * set, and the two colour tables pair up per SituacaoAutorizacao.
 */
using System.Collections.Generic;

namespace VistoriaPro.PELSATRA.Negocio.Enums
{
    /// <summary>
    /// Every table is built with a collection initializer, which calls Add once per entry. A
    /// repeated key therefore throws ArgumentException when the method runs instead of overwriting.
    /// Reading with the indexer for a key that is absent throws KeyNotFoundException, so callers
    /// that may meet an unlisted value should use TryGetValue.
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// Labels are not always the member name: Avaria is shown as "Avaria por fogo" and
        /// Modificacao as "Modificação estrutura / dimensional", so a label cannot be rebuilt from
        /// the enum name.
        /// </summary>
        public static Dictionary<MotivoCancelamento, string> MotivosCancelamento()
        {
            var dicionario = new Dictionary<MotivoCancelamento, string>
            {
                { MotivoCancelamento.Acidente, "Acidente" },
                { MotivoCancelamento.Avaria, "Avaria por fogo" },
                { MotivoCancelamento.Correcao, "Correção" },
                { MotivoCancelamento.Irregularidade, "Irregularidade" },
                { MotivoCancelamento.Modificacao, "Modificação estrutura / dimensional" },
                { MotivoCancelamento.Reparo, "Reparo" }
            };

            return dicionario;
        }

        /// <summary>
        /// Labels carry the resolution number with its paired norm. ResolucoesAnaliseGases uses a
        /// shorter label for its own Conama4182009 key, so the two tables give different text even
        /// where member names match.
        /// </summary>
        public static Dictionary<ResolucaoOpacidade, string> ResolucoesOpacidade()
        {
            var dicionario = new Dictionary<ResolucaoOpacidade, string>
            {
                { ResolucaoOpacidade.Conama2511999, "251/1999 - NBR 13037" },
                { ResolucaoOpacidade.Conama4182009, "418/2009 - Instrução Normativa IBAMA 6/2010" }
            };

            return dicionario;
        }

        public static Dictionary<ResolucaoAnaliseGases, string> ResolucoesAnaliseGases()
        {
            var dicionario = new Dictionary<ResolucaoAnaliseGases, string>
            {
                { ResolucaoAnaliseGases.Conama71993, "7/1993" },
                { ResolucaoAnaliseGases.Conama4182009, "418/2009" }
            };

            return dicionario;
        }

        /// <summary>
        /// Labels differ from member names: NaoIniciada shows as "Enviada" and Finalizada as
        /// "Concluída". SemLaudo yields a full message sentence rather than a short status word,
        /// which matters if the label is placed in a narrow column or compared as text.
        /// </summary>
        public static Dictionary<SituacaoAnaliseVistoria, string> SituacoesAnaliseVistoria()
        {
            var dicionario = new Dictionary<SituacaoAnaliseVistoria, string>
            {
                { SituacaoAnaliseVistoria.NaoIniciada, "Enviada" },
                { SituacaoAnaliseVistoria.EmAndamento, "Em andamento" },
                { SituacaoAnaliseVistoria.Finalizada, "Concluída" },
                { SituacaoAnaliseVistoria.SemLaudo, "Nenhum pré-laudo enviado!" }
            };

            return dicionario;
        }

        /// <summary>
        /// Covers the same seven SituacaoAutorizacao values that SiglasUGCSituacaoAutorizacao
        /// produces and that both colour tables key on, so each status translated from the UGC side
        /// finds a label here.
        /// </summary>
        public static Dictionary<SituacaoAutorizacao, string> SituacoesAutorizacao()
        {
            var dicionario = new Dictionary<SituacaoAutorizacao, string>
            {
                { SituacaoAutorizacao.Ativa, "Ativa" },
                { SituacaoAutorizacao.BloqueadaITL, "Bloqueada/ITL" },
                { SituacaoAutorizacao.Desativada, "Desativada" },
                { SituacaoAutorizacao.Utilizada, "Utilizada" },
                { SituacaoAutorizacao.Vencida, "Vencida" },
                { SituacaoAutorizacao.Inativa, "Inativa" },
                { SituacaoAutorizacao.SendoUtilizada, "Sendo Utilizada" }
            };

            return dicionario;
        }

        /// <summary>
        /// AguardadoRetorno is shown as "Aguardando Retorno"; the label text, not the member name,
        /// is what reaches the screen.
        /// </summary>
        public static Dictionary<SituacaoOrdemServico, string> SituacoesOrdemServico()
        {
            var dicionario = new Dictionary<SituacaoOrdemServico, string>
            {
                { SituacaoOrdemServico.Aberta, "Aberta" },
                { SituacaoOrdemServico.AguardadoRetorno, "Aguardando Retorno" },
                { SituacaoOrdemServico.Cancelada, "Cancelada" },
                { SituacaoOrdemServico.Concluida, "Concluída" },
                { SituacaoOrdemServico.Obsoleta, "Obsoleta" }
            };

            return dicionario;
        }

        /// <summary>
        /// Keyed by the Servicos.UGC enum directly instead of a local one. Aprovado is shown as
        /// "Conforme" and Reprovado as "Não Conforme", whereas the three tables after it show the
        /// same member names as "Aprovado" and "Reprovado".
        /// </summary>
        public static Dictionary<Servicos.UGC.SituacaoCI, string> SituacoesCI()
        {
            var dicionario = new Dictionary<Servicos.UGC.SituacaoCI, string>
            {
                { Servicos.UGC.SituacaoCI.Aprovado, "Conforme" },
                { Servicos.UGC.SituacaoCI.Reprovado, "Não Conforme" },
                { Servicos.UGC.SituacaoCI.Cancelado, "Cancelado" }
            };

            return dicionario;
        }

        public static Dictionary<Servicos.UGC.SituacaoLaudoSISLIT, string> SituacoesLaudoSISLIT()
        {
            var dicionario = new Dictionary<Servicos.UGC.SituacaoLaudoSISLIT, string>
            {
                { Servicos.UGC.SituacaoLaudoSISLIT.Aprovado, "Aprovado" },
                { Servicos.UGC.SituacaoLaudoSISLIT.Reprovado, "Reprovado" },
                { Servicos.UGC.SituacaoLaudoSISLIT.Cancelado, "Cancelado" }
            };

            return dicionario;
        }
        public static Dictionary<Servicos.UGC.SituacaoLITDAERRS, string> SituacoesLaudoDAERRS()
        {
            var dicionario = new Dictionary<Servicos.UGC.SituacaoLITDAERRS, string>
            {
                { Servicos.UGC.SituacaoLITDAERRS.Aprovado, "Aprovado" },
                { Servicos.UGC.SituacaoLITDAERRS.Reprovado, "Reprovado" },
                { Servicos.UGC.SituacaoLITDAERRS.Cancelado, "Cancelado" }
            };

            return dicionario;
        }

        public static Dictionary<Servicos.UGC.SituacaoCIV, string> SituacoesCIV()
        {
            var dicionario = new Dictionary<Servicos.UGC.SituacaoCIV, string>
            {
                { Servicos.UGC.SituacaoCIV.Aprovado, "Aprovado" },
                { Servicos.UGC.SituacaoCIV.Reprovado, "Reprovado" },
                { Servicos.UGC.SituacaoCIV.Cancelado, "Cancelado" }
            };

            return dicionario;
        }

        /// <summary>
        /// Desativado is shown as "Cancelado" here and in SituacoesLaudo, so searching the labels
        /// for "Desativado" finds nothing. SituacoesLaudo adds Bloqueado and Desbloqueado and has
        /// no Vencido entry.
        /// </summary>
        public static Dictionary<SituacaoCSV, string> SituacoesCSV()
        {
            var dicionario = new Dictionary<SituacaoCSV, string>
            {
                { SituacaoCSV.SalvoLocalmente, "Salvo Localmente" },
                { SituacaoCSV.AguardandoPrazo, "Aguardando Prazo" },
                { SituacaoCSV.NaoConforme, "Não Conforme" },
                { SituacaoCSV.Aceito, "Aceito" },
                { SituacaoCSV.Desativado, "Cancelado" },
                { SituacaoCSV.Vencido, "Vencido" }
            };

            return dicionario;
        }

        public static Dictionary<SituacaoLaudo, string> SituacoesLaudo()
        {
            var dicionario = new Dictionary<SituacaoLaudo, string>
            {
                { SituacaoLaudo.SalvoLocalmente, "Salvo Localmente" },
                { SituacaoLaudo.AguardandoPrazo, "Aguardando Prazo" },
                { SituacaoLaudo.NaoConforme, "Não Conforme" },
                { SituacaoLaudo.Bloqueado, "Bloqueado" },
                { SituacaoLaudo.Aceito, "Aceito" },
                { SituacaoLaudo.Desativado, "Cancelado" },
                { SituacaoLaudo.Desbloqueado, "Desbloqueado" }
            };

            return dicionario;
        }

        public static Dictionary<SituacaoCVC, string> SituacoesCVC()
        {
            var dicionario = new Dictionary<SituacaoCVC, string>
            {
                { SituacaoCVC.Aprovado, "Aprovado" },
                { SituacaoCVC.Reprovado, "Reprovado" },
                { SituacaoCVC.Cancelado, "Cancelado" },
                { SituacaoCVC.Vencido, "Vencido" }
            };

            return dicionario;
        }

        public static Dictionary<SituacaoCPSV, string> SituacoesCPSV()
        {
            var dicionario = new Dictionary<SituacaoCPSV, string>
            {
                { SituacaoCPSV.Aprovado, "Aprovado" },
                { SituacaoCPSV.Reprovado, "Reprovado" },
                { SituacaoCPSV.Cancelado, "Cancelado" },
                { SituacaoCPSV.Vencido, "Vencido" }
            };

            return dicionario;
        }

        /// <summary>
        /// Both Ativo and Normal map to "Ativo", so the label alone does not identify one member.
        /// Inverting this table with ToDictionary on the label would throw ArgumentException for
        /// the repeated key.
        /// </summary>
        public static Dictionary<SituacaoOrgao, string> SituacoesOrgao()
        {
            var dicionario = new Dictionary<SituacaoOrgao, string>
            {
                { SituacaoOrgao.Ativo, "Ativo" },
                { SituacaoOrgao.Inativo, "Inativo" },
                { SituacaoOrgao.Normal, "Ativo" },
                { SituacaoOrgao.Suspenso, "Suspenso" }
            };

            return dicionario;
        }

        public static Dictionary<TipoAnaliseGases, string> TiposAnaliseGases()
        {
            var dicionario = new Dictionary<TipoAnaliseGases, string>
            {
                { TipoAnaliseGases.CombustivelLiquido, "Combustível Líquido" },
                { TipoAnaliseGases.GNV, "GNV" }
            };

            return dicionario;
        }

        public static Dictionary<TipoCI, string> TiposCI()
        {
            var dicionario = new Dictionary<TipoCI, string>
            {
                { TipoCI.Modificacao, "Modificação de Característica" },
                { TipoCI.FabricacaoArtesanal, "Fabricação Artesanal" },
                { TipoCI.GNVInicial, "GNV Inicial" },
                { TipoCI.GNVRetirada, "GNV Retirada" },
                { TipoCI.GNVPeriodica, "GNV Periódica" },
                { TipoCI.Sinistro, "Sinistrado" },
                { TipoCI.Acessibilidade, "Acessibilidade" },
                { TipoCI.ANTT, "ANTT" },
                { TipoCI.Prototipo, "Protótipo" }
            };

            return dicionario;
        }

        public static Dictionary<TipoCIV, string> TiposCIV()
        {
            var dicionario = new Dictionary<TipoCIV, string>
            {
                { TipoCIV.Inicial, "Inicial" },
                { TipoCIV.Periodica, "Periódica" }
            };

            return dicionario;
        }

        /// <summary>
        /// CITV is labelled "Mercosul", not with its own name. The same nine keys appear in
        /// TiposCSVCI and TiposCSVRequerAutorizacao, so a TipoCSV member added to one of the three
        /// needs an entry in the other two, or lookups there throw KeyNotFoundException.
        /// </summary>
        public static Dictionary<TipoCSV, string> TiposCSV()
        {
            var dicionario = new Dictionary<TipoCSV, string>
            {
                { TipoCSV.Normal, "Normal" },
                { TipoCSV.Sinistrado, "Sinistrado" },
                { TipoCSV.GNV, "GNV" },
                { TipoCSV.GNVInicial, "GNV Inicial" },
                { TipoCSV.GNVRetirada, "GNV Retirada" },
                { TipoCSV.FabricacaoArtesanal, "Fabricação Artesanal" },
                { TipoCSV.CITV, "Mercosul" },
                { TipoCSV.ANTT, "ANTT" },
                { TipoCSV.Acessibilidade, "Acessibilidade" }
            };

            return dicionario;
        }

        /// <summary>
        /// Gives the TipoCI for each TipoCSV, and the mapping is not one to one. Normal and CITV
        /// both give Modificacao, GNV gives GNVPeriodica, and no key gives TipoCI.Prototipo. Going
        /// back from TipoCI to TipoCSV therefore cannot be done by inverting this table.
        /// </summary>
        public static Dictionary<TipoCSV, TipoCI> TiposCSVCI()
        {
            var dicionario = new Dictionary<TipoCSV, TipoCI>
            {
                { TipoCSV.Normal, TipoCI.Modificacao },
                { TipoCSV.FabricacaoArtesanal, TipoCI.FabricacaoArtesanal },
                { TipoCSV.GNVInicial, TipoCI.GNVInicial },
                { TipoCSV.GNVRetirada, TipoCI.GNVRetirada },
                { TipoCSV.GNV, TipoCI.GNVPeriodica },
                { TipoCSV.Sinistrado, TipoCI.Sinistro },
                { TipoCSV.Acessibilidade, TipoCI.Acessibilidade },
                { TipoCSV.CITV, TipoCI.Modificacao },
                { TipoCSV.ANTT, TipoCI.ANTT }
            };

            return dicionario;
        }

        /// <summary>
        /// Holds a boolean for each TipoCSV: true for Normal, GNVInicial, GNVRetirada,
        /// FabricacaoArtesanal and Acessibilidade, and false for Sinistrado, GNV, CITV and ANTT.
        /// For example, TipoCSV.GNV reads false while GNVInicial and GNVRetirada read true.
        /// </summary>
        public static Dictionary<TipoCSV, bool> TiposCSVRequerAutorizacao()
        {
            var dicionario = new Dictionary<TipoCSV, bool>
            {
                { TipoCSV.Normal, true },
                { TipoCSV.Sinistrado, false },
                { TipoCSV.GNV, false },
                { TipoCSV.GNVInicial, true },
                { TipoCSV.GNVRetirada, true },
                { TipoCSV.FabricacaoArtesanal, true },
                { TipoCSV.Acessibilidade, true },
                { TipoCSV.CITV, false },
                { TipoCSV.ANTT, false }
            };

            return dicionario;
        }

        public static Dictionary<TipoLinhaInspecao, string> TiposLinhaInspecao()
        {
            var dicionario = new Dictionary<TipoLinhaInspecao, string>
            {
                { TipoLinhaInspecao.Leve, "Leve" },
                { TipoLinhaInspecao.Pesada, "Pesada" },
                { TipoLinhaInspecao.Mista, "Mista" }
            };

            return dicionario;
        }

        public static Dictionary<TipoMonta, string> TiposMonta()
        {
            var dicionario = new Dictionary<TipoMonta, string>
            {
                { TipoMonta.Pequena, "Pequena" },
                { TipoMonta.Media, "Média" },
                { TipoMonta.Grande, "Grande" }
            };

            return dicionario;
        }

        /// <summary>
        /// A one-entry subset of TiposMonta, holding only Media with the same label. Pequena and
        /// Grande appear in TiposMonta but are absent here, so an indexer lookup of either in this
        /// table throws.
        /// </summary>
        public static Dictionary<TipoMonta, string> TiposMontaDisponiveis()
        {
            var dicionario = new Dictionary<TipoMonta, string>
            {
                { TipoMonta.Media, "Média" }
            };

            return dicionario;
        }

        public static Dictionary<TipoOrgao, string> TiposOrgao()
        {
            var dicionario = new Dictionary<TipoOrgao, string>
            {
                { TipoOrgao.ITL, "ITL" },
                { TipoOrgao.ECV, "ECV" }
            };

            return dicionario;
        }

        /// <summary>
        /// Gives one-letter codes rather than labels: Aprovado becomes "A", Reprovado "R" and
        /// NaoAplicavel "X".
        /// </summary>
        public static Dictionary<ResultadoTeste, string> SiglasResultadoTeste()
        {
            var dicionario = new Dictionary<ResultadoTeste, string>
            {
                { ResultadoTeste.Aprovado, "A" },
                { ResultadoTeste.NaoAplicavel, "X" },
                { ResultadoTeste.Reprovado, "R" }
            };

            return dicionario;
        }

        /// <summary>
        /// Translates the Servicos.UGC enum into the local enum of the same name, which is why the
        /// return type spells out Negocio.Enums. Only Ativo and Suspenso are mapped, so any other
        /// UGC value has no entry.
        /// </summary>
        public static Dictionary<Servicos.UGC.SituacaoInstaladorGNV, Negocio.Enums.SituacaoInstaladorGNV> SiglasUGCSituacaoInstaladorGNV()
        {
            var dicionario = new Dictionary<Servicos.UGC.SituacaoInstaladorGNV, SituacaoInstaladorGNV>
            {
                { Servicos.UGC.SituacaoInstaladorGNV.Ativo, SituacaoInstaladorGNV.Ativo },
                { Servicos.UGC.SituacaoInstaladorGNV.Suspenso, SituacaoInstaladorGNV.Suspenso }
            };

            return dicionario;
        }

        /// <summary>
        /// Maps the seven UGC authorization statuses listed here to the local members with matching
        /// names, one for one.
        /// </summary>
        public static Dictionary<Servicos.UGC.SituacaoAutorizacao, SituacaoAutorizacao> SiglasUGCSituacaoAutorizacao()
        {
            var dicionario = new Dictionary<Servicos.UGC.SituacaoAutorizacao, SituacaoAutorizacao>
            {
                { Servicos.UGC.SituacaoAutorizacao.Ativa, SituacaoAutorizacao.Ativa },
                { Servicos.UGC.SituacaoAutorizacao.BloqueadaITL, SituacaoAutorizacao.BloqueadaITL },
                { Servicos.UGC.SituacaoAutorizacao.Desativada, SituacaoAutorizacao.Desativada },
                { Servicos.UGC.SituacaoAutorizacao.Utilizada, SituacaoAutorizacao.Utilizada },
                { Servicos.UGC.SituacaoAutorizacao.Vencida, SituacaoAutorizacao.Vencida },
                { Servicos.UGC.SituacaoAutorizacao.Inativa, SituacaoAutorizacao.Inativa },
                { Servicos.UGC.SituacaoAutorizacao.SendoUtilizada, SituacaoAutorizacao.SendoUtilizada }
            };

            return dicionario;
        }

        /// <summary>
        /// Only Ativo, Inativo and Suspenso are translated. The local SituacaoOrgao.Normal is not
        /// the target of any entry, so statuses coming through this table never come out as Normal.
        /// </summary>
        public static Dictionary<Servicos.UGC.SituacaoOrgao, SituacaoOrgao> SiglasUGCSituacaoOrgao()
        {
            var dicionario = new Dictionary<Servicos.UGC.SituacaoOrgao, SituacaoOrgao>
            {
                { Servicos.UGC.SituacaoOrgao.Ativo, SituacaoOrgao.Ativo },
                { Servicos.UGC.SituacaoOrgao.Inativo, SituacaoOrgao.Inativo },
                { Servicos.UGC.SituacaoOrgao.Suspenso, SituacaoOrgao.Suspenso },
            };

            return dicionario;
        }

        /// <summary>
        /// Keys are string codes compared with the default case-sensitive ordinal comparer, so "a"
        /// does not match "A". "IA" and "I" are separate keys with no prefix matching: "IA" gives
        /// Bloqueado while "I" gives NaoConforme. A null code throws ArgumentNullException from the
        /// indexer or TryGetValue.
        /// </summary>
        public static Dictionary<string, SituacaoLaudo> SiglasUGCSituacaoLaudo()
        {
            var dicionario = new Dictionary<string, SituacaoLaudo>
            {
                { "A", SituacaoLaudo.Aceito },
                { "N", SituacaoLaudo.AguardandoPrazo },
                { "IA", SituacaoLaudo.Bloqueado },
                { "D", SituacaoLaudo.Desativado },
                { "Q", SituacaoLaudo.Desbloqueado },
                { "I", SituacaoLaudo.NaoConforme },
                { "", SituacaoLaudo.SalvoLocalmente }
            };

            return dicionario;
        }

        /// <summary>
        /// Renames the UGC TipoOrgao values: CT becomes ITL and USINA becomes ECV, and TiposOrgao
        /// then supplies the label for either result.
        /// </summary>
        public static Dictionary<Servicos.UGC.TipoOrgao, TipoOrgao> SiglasUGCTipoOrgao()
        {
            var dicionario = new Dictionary<Servicos.UGC.TipoOrgao, TipoOrgao>
            {
                { Servicos.UGC.TipoOrgao.CT, TipoOrgao.ITL },
                { Servicos.UGC.TipoOrgao.USINA, TipoOrgao.ECV }
            };

            return dicionario;
        }

        /// <summary>
        /// Background colours, read together with CorTextoSituacaoAutorizacao for the same key.
        /// Ativa is green with white text, BloqueadaITL yellow with black, Utilizada blue with
        /// white, and the other four white with black. Changing a background here may require
        /// changing the matching text colour to keep it readable.
        /// </summary>
        public static Dictionary<SituacaoAutorizacao, System.Drawing.Color> CorFundoSituacaoAutorizacao()
        {
            var dicionario = new Dictionary<SituacaoAutorizacao, System.Drawing.Color>
            {
                { SituacaoAutorizacao.Ativa, System.Drawing.Color.Green },
                { SituacaoAutorizacao.BloqueadaITL, System.Drawing.Color.Yellow },
                { SituacaoAutorizacao.Desativada, System.Drawing.Color.White },
                { SituacaoAutorizacao.Utilizada, System.Drawing.Color.Blue },
                { SituacaoAutorizacao.Vencida, System.Drawing.Color.White },
                { SituacaoAutorizacao.Inativa, System.Drawing.Color.White },
                { SituacaoAutorizacao.SendoUtilizada, System.Drawing.Color.White }
            };

            return dicionario;
        }

        /// <summary>
        /// Keys match CorFundoSituacaoAutorizacao one for one, and white text is used only where
        /// that background is green or blue.
        /// </summary>
        public static Dictionary<SituacaoAutorizacao, System.Drawing.Color> CorTextoSituacaoAutorizacao()
        {
            var dicionario = new Dictionary<SituacaoAutorizacao, System.Drawing.Color>
            {
                { SituacaoAutorizacao.Ativa, System.Drawing.Color.White },
                { SituacaoAutorizacao.BloqueadaITL, System.Drawing.Color.Black },
                { SituacaoAutorizacao.Desativada, System.Drawing.Color.Black },
                { SituacaoAutorizacao.Utilizada, System.Drawing.Color.White },
                { SituacaoAutorizacao.Vencida, System.Drawing.Color.Black },
                { SituacaoAutorizacao.Inativa, System.Drawing.Color.Black },
                { SituacaoAutorizacao.SendoUtilizada, System.Drawing.Color.Black }
            };

            return dicionario;
        }
        /// <summary>
        /// Labels for the numbering kinds: CIV and CIPP carry a "-TFGLP" suffix, while Selo and
        /// PlacaInspecao use plain words.
        /// </summary>
        public static Dictionary<TipoCertificadoGLPNumeracao, string> TiposCertificadoGLPNumeracao()
        {
            var dicionario = new Dictionary<TipoCertificadoGLPNumeracao, string>
            {
                { TipoCertificadoGLPNumeracao.CIV, "CIV-TFGLP" },
                { TipoCertificadoGLPNumeracao.CIPP, "CIPP-TFGLP" },
                { TipoCertificadoGLPNumeracao.Selo, "Selo" },
                { TipoCertificadoGLPNumeracao.PlacaInspecao, "Placa Inspeção" }
            };

            return dicionario;
        }
    }
}
