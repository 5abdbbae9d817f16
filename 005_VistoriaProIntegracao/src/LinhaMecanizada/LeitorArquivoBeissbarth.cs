/*
 * Exposes values from an INI result file as typed properties. Each property reads the file again
 * through IniReadValue, with no caching. Most measures are strings such as "3.750;0.00;mm/m":
 * trataValor splits them, then the property checks the unit in the third token before parsing the
 * second. Missing or badly shaped values, or values with an unexpected unit, give null. Suspension
 * imbalance is derived from left and right road holding. Placa and Chassi share the RegisterNr key
 * and are told apart by NumeroPlaca.Validar.
 */
using System;
using System.Linq;
using Ini;
using System.Text.RegularExpressions;
using System.Globalization;
using ZALDENEX.Comum.Negocio.Dominio;

namespace VistoriaPro.Integracao.LinhaMecanizada {
    internal class LeitorArquivoBeissbarth {
        private IniFile ini;
        public LeitorArquivoBeissbarth(string caminho) {
            this.ini=new IniFile(caminho);
        }

        #region Helpers
        /// <summary>
        /// True for null, empty, or whitespace-only text.
        /// </summary>
        private static bool vazio(string a) {
            if(string.IsNullOrEmpty(a)) return true;
            if(a.Trim().Length==0) return true;
            return false;
        }

        /// <summary>
        /// Returns null for blank input or more than qtdEsperada tokens; fewer tokens come back as
        /// they are. Callers that read v[2] therefore need at least three tokens, or the index
        /// throws.
        /// </summary>
        private string[] trataValor(string valor,int qtdEsperada,char separador=';') {
            if(vazio(valor)) return null;
            string[] tokens=valor.Split(separador);
            if(tokens.Length>qtdEsperada) return null;
            return tokens;
        }

        /// <summary>
        /// Invariant culture, so "13.83" reads with a point as the decimal separator.
        /// </summary>
        private static decimal? tryParsedecimalNull(string s) {
            decimal i;
            if(decimal.TryParse(s,NumberStyles.Any,CultureInfo.InvariantCulture,out i)) return i;
            return null;
        }
        /// <summary>
        /// Uses the current culture and integer style, so text with a fraction such as "13.83"
        /// gives null.
        /// </summary>
        private static int? tryParseIntNull(string s) {
            int i;
            if(int.TryParse(s,out i)) return i;
            return null;
        }
        #endregion

