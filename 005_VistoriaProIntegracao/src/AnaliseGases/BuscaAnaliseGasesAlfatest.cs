/*
 * Finds a vehicle's exhaust-gas readings in an XML export of tests. Buscar loads the export as
 * ISO-8859-1 and maps each row with a final result through MapearTeste. It then picks the
 * lowest-coded test whose plate, with dashes removed, matches the argument. That test's plate,
 * date and time name the folders that hold its leituras.xml, whose rows MapearLeitura maps along
 * with the test's standard and equipment. A null plate, a missing file or no matching test gives
 * null, not an empty sequence.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;



namespace VistoriaPro.Integracao.AnaliseGases {
    /// <summary>
    /// Reads exhaust-gas tests from an Alfatest XML export and the readings of the matched test
    /// from its leituras.xml, in the test's folder beside the export.
    /// </summary>
    class BuscaAnaliseGasesAlfatest : IBuscaAnaliseGases {
        /// <summary>
        /// Path of the export file. Its directory is also the root under which each test's folders
        /// are looked up.
        /// </summary>
        private string caminho;
        public BuscaAnaliseGasesAlfatest(string caminho) {
            this.caminho = caminho;
        }
        public IEnumerable<DadosAnaliseGases> Buscar(string placa) {
            if(placa==null || !File.Exists(caminho)) return null;
            using(StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding("ISO-8859-1"))) {
                // DTDs are ignored and no resolver is set, so external references in the file are
                // not fetched.
                XDocument xdoc=XDocument.Load(XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing=DtdProcessing.Ignore, XmlResolver=null }));
                // Only rows whose resultado is exactly Aprovado or Reprovado are mapped. A kept
                // row without cod or data makes MapearTeste throw, which ends the whole search.
                List<TesteAlfatest> TestesC=(from item in xdoc.Root.Descendants("ROWDATA").Elements("ROW")
                                             where ((string)item.Attribute("resultado")=="Aprovado" ||
                                                   (string)item.Attribute("resultado")=="Reprovado")
                                             select MapearTeste(item)).ToList();
                //procurar o primeiro por ordem de codigo
            TesteAlfatest teste=(from x in TestesC
                        orderby x.Codigo
                        where x.PlacaSemMascara==placa.ToUpper()
                        select x).FirstOrDefault();
            // The argument was only upper-cased, while stored plates also lose their dashes. So
            // "abc1234" matches a stored "ABC-1234", but an argument of "ABC-1234" matches
            // nothing.
            if(teste!=null) {
                // The readings are those of the matched test's folder (plate, date and time); every
                // row that has ml_rpm is returned, mapped with that test's standard and equipment.
                string caminhoPlaca=Path.Combine(Path.GetDirectoryName(caminho), teste.PastaPlaca, teste.PastaData, teste.PastaHora, "leituras.xml");
                // A matched test whose readings file is missing still yields null, the same as no
                // test at all.
                if(!File.Exists(caminhoPlaca)) return null;
                
                using(StreamReader sr2 = new StreamReader(caminhoPlaca, Encoding.GetEncoding("ISO-8859-1"))) {
                    xdoc=XDocument.Load(XmlReader.Create(sr2, new XmlReaderSettings { DtdProcessing=DtdProcessing.Ignore, XmlResolver=null }));
                    List<DadosAnaliseGases> Resultados=(from item in xdoc.Root.Descendants("ROWDATA").Elements("ROW")
                                                        where item.Attribute("ml_rpm")!=null
                                                        select MapearLeitura(item,teste)).ToList();
                    return Resultados;
                }
            }
                //se não encontrou retorna null
            }
            return null;
        }

        /// <summary>
        /// The date is parsed with DateTime.Parse in the current culture, and the value it gives
        /// decides the folder names that Buscar builds.
        /// </summary>
        private TesteAlfatest MapearTeste(XElement x) {
            TesteAlfatest t=new TesteAlfatest();
            t.Codigo=(int)x.Attribute("cod");
            t.Placa=(string)x.Attribute("placa");
            t.DataHora=DateTime.Parse(x.Attribute("data").Value);
            t.Equipamento=(string)x.Attribute("equip");
            // Only this exact text selects Resolucao418Normativa06; any other value, or a missing
            // attribute, gives Resolucao448.
            t.Resolucao=(string)x.Attribute("norma")=="Resolução 418 (Normativa 06)" ? ResolucaoAnaliseGases.Resolucao418Normativa06 : ResolucaoAnaliseGases.Resolucao448;
            return t;
        }

        private DadosAnaliseGases MapearLeitura(XElement x, TesteAlfatest teste) {
            DadosAnaliseGases a=new DadosAnaliseGases();
            a.Resolucao=teste.Resolucao;
            a.Equipamento=teste.Equipamento;
            // Any fuel other than exactly "GNV", including a missing attribute, counts as CICLO.
            a.Tipo=((string)x.Attribute("combust")=="GNV" ? TipoAnaliseGases.GNV : TipoAnaliseGases.CICLO);

            // The result is per reading: true for Aprovado, false for Reprovado, and null for any
            // other value or no attribute.
            a.Aprovado=((string)x.Attribute("resultado")=="Aprovado" ? true : (string)x.Attribute("resultado")=="Reprovado" ? (bool?)false : (bool?)null);

            a.RotacaoMarchaLenta=(int?)x.Attribute("ml_rpm");
            a.RotacaoMarchaAlta=(int?)x.Attribute("ma_rpm");

            // Idle readings are required, and a missing attribute throws. High-speed readings are
            // optional and stay 0 when absent.
            a.HCMarchaLenta=(int)x.Attribute("ml_hcc");
            
            if(x.Attribute("ma_hcc")!=null) a.HCMarchaAlta=(int)x.Attribute("ma_hcc");

            // CO passes through float before decimal, so it keeps only float precision; dilution
            // is cast to decimal directly.
            a.COMarchaLenta=(decimal)(float)x.Attribute("ml_coc");
            if(x.Attribute("ma_coc")!=null) a.COMarchaAlta=(decimal)(float)x.Attribute("ma_coc");

            a.DiluicaoMarchaLenta=(decimal)x.Attribute("ml_fdil");
            if(x.Attribute("ma_fdil")!=null) a.DiluicaoMarchaAlta=(decimal)x.Attribute("ma_fdil");

            return a;
        }
    }

    /// <summary>
    /// Classe que representa um teste do alfatest
    /// </summary>
    class TesteAlfatest {
        public int Codigo { get; set; }
        public string Placa { get; set; }
        public DateTime DataHora { get; set; }
        public string Equipamento { get; set; }

        public ResolucaoAnaliseGases Resolucao { get; set; }

        public string PlacaSemMascara {
            get {
                return Placa.Replace("-","").ToUpper();
            }
        }
        public string PastaPlaca {
            get {
                // Uses the plate as stored, dashes kept, so "ABC-1234" names the folder
                // "ABC-1234_p".
                return Placa+"_p";
            }
        }
        public string PastaData {
            get {
                return DataHora.ToString("dd_MM_yyyy")+"_d";
            }
        }

        /// <summary>
        /// For example, a test at 14:05:09 gives "14_05_09_t". Together with PastaPlaca and
        /// PastaData, it forms the folder path under the export's directory.
        /// </summary>
        public string PastaHora {
            get {
                return DataHora.ToString("HH_mm_ss")+"_t";
            }
        }
    }
}
