/*
 * Holds one vehicle inspection report from a mechanized test line, and turns its measurements into
 * pass/fail verdicts. The report covers service brake, suspension, parking brake and alignment,
 * all stored as text, plus header data. Importar pulls readings from an equipment integrator into
 * the properties. It then runs the service-brake, alignment, parking-brake and suspension
 * calculations in that order, because the parking-brake check reads the gross weight that the
 * service-brake calculation stores. The calculation methods read and overwrite the same
 * properties, filling in the derived imbalance, efficiency and total fields. Gravar, Obter and
 * Listar copy the object to and from its persistence entity field by field, using a new data
 * context for each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.Integracao.LinhaMecanizada;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Uteis.exception;
using VistoriaPro.Integracao;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Every measurement is kept as a string and parsed with decimal.TryParse only when a
    /// calculation runs, so an unparsable value is found at that point and not when the property is
    /// set.
    /// </summary>
    public class RelatorioLinha
    {
        /// <summary>
        /// Service-brake maximum force per wheel for axles 1 to 4.
        /// CalcularResultadoFrenagemServicoEixo rounds each side to a whole number before comparing
        /// left with right, and skips an axle when either side is null or empty.
        /// </summary>
        public string FSForcaMaximaFrenagemEixoEsq1 { get; set; }
        public string FSForcaMaximaFrenagemEixoDir1 { get; set; }
        public string FSForcaMaximaFrenagemEixoEsq2 { get; set; }
        public string FSForcaMaximaFrenagemEixoDir2 { get; set; }
        public string FSForcaMaximaFrenagemEixoEsq3 { get; set; }
        public string FSForcaMaximaFrenagemEixoDir3 { get; set; }
        public string FSForcaMaximaFrenagemEixoEsq4 { get; set; }
        public string FSForcaMaximaFrenagemEixoDir4 { get; set; }
        public string FSForcaMaximaFrenagemUnidade { get; set; }

        /// <summary>
        /// Per-wheel weights are only copied to and from the entity; none of the calculations in
        /// this class read them.
        /// </summary>
        public string FSPesoRodaEixoEsq1 { get; set; }
        public string FSPesoRodaEixoDir1 { get; set; }
        public string FSPesoRodaEixoEsq2 { get; set; }
        public string FSPesoRodaEixoDir2 { get; set; }
        public string FSPesoRodaEixoEsq3 { get; set; }
        public string FSPesoRodaEixoDir3 { get; set; }
        public string FSPesoRodaEixoEsq4 { get; set; }
        public string FSPesoRodaEixoDir4 { get; set; }
        public string FSPesoRodaEixoUnidade { get; set; }

        /// <summary>
        /// Per-wheel efficiency values are only copied to and from the entity; the verdict methods
        /// do not read them.
        /// </summary>
        public string FSEficienciaRodaEixoEsq1 { get; set; }
        public string FSEficienciaRodaEixoDir1 { get; set; }
        public string FSEficienciaRodaEixoEsq2 { get; set; }
        public string FSEficienciaRodaEixoDir2 { get; set; }
        public string FSEficienciaRodaEixoEsq3 { get; set; }
        public string FSEficienciaRodaEixoDir3 { get; set; }
        public string FSEficienciaRodaEixoEsq4 { get; set; }
        public string FSEficienciaRodaEixoDir4 { get; set; }
        public string FSEficienciaRodaUnidade { get; set; }

        /// <summary>
        /// Written by CalcularResultadoFrenagemServico as the whole-number percentage gap between
        /// the stronger and weaker wheel of each axle. Axles that were not measured keep whatever
        /// value they held before.
        /// </summary>
        public string FSDesequilibrioFreioServicoEixo1 { get; set; }

        public string FSDesequilibrioFreioServicoEixo2 { get; set; }


        public string FSDesequilibrioFreioServicoEixo3 { get; set; }

        public string FSDesequilibrioFreioServicoEixo4 { get; set; }

        /// <summary>
        /// Display text only. The imbalance check compares against a literal 20, so editing this
        /// string does not change any verdict.
        /// </summary>
        public string FSDesequilibrioFreioServicoEixoLimite { get; set; }

        public string FSDesequilibrioFreioServicoEixoUnidade { get; set; }
        
        /// <summary>
        /// Axle weights feed both the per-axle efficiency divisor and the gross-weight sum. A
        /// weight that is null or empty while both forces on its axle are set makes the axle
        /// calculation throw.
        /// </summary>
        public string FSPesoEixo1 { get; set; }
        public string FSPesoEixo2 { get; set; }
        public string FSPesoEixo3 { get; set; }
        public string FSPesoEixo4 { get; set; }
        public string FSPesoEixoUnidade { get; set; }

        /// <summary>
        /// Receives each measured axle's efficiency rounded to a whole percent. This value does not
        /// take part in the returned verdict.
        /// </summary>
        public string FSEficienciaFrenagemEixo1 { get; set; }
        public string FSEficienciaFrenagemEixo2 { get; set; }
        public string FSEficienciaFrenagemEixo3 { get; set; }
        public string FSEficienciaFrenagemEixo4 { get; set; }
        public string FSEficienciaFrenagemEixoUnidade { get; set; }

        /// <summary>
        /// Written as the sum of the axle 1 and axle 2 forces only, and only when both axles were
        /// measured; axles 3 and 4 never add to it.
        /// </summary>
        public string FSForcaTotalFrenagem { get; set; }
        public string FSForcaTotalFrenagemUnidade { get; set; }

        /// <summary>
        /// Overwritten with the sum of the parsable axle weights whenever that sum is non-zero.
        /// CalcularResultadoFreioEstacionamento then divides by it.
        /// </summary>
        public string FSPesoBruto { get; set; }
        public string FSPesoBrutoUnidade { get; set; }

        /// <summary>
        /// Set only when axles 1 and 2 both have brake forces. When it is not recalculated it keeps
        /// its old text, such as a value loaded from the entity.
        /// </summary>
        public string FSEficienciaTotalFrenagem { get; set; }
        public string FSEficienciaTotalFrenagemLimite { get; set; }
        public string FSEficienciaTotalFrenagemUnidade { get; set; }




        /// <summary>
        /// Minimum dynamic weights are only carried between this object and the entity; no
        /// calculation here reads or writes them.
        /// </summary>
        public string SPesoDinamicoMinimoEixoEsq1 { get; set; }
        public string SPesoDinamicoMinimoEixoDir1 { get; set; }
        public string SPesoDinamicoMinimoEixoEsq2 { get; set; }
        public string SPesoDinamicoMinimoEixoDir2 { get; set; }
        public string SPesoDinamicoMinimoEixoEsq3 { get; set; }
        public string SPesoDinamicoMinimoEixoDir3 { get; set; }
        public string SPesoDinamicoMinimoEixoEsq4 { get; set; }
        public string SPesoDinamicoMinimoEixoDir4 { get; set; }
        public string SPesoDinamicoMinimoEixoUnidade { get; set; }

        /// <summary>
        /// Inputs to the suspension check, one pair per axle. Importar fills axles 1 and 2 from the
        /// weight-transfer indices for the front and rear wheels.
        /// </summary>
        public string SEficienciaEixoEsq1 { get; set; }
        public string SEficienciaEixoDir1 { get; set; }
        public string SEficienciaEixoEsq2 { get; set; }
        public string SEficienciaEixoDir2 { get; set; }
        public string SEficienciaEixoEsq3 { get; set; }
        public string SEficienciaEixoDir3 { get; set; }
        public string SEficienciaEixoEsq4 { get; set; }
        public string SEficienciaEixoDir4 { get; set; }
        public string SEficienciaEixoLimite { get; set; }
        public string SEficienciaEixoUnidade { get; set; }


        /// <summary>
        /// Written by CalcularResultadoSuspensao as the rounded percentage imbalance for each axle
        /// that has both sides present.
        /// </summary>
        public string SDesequilibrioEixo1 { get; set; }
        public string SDesequilibrioEixo2 { get; set; }


        public string SDesequilibrioEixo3 { get; set; }
        public string SDesequilibrioEixo4 { get; set; }

        /// <summary>
        /// Display text; the suspension imbalance check uses a literal 15 in its calculation.
        /// </summary>
        public string SDesequilibrioEixoLimite { get; set; }
        public string SDesequilibrioEixoUnidade { get; set; }



        /// <summary>
        /// Parking-brake forces per wheel. Only the axle 2 pair is read, by
        /// CalcularResultadoFreioEstacionamento, and Importar fills only that pair.
        /// </summary>
        public string FEForcaMaximaFrenagemEixoEsq1 { get; set; }
        public string FEForcaMaximaFrenagemEixoDir1 { get; set; }
        public string FEForcaMaximaFrenagemEixoEsq2 { get; set; }
        public string FEForcaMaximaFrenagemEixoDir2 { get; set; }
        public string FEForcaMaximaFrenagemEixoEsq3 { get; set; }
        public string FEForcaMaximaFrenagemEixoDir3 { get; set; }
        public string FEForcaMaximaFrenagemEixoEsq4 { get; set; }
        public string FEForcaMaximaFrenagemEixoDir4 { get; set; }
        public string FEForcaMaximaFrenagemUnidade { get; set; }


        /// <summary>
        /// Written by CalcularResultadoFreioEstacionamento when its inputs parse. The limit text
        /// beside it is for display; the check uses a literal 18.
        /// </summary>
        public string FEEficienciaTotalFrenagem { get; set; }
        public string FEEficienciaTotalFrenagemLimite { get; set; }
        public string FEEficienciaTotalFrenagemUnidade { get; set; }




        /// <summary>
        /// Misalignment reading per axle. A negative value is judged by its magnitude, and an empty
        /// value leaves that axle out of the verdict.
        /// </summary>
        public string AlinhamentoEixo1 { get; set; }
        public string AlinhamentoEixo2 { get; set; }
        public string AlinhamentoEixo3 { get; set; }
        public string AlinhamentoEixo4 { get; set; }

        public string AlinhamentoEixoLimite { get; set; }
        public string AlinhamentoEixoUnidade { get; set; }


        public string TituloRelatorio { get; set; }
        public string OrdemServico { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataInspecao { get; set; }
        /// <summary>
        /// Set by Importar to the combined outcome of the four checks. Running a Calcular method on
        /// its own does not change it.
        /// </summary>
        public bool Resultado { get; set; }
        public string Placa { get; set; }
        public string Chassi { get; set; }
        public string NotaFiscal { get; set; }
        public string MarcaModelo { get; set; }
        public string Categoria { get; set; }
        public string Quilometragem { get; set; }
        /// <summary>
        /// Users are held as objects but stored on the entity as numeric codes, which are resolved
        /// back through the user listing methods when the report is loaded.
        /// </summary>
        public Usuario Inspetor { get; set; }
        public Usuario ResponsavelTecnico { get; set; }
        /// <summary>
        /// Key of the stored row. It stays 0 on a new object until Gravar copies the entity's key
        /// back.
        /// </summary>
        public int Codigo { get; set; }
        /// <summary>
        /// Filled from Parametro.Instancia only by the parameterless constructor. Reports loaded
        /// from storage keep their own stored values, with null replaced by an empty string.
        /// </summary>
        public string CodigoEquipamento { get; set; }
        public string VersaoSoftware { get; set; }

        /// <summary>
        /// Prepares a blank report with the current time as both inspection and emission date, the
        /// unit labels and limit texts for every section, and the equipment code and software
        /// version taken from the global parameters.
        /// </summary>
        public RelatorioLinha()
        {
            TituloRelatorio = "RELATÓRIO DE INSPEÇÃO"; 
            DataInspecao = DateTime.Now;
            DataEmissao = DateTime.Now;
            FSForcaMaximaFrenagemUnidade = "kgf";
            FSPesoRodaEixoUnidade = "kgf";
            FSEficienciaRodaUnidade = "%";
            FSDesequilibrioFreioServicoEixoUnidade = "%";
            FSPesoEixoUnidade = "kgf";
            FSEficienciaFrenagemEixoUnidade = "%";
            FSForcaTotalFrenagemUnidade = "kgf";
            FSPesoBrutoUnidade = "kgf";
            FSEficienciaTotalFrenagemUnidade = "%";

            FEForcaMaximaFrenagemUnidade = "kgf";
            FEEficienciaTotalFrenagemUnidade = "%";

            AlinhamentoEixoUnidade = "mm/m";

            SPesoDinamicoMinimoEixoUnidade = "kgf";
            SEficienciaEixoUnidade = "%";
            SDesequilibrioEixoUnidade = "%";

            FSDesequilibrioFreioServicoEixoLimite = "<= 20%";
            FSEficienciaTotalFrenagemLimite = ">= 55%";
            FEEficienciaTotalFrenagemLimite = ">= 18%";
            AlinhamentoEixoLimite = "<= 7mm/m";
            SEficienciaEixoLimite = ">= 15%";
            SDesequilibrioEixoLimite = "<= 15%";
            CodigoEquipamento = Parametro.Instancia.CodigoEquipamentoLinhaMecanizada;
            VersaoSoftware = Parametro.Instancia.VersaoSoftwareLinhaMecanizada;
        }

        /// <summary>
        /// Builds the business object from a stored row by copying every field. When a user code
        /// matches nobody in the relevant listing, FirstOrDefault leaves Inspetor or
        /// ResponsavelTecnico as null.
        /// </summary>
        public RelatorioLinha(Persistencia.RelatorioLinha e)
        {
            FSForcaMaximaFrenagemEixoEsq1 = e.FSForcaMaximaFrenagemEixoEsq1;
            FSForcaMaximaFrenagemEixoDir1 = e.FSForcaMaximaFrenagemEixoDir1;
            FSForcaMaximaFrenagemEixoEsq2 = e.FSForcaMaximaFrenagemEixoEsq2;
            FSForcaMaximaFrenagemEixoDir2 = e.FSForcaMaximaFrenagemEixoDir2;
            FSForcaMaximaFrenagemEixoEsq3 = e.FSForcaMaximaFrenagemEixoEsq3;
            FSForcaMaximaFrenagemEixoDir3 = e.FSForcaMaximaFrenagemEixoDir3;
            FSForcaMaximaFrenagemEixoEsq4 = e.FSForcaMaximaFrenagemEixoEsq4;
            FSForcaMaximaFrenagemEixoDir4 = e.FSForcaMaximaFrenagemEixoDir4;
            FSForcaMaximaFrenagemUnidade = e.FSForcaMaximaFrenagemUnidade;

            FSPesoRodaEixoEsq1 = e.FSPesoRodaEixoEsq1;
            FSPesoRodaEixoDir1 = e.FSPesoRodaEixoDir1;
            FSPesoRodaEixoEsq2 = e.FSPesoRodaEixoEsq2;
            FSPesoRodaEixoDir2 = e.FSPesoRodaEixoDir2;
            FSPesoRodaEixoEsq3 = e.FSPesoRodaEixoEsq3;
            FSPesoRodaEixoDir3 = e.FSPesoRodaEixoDir3;
            FSPesoRodaEixoEsq4 = e.FSPesoRodaEixoEsq4;
            FSPesoRodaEixoDir4 = e.FSPesoRodaEixoDir4;
            FSPesoRodaEixoUnidade = e.FSPesoRodaEixoUnidade;

            FSEficienciaRodaEixoEsq1 = e.FSEficienciaRodaEixoEsq1;
            FSEficienciaRodaEixoDir1 = e.FSEficienciaRodaEixoDir1;
            FSEficienciaRodaEixoEsq2 = e.FSEficienciaRodaEixoEsq2;
            FSEficienciaRodaEixoDir2 = e.FSEficienciaRodaEixoDir2;
            FSEficienciaRodaEixoEsq3 = e.FSEficienciaRodaEixoEsq3;
            FSEficienciaRodaEixoDir3 = e.FSEficienciaRodaEixoDir3;
            FSEficienciaRodaEixoEsq4 = e.FSEficienciaRodaEixoEsq4;
            FSEficienciaRodaEixoDir4 = e.FSEficienciaRodaEixoDir4;
            FSEficienciaRodaUnidade = e.FSEficienciaRodaUnidade;

            FSDesequilibrioFreioServicoEixo1 = e.FSDesequilibrioFreioServicoEixo1;
            FSDesequilibrioFreioServicoEixo2 = e.FSDesequilibrioFreioServicoEixo2;
            FSDesequilibrioFreioServicoEixo3 = e.FSDesequilibrioFreioServicoEixo3;
            FSDesequilibrioFreioServicoEixo4 = e.FSDesequilibrioFreioServicoEixo4;
            FSDesequilibrioFreioServicoEixoLimite = e.FSDesequilibrioFreioServicoEixoLimite;
            FSDesequilibrioFreioServicoEixoUnidade = e.FSDesequilibrioFreioServicoEixoUnidade;

            FSPesoEixo1 = e.FSPesoEixo1;
            FSPesoEixo2 = e.FSPesoEixo2;
            FSPesoEixo3 = e.FSPesoEixo3;
            FSPesoEixo4 = e.FSPesoEixo4;
            FSPesoEixoUnidade = e.FSPesoEixoUnidade;

            FSEficienciaFrenagemEixo1 = e.FSEficienciaFrenagemEixo1;
            FSEficienciaFrenagemEixo2 = e.FSEficienciaFrenagemEixo2;
            FSEficienciaFrenagemEixo3 = e.FSEficienciaFrenagemEixo3;
            FSEficienciaFrenagemEixo4 = e.FSEficienciaFrenagemEixo4;
            FSEficienciaFrenagemEixoUnidade = e.FSEficienciaFrenagemEixoUnidade;

            FSForcaTotalFrenagem = e.FSForcaTotalFrenagem;
            FSForcaTotalFrenagemUnidade = e.FSForcaTotalFrenagemUnidade;

            FSPesoBruto = e.FSPesoBruto;
            FSPesoBrutoUnidade = e.FSPesoBrutoUnidade;

            FSEficienciaTotalFrenagem = e.FSEficienciaTotalFrenagem;
            FSEficienciaTotalFrenagemLimite= e.FSEficienciaTotalFrenagemLimite;
            FSEficienciaTotalFrenagemUnidade = e.FSEficienciaTotalFrenagemUnidade;



            SPesoDinamicoMinimoEixoEsq1 = e.SPesoDinamicoMinimoEixoEsq1;
            SPesoDinamicoMinimoEixoDir1 = e.SPesoDinamicoMinimoEixoDir1;
            SPesoDinamicoMinimoEixoEsq2 = e.SPesoDinamicoMinimoEixoEsq2;
            SPesoDinamicoMinimoEixoDir2 = e.SPesoDinamicoMinimoEixoDir2;
            SPesoDinamicoMinimoEixoEsq3 = e.SPesoDinamicoMinimoEixoEsq3;
            SPesoDinamicoMinimoEixoDir3 = e.SPesoDinamicoMinimoEixoDir3;
            SPesoDinamicoMinimoEixoEsq4 = e.SPesoDinamicoMinimoEixoEsq4;
            SPesoDinamicoMinimoEixoDir4 = e.SPesoDinamicoMinimoEixoDir4;
            SPesoDinamicoMinimoEixoUnidade = e.SPesoDinamicoMinimoEixoUnidade;

            SEficienciaEixoEsq1 = e.SEficienciaEixoEsq1;
            SEficienciaEixoDir1 = e.SEficienciaEixoDir1;
            SEficienciaEixoEsq2 = e.SEficienciaEixoEsq2;
            SEficienciaEixoDir2 = e.SEficienciaEixoDir2;
            SEficienciaEixoEsq3 = e.SEficienciaEixoEsq3;
            SEficienciaEixoDir3 = e.SEficienciaEixoDir3;
            SEficienciaEixoEsq4 = e.SEficienciaEixoEsq4;
            SEficienciaEixoDir4 = e.SEficienciaEixoDir4;
            SEficienciaEixoUnidade = e.SEficienciaEixoUnidade;
            SEficienciaEixoLimite = e.SEficienciaEixoLimite;

            SDesequilibrioEixo1 = e.SDesequilibrioEixo1;
            SDesequilibrioEixo2 = e.SDesequilibrioEixo2;
            SDesequilibrioEixo3 = e.SDesequilibrioEixo3;
            SDesequilibrioEixo4 = e.SDesequilibrioEixo4;
            SDesequilibrioEixoUnidade = e.SDesequilibrioEixoUnidade;
            SDesequilibrioEixoLimite = e.SDesequilibrioEixoLimite;

            FEForcaMaximaFrenagemEixoEsq1 = e.FEForcaMaximaFrenagemEixoEsq1;
            FEForcaMaximaFrenagemEixoDir1 = e.FEForcaMaximaFrenagemEixoDir1;
            FEForcaMaximaFrenagemEixoEsq2 = e.FEForcaMaximaFrenagemEixoEsq2;
            FEForcaMaximaFrenagemEixoDir2 = e.FEForcaMaximaFrenagemEixoDir2;
            FEForcaMaximaFrenagemEixoEsq3 = e.FEForcaMaximaFrenagemEixoEsq3;
            FEForcaMaximaFrenagemEixoDir3 = e.FEForcaMaximaFrenagemEixoDir3;
            FEForcaMaximaFrenagemEixoEsq4 = e.FEForcaMaximaFrenagemEixoEsq4;
            FEForcaMaximaFrenagemEixoDir4 = e.FEForcaMaximaFrenagemEixoDir4;
            FEForcaMaximaFrenagemUnidade = e.FEForcaMaximaFrenagemUnidade;

            FEEficienciaTotalFrenagem = e.FEEficienciaTotalFrenagem;
            FEEficienciaTotalFrenagemLimite = e.FEEficienciaTotalFrenagemLimite;
            FEEficienciaTotalFrenagemUnidade = e.FEEficienciaTotalFrenagemUnidade;

            AlinhamentoEixo1 = e.AlinhamentoEixo1;
            AlinhamentoEixo2 = e.AlinhamentoEixo2;
            AlinhamentoEixo3 = e.AlinhamentoEixo3;
            AlinhamentoEixo4 = e.AlinhamentoEixo4;
            AlinhamentoEixoLimite = e.AlinhamentoEixoLimite;
            AlinhamentoEixoUnidade = e.AlinhamentoEixoUnidade;

            TituloRelatorio = e.TituloRelatorio;
            OrdemServico = e.OrdemServico;
            DataEmissao = e.DataEmissao;
            DataInspecao = e.DataInspecao;
            Resultado = e.Resultado;
            Placa = e.Placa;
            Chassi = e.Chassi;
            NotaFiscal = e.NotaFiscal;
            MarcaModelo = e.MarcaModelo;
            Categoria = e.Categoria;
            Quilometragem = e.Quilometragem;
            // Each call fetches the full user listing and then filters it in memory, so
            // constructing many reports, as Listar does, repeats these two lookups once per row.
            Inspetor = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(x => x.Codigo == e.CodUsuarioPortalInspetor);
            ResponsavelTecnico = Usuario.ListarUsuarioPortalRT().FirstOrDefault(x => x.Codigo == e.CodUsuarioPortalResponsavelTecnico);
            Codigo = e.CodRelatorioLinha;
            CodigoEquipamento = e.CodigoEquipamento != null ? e.CodigoEquipamento : string.Empty;
            VersaoSoftware = e.VersaoSoftware != null ? e.VersaoSoftware : string.Empty;
        }

        /// <summary>
        /// Copies the object's values onto the entity that Gravar then submits. Codigo is not
        /// written here, because Gravar locates or creates the row by that key itself.
        /// </summary>
        private void MapearPersistencia(Persistencia.RelatorioLinha s)
        {
            s.FSForcaMaximaFrenagemEixoEsq1 = FSForcaMaximaFrenagemEixoEsq1;
            s.FSForcaMaximaFrenagemEixoDir1 = FSForcaMaximaFrenagemEixoDir1;
            s.FSForcaMaximaFrenagemEixoEsq2 = FSForcaMaximaFrenagemEixoEsq2;
            s.FSForcaMaximaFrenagemEixoDir2 = FSForcaMaximaFrenagemEixoDir2;
            s.FSForcaMaximaFrenagemEixoEsq3 = FSForcaMaximaFrenagemEixoEsq3;
            s.FSForcaMaximaFrenagemEixoDir3 = FSForcaMaximaFrenagemEixoDir3;
            s.FSForcaMaximaFrenagemEixoEsq4 = FSForcaMaximaFrenagemEixoEsq4;
            s.FSForcaMaximaFrenagemEixoDir4 = FSForcaMaximaFrenagemEixoDir4;
            s.FSForcaMaximaFrenagemUnidade = FSForcaMaximaFrenagemUnidade;

            s.FSPesoRodaEixoEsq1 = FSPesoRodaEixoEsq1;
            s.FSPesoRodaEixoDir1 = FSPesoRodaEixoDir1;
            s.FSPesoRodaEixoEsq2 = FSPesoRodaEixoEsq2;
            s.FSPesoRodaEixoDir2 = FSPesoRodaEixoDir2;
            s.FSPesoRodaEixoEsq3 = FSPesoRodaEixoEsq3;
            s.FSPesoRodaEixoDir3 = FSPesoRodaEixoDir3;
            s.FSPesoRodaEixoEsq4 = FSPesoRodaEixoEsq4;
            s.FSPesoRodaEixoDir4 = FSPesoRodaEixoDir4;
            s.FSPesoRodaEixoUnidade = FSPesoRodaEixoUnidade;

            s.FSEficienciaRodaEixoEsq1 = FSEficienciaRodaEixoEsq1;
            s.FSEficienciaRodaEixoDir1 = FSEficienciaRodaEixoDir1;
            s.FSEficienciaRodaEixoEsq2 = FSEficienciaRodaEixoEsq2;
            s.FSEficienciaRodaEixoDir2 = FSEficienciaRodaEixoDir2;
            s.FSEficienciaRodaEixoEsq3 = FSEficienciaRodaEixoEsq3;
            s.FSEficienciaRodaEixoDir3 = FSEficienciaRodaEixoDir3;
            s.FSEficienciaRodaEixoEsq4 = FSEficienciaRodaEixoEsq4;
            s.FSEficienciaRodaEixoDir4 = FSEficienciaRodaEixoDir4;
            s.FSEficienciaRodaUnidade = FSEficienciaRodaUnidade;

            s.FSDesequilibrioFreioServicoEixo1 = FSDesequilibrioFreioServicoEixo1;
            s.FSDesequilibrioFreioServicoEixo2 = FSDesequilibrioFreioServicoEixo2;
            s.FSDesequilibrioFreioServicoEixo3 = FSDesequilibrioFreioServicoEixo3;
            s.FSDesequilibrioFreioServicoEixo4 = FSDesequilibrioFreioServicoEixo4;
            s.FSDesequilibrioFreioServicoEixoLimite = FSDesequilibrioFreioServicoEixoLimite;
            s.FSDesequilibrioFreioServicoEixoUnidade = FSDesequilibrioFreioServicoEixoUnidade;

            s.FSPesoEixo1 = FSPesoEixo1;
            s.FSPesoEixo2 = FSPesoEixo2;
            s.FSPesoEixo3 = FSPesoEixo3;
            s.FSPesoEixo4 = FSPesoEixo4;
            s.FSPesoEixoUnidade = FSPesoEixoUnidade;

            s.FSEficienciaFrenagemEixo1 = FSEficienciaFrenagemEixo1;
            s.FSEficienciaFrenagemEixo2 = FSEficienciaFrenagemEixo2;
            s.FSEficienciaFrenagemEixo3 = FSEficienciaFrenagemEixo3;
            s.FSEficienciaFrenagemEixo4 = FSEficienciaFrenagemEixo4;
            s.FSEficienciaFrenagemEixoUnidade = FSEficienciaFrenagemEixoUnidade;

            s.FSForcaTotalFrenagem = FSForcaTotalFrenagem;
            s.FSForcaTotalFrenagemUnidade = FSForcaTotalFrenagemUnidade;

            s.FSPesoBruto = FSPesoBruto;
            s.FSPesoBrutoUnidade = FSPesoBrutoUnidade;

            s.FSEficienciaTotalFrenagem = FSEficienciaTotalFrenagem;
            s.FSEficienciaTotalFrenagemLimite= FSEficienciaTotalFrenagemLimite;
            s.FSEficienciaTotalFrenagemUnidade = FSEficienciaTotalFrenagemUnidade;


            s.SPesoDinamicoMinimoEixoEsq1 = SPesoDinamicoMinimoEixoEsq1;
            s.SPesoDinamicoMinimoEixoDir1 = SPesoDinamicoMinimoEixoDir1;
            s.SPesoDinamicoMinimoEixoEsq2 = SPesoDinamicoMinimoEixoEsq2;
            s.SPesoDinamicoMinimoEixoDir2 = SPesoDinamicoMinimoEixoDir2;
            s.SPesoDinamicoMinimoEixoEsq3 = SPesoDinamicoMinimoEixoEsq3;
            s.SPesoDinamicoMinimoEixoDir3 = SPesoDinamicoMinimoEixoDir3;
            s.SPesoDinamicoMinimoEixoEsq4 = SPesoDinamicoMinimoEixoEsq4;
            s.SPesoDinamicoMinimoEixoDir4 = SPesoDinamicoMinimoEixoDir4;
            s.SPesoDinamicoMinimoEixoUnidade = SPesoDinamicoMinimoEixoUnidade;

            s.SEficienciaEixoEsq1 = SEficienciaEixoEsq1;
            s.SEficienciaEixoDir1 = SEficienciaEixoDir1;
            s.SEficienciaEixoEsq2 = SEficienciaEixoEsq2;
            s.SEficienciaEixoDir2 = SEficienciaEixoDir2;
            s.SEficienciaEixoEsq3 = SEficienciaEixoEsq3;
            s.SEficienciaEixoDir3 = SEficienciaEixoDir3;
            s.SEficienciaEixoEsq4 = SEficienciaEixoEsq4;
            s.SEficienciaEixoDir4 = SEficienciaEixoDir4;
            s.SEficienciaEixoUnidade = SEficienciaEixoUnidade;
            s.SEficienciaEixoLimite = SEficienciaEixoLimite;


            s.SDesequilibrioEixo1 = SDesequilibrioEixo1;
            s.SDesequilibrioEixo2 = SDesequilibrioEixo2;
            s.SDesequilibrioEixo3 = SDesequilibrioEixo3;
            s.SDesequilibrioEixo4 = SDesequilibrioEixo4;
            s.SDesequilibrioEixoUnidade = SDesequilibrioEixoUnidade;
            s.SDesequilibrioEixoLimite = SDesequilibrioEixoLimite;



            s.FEForcaMaximaFrenagemEixoEsq1 = FEForcaMaximaFrenagemEixoEsq1;
            s.FEForcaMaximaFrenagemEixoDir1 = FEForcaMaximaFrenagemEixoDir1;
            s.FEForcaMaximaFrenagemEixoEsq2 = FEForcaMaximaFrenagemEixoEsq2;
            s.FEForcaMaximaFrenagemEixoDir2 = FEForcaMaximaFrenagemEixoDir2;
            s.FEForcaMaximaFrenagemEixoEsq3 = FEForcaMaximaFrenagemEixoEsq3;
            s.FEForcaMaximaFrenagemEixoDir3 = FEForcaMaximaFrenagemEixoDir3;
            s.FEForcaMaximaFrenagemEixoEsq4 = FEForcaMaximaFrenagemEixoEsq4;
            s.FEForcaMaximaFrenagemEixoDir4 = FEForcaMaximaFrenagemEixoDir4;
            s.FEForcaMaximaFrenagemUnidade = FEForcaMaximaFrenagemUnidade;

            s.FEEficienciaTotalFrenagem = FEEficienciaTotalFrenagem;
            s.FEEficienciaTotalFrenagemLimite = FEEficienciaTotalFrenagemLimite;
            s.FEEficienciaTotalFrenagemUnidade = FEEficienciaTotalFrenagemUnidade;
            
            s.AlinhamentoEixo1 = AlinhamentoEixo1;
            s.AlinhamentoEixo2 = AlinhamentoEixo2;
            s.AlinhamentoEixo3 = AlinhamentoEixo3;
            s.AlinhamentoEixo4 = AlinhamentoEixo4;
            s.AlinhamentoEixoLimite = AlinhamentoEixoLimite;
            s.AlinhamentoEixoUnidade = AlinhamentoEixoUnidade;

            s.TituloRelatorio = TituloRelatorio;
            s.OrdemServico = OrdemServico;
            s.DataEmissao = DataEmissao;
            s.DataInspecao = DataInspecao;
            s.Resultado = Resultado;
            s.Placa = Placa;
            s.Chassi = Chassi;
            s.NotaFiscal = NotaFiscal;
            s.MarcaModelo = MarcaModelo;
            s.Categoria = Categoria;
            s.Quilometragem = Quilometragem;
            // A null user leaves the entity's existing code untouched, so an update keeps the
            // previously stored inspector or technician in that case.
            if (Inspetor != null) s.CodUsuarioPortalInspetor = Inspetor.Codigo;
            if (ResponsavelTecnico != null) s.CodUsuarioPortalResponsavelTecnico = ResponsavelTecnico.Codigo;
            s.CodigoEquipamento = CodigoEquipamento;
            s.VersaoSoftware = VersaoSoftware;
        }

        /// <summary>
        /// Passes only if at least one axle has a reading and no present axle fails. An empty value
        /// is counted as a pass, not as a failure.
        /// </summary>
        public bool CalcularResultadoAlinhamento()
        {
            var r1 = CalcularResultadoAlinhamentoEixo(AlinhamentoEixo1);
            var r2 = CalcularResultadoAlinhamentoEixo(AlinhamentoEixo2);
            var r3 = CalcularResultadoAlinhamentoEixo(AlinhamentoEixo3);
            var r4 = CalcularResultadoAlinhamentoEixo(AlinhamentoEixo4);

            // With no readings at all the result is false. Without this line the null-coalescing
            // chain below would return true for an empty report.
            if (!r1.HasValue && !r2.HasValue && !r3.HasValue && !r4.HasValue) return false;
            return (r1 ?? true) && (r2 ?? true) && (r3 ?? true) && (r4 ?? true);
        }

        /// <summary>
        /// Returns null for a missing reading, true or false for a parsed one, and throws
        /// NegocioException for text that does not parse.
        /// </summary>
        private bool? CalcularResultadoAlinhamentoEixo(string alinhamentoEixo)
        {
            if (!string.IsNullOrEmpty(alinhamentoEixo))
            {
                decimal alinhamento = 0;
                if (decimal.TryParse(alinhamentoEixo, out alinhamento))
                {
                    // Decimal Math.Round uses round-half-to-even, so 7.5 becomes 8 and fails, 6.5
                    // becomes 6 and passes, and -7.4 becomes -7, whose absolute value of 7 passes.
                    return Math.Abs(Math.Round(alinhamento)) <= 7;
                }
                else
                {
                    throw new NegocioException(alinhamentoEixo + " não é um valor numérico de alinhamento!");
                }
            }
            return null;
        }

        /// <summary>
        /// Evaluates up to four axle pairs and writes each present axle's imbalance into
        /// SDesequilibrioEixoN. It returns true only when every axle with data reports a passing
        /// Resultado.
        /// </summary>
        public bool CalcularResultadoSuspensao()
        {
            ResultadoSuspensaoEixo r1 = CalcularResultadoSuspensaoEixo(SEficienciaEixoEsq1, SEficienciaEixoDir1);
            ResultadoSuspensaoEixo r2 = CalcularResultadoSuspensaoEixo(SEficienciaEixoEsq2, SEficienciaEixoDir2);
            ResultadoSuspensaoEixo r3 = CalcularResultadoSuspensaoEixo(SEficienciaEixoEsq3, SEficienciaEixoDir3);
            ResultadoSuspensaoEixo r4 = CalcularResultadoSuspensaoEixo(SEficienciaEixoEsq4, SEficienciaEixoDir4);

            // Returning here before any assignment leaves all the SDesequilibrio fields untouched
            // when no suspension data exists, and the report then fails.
            if (r1 == null && r2 == null && r3 == null && r4 == null) return false;

            if (r1 != null) SDesequilibrioEixo1 = r1.Desequilibrio.ToString();
            if (r2 != null) SDesequilibrioEixo2 = r2.Desequilibrio.ToString();
            if (r3 != null) SDesequilibrioEixo3 = r3.Desequilibrio.ToString();
            if (r4 != null) SDesequilibrioEixo4 = r4.Desequilibrio.ToString();
            return (r1 == null || r1.Resultado) && (r2 == null || r2.Resultado) && (r3 == null || r3.Resultado) && (r4 == null || r4.Resultado);
        }

        /// <summary>
        /// Computes the service-brake verdict. It needs every measured axle's left/right imbalance
        /// within 20% and, in addition, a total efficiency of at least 55% for axles 1 and 2
        /// combined. Along the way it fills in gross weight, the per-axle imbalance and efficiency,
        /// and the total force and efficiency.
        /// </summary>
        public bool CalcularResultadoFrenagemServico()
        {
            // Weights are parsed as decimals, as the per-axle calculation reads them, so a text
            // like "812,5" is included in the total.
            var pesoTotal = 0m;
            // Weights that do not parse are simply left out of the sum. Only the per-axle
            // calculation further down throws for them.
            decimal peso1;
            if (decimal.TryParse(FSPesoEixo1, out peso1))
            {
                pesoTotal += peso1;
            }
            decimal peso2;
            if (decimal.TryParse(FSPesoEixo2, out peso2))
            {
                pesoTotal += peso2;
            }
            decimal peso3;
            if (decimal.TryParse(FSPesoEixo3, out peso3))
            {
                pesoTotal += peso3;
            }
            decimal peso4;
            if (decimal.TryParse(FSPesoEixo4, out peso4))
            {
                pesoTotal += peso4;
            }
            // A sum of 0 leaves FSPesoBruto with its previous text, so a stale gross weight can
            // remain when no axle weight parses.
            if (pesoTotal != 0) FSPesoBruto = pesoTotal.ToString();

            // These calls can throw NegocioException before any property below is written, which
            // leaves the report with the new gross weight but the old derived values.
            var r1 = CalcularResultadoFrenagemServicoEixo(FSForcaMaximaFrenagemEixoEsq1, FSForcaMaximaFrenagemEixoDir1, FSPesoEixo1);
            var r2 = CalcularResultadoFrenagemServicoEixo(FSForcaMaximaFrenagemEixoEsq2, FSForcaMaximaFrenagemEixoDir2, FSPesoEixo2);
            var r3 = CalcularResultadoFrenagemServicoEixo(FSForcaMaximaFrenagemEixoEsq3, FSForcaMaximaFrenagemEixoDir3, FSPesoEixo3);
            var r4 = CalcularResultadoFrenagemServicoEixo(FSForcaMaximaFrenagemEixoEsq4, FSForcaMaximaFrenagemEixoDir4, FSPesoEixo4);

            // With no axle measured the method reports failure without touching any derived field.
            if (r1 == null && r2 == null && r3 == null && r4 == null) return false;

            if (r1 != null)
            {
                FSDesequilibrioFreioServicoEixo1 = r1.Desequilibrio.ToString();
                FSEficienciaFrenagemEixo1 = r1.EficienciaArred.ToString();
            }

            if (r2 != null)
            {
                FSDesequilibrioFreioServicoEixo2 = r2.Desequilibrio.ToString();
                FSEficienciaFrenagemEixo2 = r2.EficienciaArred.ToString();
            }
            
            // Stays null unless both front axles were measured. The final expression treats null
            // as a failure, so a vehicle missing axle 1 or 2 data fails even when the imbalances
            // pass.
            bool? r5 = null;

            if (r1 != null && r2 != null)
            {
                // The divisor is the weight of all parsable axles, including 3 and 4, while the
                // numerator has only axles 1 and 2. For example, forces of 780 and 490 over
                // weights of 900 and 700 give 1270 / 1600 * 100 = 79.375, which rounds to 79 and
                // passes. A total weight of 0 makes the decimal division throw
                // DivideByZeroException.
                var eficiencia = Math.Round((r1.Forca + r2.Forca) / pesoTotal * 100);
                FSEficienciaTotalFrenagem = eficiencia.ToString();
                r5 = eficiencia >= 55;
                FSForcaTotalFrenagem = (r1.Forca + r2.Forca).ToString();
            }

            
            if (r3 != null)
            {
                FSDesequilibrioFreioServicoEixo3 = r3.Desequilibrio.ToString();
                FSEficienciaFrenagemEixo3 = r3.EficienciaArred.ToString();
            }

            if (r4 != null)
            {
                FSDesequilibrioFreioServicoEixo4 = r4.Desequilibrio.ToString();
                FSEficienciaFrenagemEixo4 = r4.EficienciaArred.ToString();
            }

            // Only the imbalance flags and r5 decide the result. The per-axle efficiencies are
            // written for display but are not checked here.
            return (r1 == null || r1.ResultadoDesequilibrio) && (r2 == null || r2.ResultadoDesequilibrio) && (r3 == null || r3.ResultadoDesequilibrio) && (r4 == null || r4.ResultadoDesequilibrio) && (r5 ?? false);
        }

        /// <summary>
        /// Returns null unless both sides are present, and throws NegocioException when either side
        /// does not parse. Both values are rounded before being compared.
        /// </summary>
        private ResultadoSuspensaoEixo CalcularResultadoSuspensaoEixo(string esquerda, string direita)
        {
            if (!string.IsNullOrEmpty(esquerda) && !string.IsNullOrEmpty(direita))
            {
                decimal vlrEsquerda = 0, vlrDireita =0;
                if (decimal.TryParse(esquerda, out vlrEsquerda) && decimal.TryParse(direita, out vlrDireita))
                {
                    vlrEsquerda = Math.Round(vlrEsquerda);
                    vlrDireita = Math.Round(vlrDireita);
                    var maiorValor = vlrEsquerda >= vlrDireita ? vlrEsquerda : vlrDireita;
                    var menorValor = vlrEsquerda < vlrDireita ? vlrEsquerda : vlrDireita;
                    // The gap is taken relative to the larger side and rounded. For example, 48.6
                    // and 40.2 round to 49 and 40, giving (49 - 40) / 49 * 100 = 18.37, which
                    // rounds to 18 and exceeds the 15 limit. When the larger side is 0 the
                    // division is skipped and the imbalance is 0.
                    var difMaiorValor = maiorValor != 0 ? Math.Round((maiorValor - menorValor) / maiorValor * 100) : 0;
                    ResultadoSuspensaoEixo resultado = new ResultadoSuspensaoEixo();
                    // Each side must reach 15 on its own; one strong side cannot make up for a
                    // weak one.
                    resultado.ResultadoEficiencia = vlrEsquerda >= 15 && vlrDireita >= 15;
                    resultado.Desequilibrio = difMaiorValor;
                    // Two zero readings produce an imbalance of 0 but are still marked as failing,
                    // because the larger value must be non-zero.
                    resultado.ResultadoDesequilibrio = maiorValor != 0 && difMaiorValor <= 15;
                    return resultado;
                }
                else
                {
                    var msgErro = String.Format("{0} {1} não são valores numérico de eficiência!", esquerda, direita);
                    throw new NegocioException(msgErro);
                }
            }
            return null;
        }

        /// <summary>
        /// Same shape as the suspension calculation, but it also needs the axle weight. A missing
        /// or unparsable weight throws NegocioException together with the forces, since
        /// decimal.TryParse returns false for null or empty text.
        /// </summary>
        private ResultadoFrenagemEixo CalcularResultadoFrenagemServicoEixo(string esquerda, string direita, string peso)
        {
            if (!string.IsNullOrEmpty(esquerda) && !string.IsNullOrEmpty(direita))
            {
                decimal vlrEsquerda = 0, vlrDireita = 0,vlrPeso = 0;
                if (decimal.TryParse(esquerda, out vlrEsquerda) && decimal.TryParse(direita, out vlrDireita) && decimal.TryParse(peso, out vlrPeso))
                {
                    vlrEsquerda = Math.Round(vlrEsquerda);
                    vlrDireita = Math.Round(vlrDireita);
                    var maiorValor = vlrEsquerda >= vlrDireita ? vlrEsquerda : vlrDireita;
                    var menorValor = vlrEsquerda < vlrDireita ? vlrEsquerda : vlrDireita;
                    var difMaiorValor = maiorValor != 0 ? Math.Round((maiorValor - menorValor) / maiorValor * 100) : 0;
                    ResultadoFrenagemEixo resultado = new ResultadoFrenagemEixo();
                    resultado.Desequilibrio = difMaiorValor;
                    // Allows up to 20% imbalance. For example, 400 and 380 give 20 / 400 * 100 =
                    // 5, which passes.
                    resultado.ResultadoDesequilibrio = maiorValor != 0 && difMaiorValor <= 20;
                    // Uses the rounded forces over the unrounded weight. For example, 780 / 900 *
                    // 100 = 86.67, stored unrounded in Eficiencia and as 87 in EficienciaArred. A
                    // weight of 0 makes this decimal division throw DivideByZeroException.
                    resultado.Eficiencia = (maiorValor + menorValor) / vlrPeso * 100;
                    resultado.EficienciaArred = Math.Round(resultado.Eficiencia);
                    resultado.Forca = Math.Round(vlrEsquerda + vlrDireita);
                    return resultado;
                }
                else
                {
                    var msgErro = String.Format("{0} {1} {2} não são valores numérico de frenagem e peso!", esquerda, direita,peso);
                    throw new NegocioException(msgErro);
                }
            }
            return null;
        }

        /// <summary>
        /// Depends on FSPesoBruto, so it gives a meaningful result only after
        /// CalcularResultadoFrenagemServico has stored the gross weight. Missing or unparsable
        /// inputs return false instead of throwing, unlike the other checks.
        /// </summary>
        public bool CalcularResultadoFreioEstacionamento()
        {
            if (!string.IsNullOrEmpty(FEForcaMaximaFrenagemEixoDir2) && !string.IsNullOrEmpty(FEForcaMaximaFrenagemEixoEsq2) && !string.IsNullOrEmpty(FSPesoBruto))
            {
                decimal vlrEsquerda = 0, vlrDireita = 0, vlrPeso = 0;
                if (decimal.TryParse(FEForcaMaximaFrenagemEixoEsq2, out vlrEsquerda) && decimal.TryParse(FEForcaMaximaFrenagemEixoDir2, out vlrDireita) && decimal.TryParse(FSPesoBruto, out vlrPeso))
                {
                    // The forces are not rounded before summing, unlike the service-brake path.
                    // For example, (150 + 140) / 1600 * 100 = 18.125, which rounds to 18 and meets
                    // the 18% minimum.
                    var eficiencia = Math.Round((vlrEsquerda + vlrDireita) / vlrPeso * 100);
                    FEEficienciaTotalFrenagem = eficiencia.ToString();
                    return eficiencia >= 18;
                }
            }
            return false;
        }

        /// <summary>
        /// Updates the row whose key equals Codigo, or inserts a new one when none matches, as
        /// happens for a new object with Codigo 0. Afterwards it copies the entity's key back, so
        /// the next Gravar finds that same row.
        /// </summary>
        public void Gravar()
        {
            using (VistoriaProDataContext dataContext = new VistoriaProDataContext())
            {
                Persistencia.RelatorioLinha s = dataContext.RelatorioLinha.FirstOrDefault(x => x.CodRelatorioLinha == Codigo);
                if (s == null)
                {
                    s = new Persistencia.RelatorioLinha();
                    dataContext.RelatorioLinha.InsertOnSubmit(s);
                }
                MapearPersistencia(s);
                dataContext.SubmitChanges();
                Codigo = s.CodRelatorioLinha;
            }
        }

        /// <summary>
        /// Returns null when no row has the given code. The wrapper object is built while the data
        /// context is still open.
        /// </summary>
        public static RelatorioLinha Obter(int codigo)
        {
            using (VistoriaProDataContext dataContext = new VistoriaProDataContext())
            {
                Persistencia.RelatorioLinha s = dataContext.RelatorioLinha.FirstOrDefault(x => x.CodRelatorioLinha == codigo);
                if (s == null) return null;
                return new RelatorioLinha(s);
            }
        }

        /// <summary>
        /// Newest reports come first because they are ordered by descending key. Each row is
        /// converted inside the open context, and each conversion runs the two user lookups made in
        /// the row constructor.
        /// </summary>
        public static List<RelatorioLinha> Listar()
        {
            using (VistoriaProDataContext dataContext = new VistoriaProDataContext())
            {
                var query = dataContext.RelatorioLinha.OrderByDescending(x => x.CodRelatorioLinha);
                return query.Select(x => new RelatorioLinha(x)).ToList();
            }
        }

        /// <summary>
        /// Sends service-order data, not this report's measurements, to the equipment integration.
        /// It returns whatever string the integrator produces for the given path and extension.
        /// </summary>
        public string Exportar(Integracao.SistemaIntegracaoLinhaMecanizada tipoEquipamento,OrdemServico os, string caminho,string extensao)
        {
            var dados = new DadosLinhaMecanizada();
            dados.Nome = os.NomeProprietario;
            dados.Endereco = os.EnderecoProprietario;
            dados.CEP = os.CEPProprietario;
            dados.Telefone = os.TelefoneProprietario;
            dados.Placa = os.Placa;
            dados.Chassi = os.Chassi;
            // The inspector, category and make/model are each null-checked because they are
            // reached through a related object; a missing one simply leaves that export field
            // unset.
            if (os.Inspetor != null)
                dados.Inspetor = os.Inspetor.Nome;
            dados.DataInspecao = os.Data;
            if (os.CategoriaVeiculo != null)
                dados.Categoria = os.CategoriaVeiculo.Nome;
            dados.NumeroOS = os.Numero.ToString();
            if (os.MarcaModelo != null)
                dados.MarcaModelo = os.MarcaModelo.Nome;
            var integrador = FabricaIntegracao.CriaIntegracaoLinhaMecanizada(tipoEquipamento, caminho);
            return integrador.Exportar(dados, caminho, extensao);  
        }

        /// <summary>
        /// Wrappers that fix the equipment type and discard the path returned by Importar.
        /// </summary>
        public void ImportarBeissbarth(string caminho)
        {
            Importar(Integracao.SistemaIntegracaoLinhaMecanizada.BEISSBARTH,caminho);

        }

        public void ImportarNapro(string caminho)
        {
            Importar(Integracao.SistemaIntegracaoLinhaMecanizada.NAPRO,caminho);

        }

        /// <summary>
        /// Reads a result set from the equipment, fills axles 1 and 2 plus the header, recomputes
        /// all four verdicts and stores their combination in Resultado. It returns the integrator's
        /// file path, or the given caminho when nothing was read.
        /// </summary>
        public string Importar(Integracao.SistemaIntegracaoLinhaMecanizada tipoEquipamento,string caminho)
        {
            var integrador = FabricaIntegracao.CriaIntegracaoLinhaMecanizada( tipoEquipamento, caminho);
            // A null result leaves the whole report unchanged, and the method returns the input
            // path.
            var dados = integrador.Importar(string.Empty);

            if (dados != null)
            {
                // Readings are copied only when the equipment supplied them, so absent values keep
                // what the report already held and still take part in the calculations.
                if (dados.ForcaMaximaFrenagemEixoEsq1.HasValue) FSForcaMaximaFrenagemEixoEsq1 = dados.ForcaMaximaFrenagemEixoEsq1.Value.ToString();
                if (dados.ForcaMaximaFrenagemEixoDir1.HasValue) FSForcaMaximaFrenagemEixoDir1 = dados.ForcaMaximaFrenagemEixoDir1.Value.ToString();
                if (dados.ForcaMaximaFrenagemEixoEsq2.HasValue) FSForcaMaximaFrenagemEixoEsq2 = dados.ForcaMaximaFrenagemEixoEsq2.Value.ToString();
                if (dados.ForcaMaximaFrenagemEixoDir2.HasValue) FSForcaMaximaFrenagemEixoDir2 = dados.ForcaMaximaFrenagemEixoDir2.Value.ToString();
                if (dados.PesoEixo1.HasValue) FSPesoEixo1 = dados.PesoEixo1.Value.ToString();
                if (dados.PesoEixo2.HasValue) FSPesoEixo2 = dados.PesoEixo2.Value.ToString();
                // Must run before the parking-brake check, because it stores the FSPesoBruto that
                // the check divides by. A NegocioException from any calculation aborts the import
                // after some properties have already been overwritten.
                var r1 = CalcularResultadoFrenagemServico();

                if (dados.DesalinhamentoEixo1.HasValue) AlinhamentoEixo1 = dados.DesalinhamentoEixo1.Value.ToString();
                if (dados.DesalinhamentoEixo2.HasValue) AlinhamentoEixo2 = dados.DesalinhamentoEixo2.Value.ToString();
                var r2 = CalcularResultadoAlinhamento();

                if (dados.ForcaMaximaFrenagemEstacionamentoEixoEsq2.HasValue) FEForcaMaximaFrenagemEixoEsq2 = dados.ForcaMaximaFrenagemEstacionamentoEixoEsq2.ToString();
                if (dados.ForcaMaximaFrenagemEstacionamentoEixoDir2.HasValue) FEForcaMaximaFrenagemEixoDir2 = dados.ForcaMaximaFrenagemEstacionamentoEixoDir2.ToString();
                // Reads the axle 2 parking forces assigned just above together with the gross
                // weight computed by the service-brake step.
                var r3 = CalcularResultadoFreioEstacionamento();

                if (dados.IndiceTransferenciaPesoEixoDianteiroEsquerdo.HasValue) SEficienciaEixoEsq1 = dados.IndiceTransferenciaPesoEixoDianteiroEsquerdo.Value.ToString();
                if (dados.IndiceTransferenciaPesoEixoDianteiroDireito.HasValue) SEficienciaEixoDir1 = dados.IndiceTransferenciaPesoEixoDianteiroDireito.Value.ToString();

                if (dados.IndiceTransferenciaPesoEixoTraseiroEsquerdo.HasValue) SEficienciaEixoEsq2 = dados.IndiceTransferenciaPesoEixoTraseiroEsquerdo.Value.ToString();
                if (dados.IndiceTransferenciaPesoEixoTraseiroDireito.HasValue) SEficienciaEixoDir2 = dados.IndiceTransferenciaPesoEixoTraseiroDireito.Value.ToString();
                var r4 = CalcularResultadoSuspensao();

                // Unlike the measurements, the header text fields are replaced with empty strings
                // when the equipment does not supply them.
                OrdemServico = dados.NumeroOS ?? string.Empty;
                Placa = dados.Placa ?? string.Empty;
                Chassi = dados.Chassi ?? string.Empty;
                NotaFiscal = dados.NumeroNF ?? string.Empty;
                MarcaModelo = dados.MarcaModelo ?? string.Empty;
                Categoria = dados.Categoria ?? string.Empty;
                if (dados.Quilometragem.HasValue) Quilometragem = dados.Quilometragem.ToString();
                if (dados.DataInspecao.HasValue) DataInspecao = dados.DataInspecao.Value;
                // All four verdicts were already computed into locals, so every derived field is
                // filled even when an earlier check failed.
                Resultado = r1 && r2 && r3 && r4;
				// The input argument is reused to carry the integrator's file path back to the
				// caller.
				caminho = dados.CaminhoArquivo;
            }
			return caminho;
        }
    }
}
