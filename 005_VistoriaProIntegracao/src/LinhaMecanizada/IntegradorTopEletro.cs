/*
 * Imports inspection-line results from a Jet database through OLE DB. Importar selects the
 * RESULTADO rows whose Codigo equals the plate and copies alignment, brake forces, axle weights,
 * order number, record time and plate into one object. Text that does not parse becomes null. When
 * several rows match, each overwrites the last, so the final row wins; with no rows, an empty
 * object is returned. Exportar is not supported.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Globalization;
using ZALDENEX.Comum.Negocio.Dominio;

namespace VistoriaPro.Integracao.LinhaMecanizada {
    class IntegradorTopEletro:IIntegradorLinhaMecanizada {
        private string caminho;
        public IntegradorTopEletro(string caminho) {
            this.caminho=caminho;
        }
        private static decimal? tryParsedecimalNull(string s) {
            decimal i;
            // Decimals use pt-BR with NumberStyles.Any, so "12,5" reads as 12.5. Ints and dates
            // use the current culture.
            if(decimal.TryParse(s,NumberStyles.Any,new CultureInfo("pt-BR"),out i)) return i;
            return null;
        }
        private static int? tryParseIntNull(string s) {
            int i;
            if(int.TryParse(s,out i)) return i;
            return null;
        }
        private static DateTime? tryParseDateTimeNull(string s) {
            DateTime i;
            if(DateTime.TryParse(s,out i)) return i;
            return null;
        }

        #region IIntegradorLinhaMecanizada Members

        public DadosLinhaMecanizada Importar(string placa) {
            DadosLinhaMecanizada retorno=new DadosLinhaMecanizada();
            string connstring=string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};User Id=Admin;Password=SENHA_PLACEHOLDER",this.caminho);
            using(OleDbConnection conn=new OleDbConnection(connstring))
            using(OleDbCommand comm=conn.CreateCommand()) {
            // OLE DB binds "?" by position, so the single added parameter supplies the plate
            // whatever its name.
            comm.CommandText="SELECT * FROM RESULTADO WHERE Codigo = ?";
            comm.Parameters.AddWithValue("Codigo",placa);
            conn.Open();
            using(OleDbDataReader dr=comm.ExecuteReader()) {
            while(dr.Read()) {
                retorno.DesalinhamentoEixo1=tryParsedecimalNull(dr["AlinhamentoEixo"].ToString());
                retorno.ForcaMaximaFrenagemEixoEsq1=tryParseIntNull(dr["ForcaFreioEsquerdoEixo1"].ToString());
                retorno.ForcaMaximaFrenagemEixoDir1=tryParseIntNull(dr["ForcaFreioDireitoEixo1"].ToString());
                retorno.ForcaMaximaFrenagemEixoEsq2=tryParseIntNull(dr["ForcaFreioEsquerdoEixo2"].ToString());
                retorno.ForcaMaximaFrenagemEixoDir2=tryParseIntNull(dr["ForcaFreioDireitoEixo2"].ToString());
                // Axle weights come from the right-side columns only.
                retorno.PesoEixo1=tryParseIntNull(dr["PesoDireitoEixo1"].ToString());
                retorno.PesoEixo2=tryParseIntNull(dr["PesoDireitoEixo2"].ToString());

                // For example, "OS123 - ABC1234" splits into "OS123 " and " ABC1234", giving
                // NumeroOS "123" and plate "ABC1234". A value with no dash makes credKey[1] throw.
                string[] credKey=dr["Placa"].ToString().Split('-');
                retorno.NumeroOS=credKey[0].Trim().Replace("OS",string.Empty);
                retorno.DataInspecao=tryParseDateTimeNull(dr["DataHoraRegistro"].ToString());
                // Placa stays null unless NumeroPlaca.Validar accepts the trimmed part.
                if(NumeroPlaca.Validar(credKey[1].Trim()))
                    retorno.Placa=credKey[1].Trim();
            }
            dr.Close();
            }
            }
            return retorno;
        }

        public string Exportar(DadosLinhaMecanizada entrada,string pasta,string extensao) {
            throw new NotSupportedException();
        }

        #endregion
    }
}