        #region Braking
        /// <summary>
        /// Kilograms become tonnes: "x;1250;kg" gives 1.25. The value must have at most three
        /// tokens.
        /// </summary>
        public decimal? Tara {
            get {
                string[] v=trataValor(this.ini.IniReadValue("BRAKE","BRAKE_SUMMARY_TOTAL_WEIGHT"),3);
                if(v!=null) {
                    if(v[2]=="kg") {
                        decimal? d=tryParsedecimalNull(v[1]);
                        if(d.HasValue)return d.Value/1000;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// The two accepted units are equal in size (1 mm/m = 1 m/km), so the second token is
        /// returned without conversion.
        /// </summary>
        private decimal? alinhamentoEixo(string secao) {
            string[] v=trataValor(this.ini.IniReadValue(secao,"SIDE_SLIP_TRACK"),5);
            if(v!=null) {
                if(v[2]=="mm/m" ||  // exemplo: "3.750;0.00;mm/m"
                    v[2]=="m/km") { // exemplo: "7.000;13.83;m/km"
                    return tryParsedecimalNull(v[1]);
                }
            }
            return null;
        }
        #endregion

        #region Alinhamento
        public decimal? AlinhamentoEixo1 {
            get {
                return alinhamentoEixo("SIDE_SLIP_AXLE1");
            }
        }
        public decimal? AlinhamentoEixo2 {
            get {
                return alinhamentoEixo("SIDE_SLIP_AXLE2");
            }
        }
        #endregion

        /// <summary>
        /// The second token is a percent; up to four tokens are allowed.
        /// </summary>
        private decimal? desequilibrioFreioServico(string secao) {
            string[] v=trataValor(this.ini.IniReadValue(secao,"BRAKE_SERVICE_BRAKE_BRAKEFORCE_DELTA"),4);
            if(v!=null) {
                if(v[2]=="%") {
                    return tryParsedecimalNull(v[1]);
                }
            }
            return null;
        }

        
        /// <summary>
        /// Parking-brake ratio in percent, from the BRAKE section.
        /// </summary>
        public decimal? EficienciaTotalFreioEstacionamento {
            get {
                string[] v=trataValor(this.ini.IniReadValue("BRAKE","BRAKE_SUMMARY_PARKING_BRAKE_BRAKING_RATIO"),4);
                if(v!=null) {
                    if(v[2]=="%") {
                        return tryParsedecimalNull(v[1]);
                    }
                }
                return null;
            }
        }

        #region Suspensao

        /// <summary>
        /// Road holding in percent for one side of an axle; any other unit gives null.
        /// </summary>
        private decimal? aderencia(string secao,string campo) {
            string[] v=trataValor(this.ini.IniReadValue(secao,campo),4);
            if(v!=null) {
                if(v[2]=="%") {
                    return tryParsedecimalNull(v[1]);
                }
            }
            return null;
        }

        public decimal? AderenciaEixoDianteiroEsquerda {
            get {
                return aderencia("SUSPENSION_AXLE1","SUSPENSION_ROAD_HOLDING_MAX_L");
            }
        }
        public decimal? AderenciaEixoDianteiroDireita {
            get {
                return aderencia("SUSPENSION_AXLE1","SUSPENSION_ROAD_HOLDING_MAX_R");
            }
        }
        public decimal? AderenciaEixoTraseiroEsquerda {
            get {
                return aderencia("SUSPENSION_AXLE2","SUSPENSION_ROAD_HOLDING_MAX_L");
            }
        }
        public decimal? AderenciaEixoTraseiroDireita {
            get {
                return aderencia("SUSPENSION_AXLE2","SUSPENSION_ROAD_HOLDING_MAX_R");
            }
        }

        /// <summary>
        /// Null if either side's road holding is missing; otherwise it is computed from the rounded
        /// values.
        /// </summary>
        public decimal? DesequilibrioSuspensaoEixoDianteiro {
            get {
                return CalcularResultadoSuspensaoEixo(this.AderenciaEixoDianteiroEsquerda, this.AderenciaEixoDianteiroDireita);
            }
        }
        public decimal? DesequilibrioSuspensaoEixoTraseiro {
            get {
                return CalcularResultadoSuspensaoEixo(this.AderenciaEixoTraseiroEsquerda, this.AderenciaEixoTraseiroDireita);
            }
        }

        /// <summary>
        /// Both sides are rounded before comparing. For example, left 60.4 and right 80.6 become 60
        /// and 81, and (81-60)/81*100 ≈ 25.9 rounds to 26. If both sides round to 0, the result is
        /// 0.
        /// </summary>
        private decimal? CalcularResultadoSuspensaoEixo(decimal?esquerda, decimal?direita) {
            // Math.Round rounds halves to even, so 60.5 becomes 60 and 61.5 becomes 62.
            if(esquerda.HasValue && direita.HasValue) {
                decimal esq=Math.Round(esquerda.Value);
                decimal dir=Math.Round(direita.Value);
                decimal maior=(esq>=dir?esq:dir);
                decimal menor=(esq<dir?esq:dir);
                decimal resultado=maior!=0 ? Math.Round(((maior-menor)/maior)*100) : 0;
                return resultado;
            }
            return null;
        }
        #endregion

        public string NumeroOS {
            get {
                return ini.IniReadValue("Input","Order");
            }
        }

        /// <summary>
        /// The date is day/month/year split on '/', or on '.' when '/' yields one token. The time
        /// needs hours and minutes; seconds are dropped. Any other shape gives null, and a
        /// non-numeric or out-of-range part makes int.Parse or DateTime throw.
        /// </summary>
        public DateTime? DataInspecao {
            get {
                string data=this.ini.IniReadValue("Input","Date");
                string[] valData=trataValor(data,3,'/');
                if(valData!=null) {
                    if(valData.Length==1) valData=trataValor(data,3,'.');
                    string[] valHora=trataValor(this.ini.IniReadValue("Input","Time"),3,':');
                    if(valHora!=null) {
                        if(valData.Length==3) {
                            if(valHora.Length>=2)
                                return new DateTime(int.Parse(valData[2]),
                                    int.Parse(valData[1]),
                                    int.Parse(valData[0]),
                                    int.Parse(valHora[0]),
                                    int.Parse(valHora[1]),0);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Non-alphanumerics are stripped first, so "ABC-1234" is checked as "ABC1234". Text that
        /// NumeroPlaca.Validar rejects gives null.
        /// </summary>
        public string Placa {
            get {
                string p=this.ini.IniReadValue("Input","RegisterNr");
                Regex rgx=new Regex("[^a-zA-Z0-9]");
                p=rgx.Replace(p,"");
                if(NumeroPlaca.Validar(p))
                    return p;
                return null;
            }
        }

        /// <summary>
        /// Same stripping as Placa. It returns the value when NumeroPlaca.Validar rejects it, which
        /// is the case where Placa gives null.
        /// </summary>
        public string Chassi {
            get {
                string p=this.ini.IniReadValue("Input","RegisterNr");
                Regex rgx=new Regex("[^a-zA-Z0-9]");
                p=rgx.Replace(p,"");
                if(!NumeroPlaca.Validar(p))
                    return p;
                return null;
            }
        }

        public string MarcaModelo {
            get {
                return this.ini.IniReadValue("Input","Model");
            }
        }

        public string Categoria {
            get {
                return this.ini.IniReadValue("Input","VehicleCategory");
            }
        }

        public string NumeroNF {
            get {
                return null;
            }
        }

        /// <summary>
        /// The mileage must be a plain integer; thousands separators or fractions give null.
        /// </summary>
        public int? Quilometragem {
            get {
                return tryParseIntNull(this.ini.IniReadValue("Input","Mileage"));
            }
        }

        public string Inspetor{
            get{
                return this.ini.IniReadValue("Input","Operator");
            }
        }

        /// <summary>
        /// Newtons are divided by 10 with integer division: "x;2457;N" gives 245. At most three
        /// tokens are allowed, and a fractional force gives null.
        /// </summary>
        private int? forcaFrenagemFreioServico(string secao,string campo) {
            string[] v=trataValor(this.ini.IniReadValue(secao,campo),3);
            if(v!=null) {
                if(v[2]=="N") {
                    int? r=tryParseIntNull(v[1]);
                    return r==null?(int?)null:r.Value/10;
                }
            }
            return null;
        }

        public int? ForcaMaximaFrenagemEixoEsq1 {
            get {
                return forcaFrenagemFreioServico("BRAKE_AXLE1","BRAKE_SERVICE_BRAKE_BRAKEFORCE_MAX_L");
            }
        }
        public int? ForcaMaximaFrenagemEixoDir1 {
            get {
                return forcaFrenagemFreioServico("BRAKE_AXLE1","BRAKE_SERVICE_BRAKE_BRAKEFORCE_MAX_R");
            }
        }

        public int? ForcaMaximaFrenagemEixoEsq2 {
            get {
                return forcaFrenagemFreioServico("BRAKE_AXLE2","BRAKE_SERVICE_BRAKE_BRAKEFORCE_MAX_L");
            }
        }
        public int? ForcaMaximaFrenagemEixoDir2 {
            get { 
                return forcaFrenagemFreioServico("BRAKE_AXLE2","BRAKE_SERVICE_BRAKE_BRAKEFORCE_MAX_R");
            }
        }

        /// <summary>
        /// Parking-brake forces are read from the axle 2 section only.
        /// </summary>
        public int? ForcaMaximaFrenagemEstacionamentoEixoEsq2 {
            get {
                return forcaFrenagemFreioServico("BRAKE_AXLE2","BRAKE_PARKING_BRAKE_BRAKEFORCE_MAX_L");
            }
        }
        public int? ForcaMaximaFrenagemEstacionamentoEixoDir2 {
            get { 
                return forcaFrenagemFreioServico("BRAKE_AXLE2","BRAKE_PARKING_BRAKE_BRAKEFORCE_MAX_R");
            }
        }

        /// <summary>
        /// Weight in kg as an integer, so a fractional value gives null; up to four tokens are
        /// allowed.
        /// </summary>
        private int? pesoEixoFreioServico(string secao) {
            string[] v=trataValor(this.ini.IniReadValue(secao,"BRAKE_AXLE_WEIGHT"),4);
            if(v!=null) {
                if(v[2]=="kg") {
                    return tryParseIntNull(v[1]);
                }
            }
            return null;
        }
        public int? PesoEixo1 {
            get {
                return pesoEixoFreioServico("BRAKE_AXLE1");
            }
        }
        public int? PesoEixo2 {
            get {
                return pesoEixoFreioServico("BRAKE_AXLE2");
            }
        }
    }

}
