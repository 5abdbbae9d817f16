/*
 * Adds certificate data to the base inspection: dates, accreditation scope, inspector and
 * technical manager, control numbers and free-text fields, plus the results of emission, weight,
 * mechanized line and braking checks. Carrega fills the scalar fields from a stored record after
 * loading the base part. The Importar methods read equipment export files and place their results
 * on this instance. Each import either replaces a measurement object or creates it on first use
 * and delegates to it, so importing again updates the existing object rather than adding another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Uteis;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Uteis.exception;

namespace VistoriaPro.PELSATRA.Negocio
{
    public abstract class InspecaoInmetro : Inspecao, IInspecaoMedicoes
    {
        public DateTime DataEmissao
        {
            get;
            set;
        }

        public DateTime DataVencimento
        {
            get;
            set;
        }

        public DateTime DataAprovacao
        {
            get;
            set;
        }

        public EscopoAcreditacao EscopoAcreditacao
        {
            get;
            set;
        }

        public Usuario Inspetor
        {
            get;
            set;
        }

        public Usuario ResponsavelTecnico
        {
            get;
            set;
        }

        public int? NumeroCSV
        {
            get;
            set;
        }

        public int? DigitoVerificadorCSV
        {
            get;
            set;
        }

        public int? AnoCSV
        {
            get;
            set;
        }

        public string NumeroCSVNovo
        {
            get;
            set;
        }

        public string Observacao
        {
            get;
            set;
        }

        public string Procedimentos
        {
            get;
            set;
        }

        public string NumeracaoEspecial
        {
            get;
            set;
        }

        public string DocumentosReferencia
        {
            get;
            set;
        }

        public List<GrupoTeste> GruposTestes
        {
            get;
            set;
        }

        public InspecaoOpacidade Opacidade
        {
            get;
            set;
        }

        public InspecaoAnaliseGases AnaliseGasesCL
        {
            get;
            set;
        }

        public InspecaoAnaliseGases AnaliseGasesGNV
        {
            get;
            set;
        }

        public InspecaoVeiculoPesos Pesos
        {
            get;
            set;
        }

        public InspecaoLinhaMecanizada LinhaMecanizada
        {
            get;
            set;
        }

        public InspecaoFrenagemMotocicleta FrenagemMotocicleta
        {
            get;
            set;
        }

        /// <summary>
        /// Loads the base inspection first, then this type's fields. The scope gets only its code.
        /// Inspector and manager are searched by code in the full user list; a null code searches
        /// for 0, and no match leaves the property null. DataAprovacao, AnoCSV, NumeroCSVNovo,
        /// DocumentosReferencia, GruposTestes and the measurement objects are not set here.
        /// </summary>
        protected void Carrega(Persistencia.InspecaoInmetro inmetro)
        {
            Carrega(inmetro.Inspecao);
            EscopoAcreditacao = new EscopoAcreditacao() { Codigo = inmetro.CodEscopoAcreditacao };
            Inspetor = Usuario.BuscarTodos().Where(w => w.Codigo == (inmetro.CodUsuarioPortalInspetor != null ? inmetro.CodUsuarioPortalInspetor.Value : 0)).FirstOrDefault();
            ResponsavelTecnico = Usuario.BuscarTodos().Where(w => w.Codigo == (inmetro.CodUsuarioPortalResponsavelTecnico != null ? inmetro.CodUsuarioPortalResponsavelTecnico.Value : 0)).FirstOrDefault();
            DataEmissao = inmetro.DataEmissao;
            DataVencimento = inmetro.DataVencimento;
            NumeracaoEspecial = inmetro.NumeracaoEspecial;
            Observacao = inmetro.Observacao;
            Procedimentos = inmetro.Procedimentos;
            NumeroCSV = inmetro.NumeroCSV;
            DigitoVerificadorCSV = inmetro.DigitoVerificadorCSV;
        }

        public void ImportarOpacidadeNAPRO(string arquivo)
        {
            ImportarOpacidade(arquivo, true);
        }

        public void ImportarOpacidadeTecnomotor(string caminho)
        {
            ImportarOpacidade(caminho, false);
        }

        public void ImportarAnaliseGasesNAPROPCMultigas(string arquivo)
        {
            List<InspecaoAnaliseGases> listaMedicoes = InspecaoAnaliseGases.ImportarNAPROPCMultigas(arquivo);
            // First throws InvalidOperationException when the file yields no liquid-fuel result,
            // so for this format that result is required. A missing GNV result keeps any earlier
            // AnaliseGasesGNV.
            AnaliseGasesCL = listaMedicoes.First(x => x.Tipo == TipoAnaliseGases.CombustivelLiquido);
            InspecaoAnaliseGases gnv = listaMedicoes.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.GNV);
            if (gnv != null)
                AnaliseGasesGNV = gnv;
        }

        public void ImportarAnaliseGasesTecnomotor(string arquivo)
        {
            List<InspecaoAnaliseGases> listaMedicoes = InspecaoAnaliseGases.ImportarTecnomotor(arquivo);
            // Both results are optional for this format: a type missing from the file leaves the
            // current property as it was instead of clearing it.
            InspecaoAnaliseGases cl = listaMedicoes.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.CombustivelLiquido);
            if (cl != null)
                AnaliseGasesCL = cl;
            InspecaoAnaliseGases gnv = listaMedicoes.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.GNV);
            if (gnv != null)
                AnaliseGasesGNV = gnv;
        }

        public void ImportarAnaliseGasesAlfatest(string caminho, string placa)
        {
            // The plate is passed on to the reader. As in the previous importer, each gas type
            // found replaces the current value and a missing one keeps it.
            List<InspecaoAnaliseGases> listaMedicoes = InspecaoAnaliseGases.ImportarAlfatest(caminho, placa);
            InspecaoAnaliseGases cl = listaMedicoes.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.CombustivelLiquido);
            if (cl != null)
                AnaliseGasesCL = cl;
            InspecaoAnaliseGases gnv = listaMedicoes.FirstOrDefault(x => x.Tipo == TipoAnaliseGases.GNV);
            if (gnv != null)
                AnaliseGasesGNV = gnv;
        }

        public void ImportarLinhaNapro(string arquivo)
        {
            // Created on first use, so repeated line imports from any of the three formats act on
            // the same object.
            if (LinhaMecanizada == null)
                LinhaMecanizada = new InspecaoLinhaMecanizada();
            LinhaMecanizada.ImportarNapro(arquivo);
        }

        public void ImportarLinhaBeissbarth(string arquivo)
        {
            if (LinhaMecanizada == null)
                LinhaMecanizada = new InspecaoLinhaMecanizada();
            LinhaMecanizada.ImportarBeissbarth(arquivo);
        }

        public void ImportarLinhaUniversal(string arquivo)
        {
            if (LinhaMecanizada == null)
                LinhaMecanizada = new InspecaoLinhaMecanizada();
            LinhaMecanizada.ImportarUniversal(arquivo);
        }

        /// <summary>
        /// Shared by both opacity imports; the flag picks the reader format. The vehicle's plate is
        /// required because results are looked up by plate, so an empty or null plate throws
        /// NegocioException before any file is read.
        /// </summary>
        private void ImportarOpacidade(string caminho, bool napro)
        {
            if (!String.IsNullOrEmpty((string)Veiculo.Placa))
            {
                // A new object starts with resolution 418 and Aprovado true. The import then
                // overwrites those from the file's record, or leaves them when the reader returns
                // null.
                if (Opacidade == null)
                    Opacidade = new InspecaoOpacidade();
                if (napro)
                {
                    Opacidade.ImportarNapro(caminho, Veiculo.Placa);
                }
                else
                {
                    Opacidade.ImportarTecnomotor(caminho, Veiculo.Placa);
                }
            }
            else
            {
                throw new NegocioException("Veículo não identificado por placa!");
            }
        }
    }
}
