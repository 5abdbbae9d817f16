// Stand-in for Microsoft SQL Server: the result-set columns, typed as SQL Server types them
// (COLMETADATA, [MS-TDS] 2.2.7.4) and their values in ROW tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    /// <summary>
    /// Turns result-set columns into TDS form. DoTipo maps a declared SQL type name to a Coluna,
    /// and DosValores infers one from the row values when no declared type is known.
    /// EscreverMetadados then writes each column's description and EscreverValor writes each row
    /// value. ParaData, ParaTexto and ParaLogico convert the stored values that EscreverValor
    /// receives.
    /// </summary>
    internal enum TipoColuna { Int, Bit, Float, Decimal, DateTime, DateTime2, Date, Texto, TextoMax, Binario, Guid }

    internal sealed class Coluna
    {
        public string Nome;
        public TipoColuna Tipo;
        public int Tamanho;             // Int: 1, 2, 4 or 8 bytes; Texto: characters
        public byte Precisao = 18, Escala;

        /// <summary>Collation sent with character columns: SQL_Latin1_General_CP1_CI_AS.</summary>
        public static readonly byte[] Colacao = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private static readonly Regex RxTipo = new Regex(@"^\s*([a-z_0-9]+)\s*(?:\(\s*(max|\d+)\s*(?:,\s*(\d+)\s*)?\))?", RegexOptions.IgnoreCase);
        public static readonly Regex RxDataHora = new Regex(@"^\d{4}-\d\d-\d\d( \d\d:\d\d:\d\d(\.\d+)?)?$");

        /// <summary>The column of a declared SQL type ("int", "decimal(10,2)", "varchar(50)", ...); null if unknown.</summary>
        public static Coluna DoTipo(string nome, string declarado)
        {
            if (string.IsNullOrEmpty(declarado)) return null;
            var m = RxTipo.Match(declarado);
            if (!m.Success) return null;
            var c = new Coluna { Nome = nome };
            string tam = m.Groups[2].Value;
            switch (m.Groups[1].Value.ToLowerInvariant())
            {
                case "int": case "integer": c.Tipo = TipoColuna.Int; c.Tamanho = 4; break;
                case "bigint": c.Tipo = TipoColuna.Int; c.Tamanho = 8; break;
                case "smallint": c.Tipo = TipoColuna.Int; c.Tamanho = 2; break;
                case "tinyint": c.Tipo = TipoColuna.Int; c.Tamanho = 1; break;
                case "bit": case "boolean": c.Tipo = TipoColuna.Bit; break;
                // real is typed here as an 8-byte float, while SQL Server's real is a 4-byte
                // float.
                case "float": case "real": case "double": c.Tipo = TipoColuna.Float; break;
                case "decimal": case "numeric":
                    c.Tipo = TipoColuna.Decimal;
                    if (tam.Length > 0 && tam != "max") c.Precisao = byte.Parse(tam);
                    if (m.Groups[3].Success) c.Escala = byte.Parse(m.Groups[3].Value);
                    break;
                // money and smallmoney become decimal columns in this stub, while SQL Server sends
                // them as its own money types.
                case "money": c.Tipo = TipoColuna.Decimal; c.Precisao = 19; c.Escala = 4; break;
                case "smallmoney": c.Tipo = TipoColuna.Decimal; c.Precisao = 10; c.Escala = 4; break;
                // smalldatetime and datetimeoffset go out as 8-byte datetime here, while SQL
                // Server describes each with its own type and keeps the offset of datetimeoffset.
                case "datetime": case "smalldatetime": case "datetimeoffset": c.Tipo = TipoColuna.DateTime; break;
                case "datetime2": c.Tipo = TipoColuna.DateTime2; break;
                case "date": c.Tipo = TipoColuna.Date; break;
                // char and varchar are sent as Unicode nvarchar columns in this stub, unlike SQL
                // Server, which sends non-Unicode text in the column's code page.
                case "char": case "varchar": case "nchar": case "nvarchar": case "sysname":
                    c.Tipo = TipoColuna.Texto;
                    c.Tamanho = tam.Length == 0 ? 30 : tam == "max" ? -1 : int.Parse(tam);
                    if (c.Tamanho < 0 || c.Tamanho > 4000) c.Tipo = TipoColuna.TextoMax;
                    break;
                // text, ntext and xml all go out as nvarchar(max) here, while SQL Server sends
                // each as its own type.
                case "text": case "ntext": case "xml": case "clob": c.Tipo = TipoColuna.TextoMax; break;
                case "varbinary": case "binary": case "image": case "blob": case "timestamp": case "rowversion": c.Tipo = TipoColuna.Binario; break;
                case "uniqueidentifier": c.Tipo = TipoColuna.Guid; break;
                default: return null;
            }
            return c;
        }

        /// <summary>The column of an expression, typed from the values it holds.</summary>
        public static Coluna DosValores(string nome, IEnumerable<object> valores)
        {
            bool inteiro = false, real = false, texto = false, data = true, binario = false, dec = false, logico = false, dataHora = false;
            long min = 0, max = 0;
            foreach (var v in valores)
            {
                if (v == null || v is DBNull) continue;
                if (v is long || v is int || v is short || v is byte)
                {
                    inteiro = true;
                    long l = Convert.ToInt64(v);
                    min = Math.Min(min, l);
                    max = Math.Max(max, l);
                }
                else if (v is double || v is float) real = true;
                else if (v is decimal) dec = true;
                else if (v is bool) logico = true;
                else if (v is DateTime) dataHora = true;
                else if (v is byte[]) binario = true;
                else { texto = true; if (!RxDataHora.IsMatch(v.ToString())) data = false; }
            }
            var c = new Coluna { Nome = nome };
            if (binario) c.Tipo = TipoColuna.Binario;
            else if (texto) { c.Tipo = data ? TipoColuna.DateTime : TipoColuna.TextoMax; }
            else if (real || dec)
            {
                // SUM, AVG and MAX over a decimal column come back from SQLite as REAL, without a declared type;
                // the program has no float columns, so a fractional expression is sent as a decimal
                c.Tipo = TipoColuna.Decimal;
                c.Precisao = 38;
                c.Escala = (byte)Math.Min(10, valores.Where(v => v is double || v is float || v is decimal)
                    .Select(v => (decimal.GetBits(Convert.ToDecimal(v, CultureInfo.InvariantCulture))[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max());
            }
            else if (inteiro) { c.Tipo = TipoColuna.Int; c.Tamanho = min < int.MinValue || max > int.MaxValue ? 8 : 4; }
            else if (logico) c.Tipo = TipoColuna.Bit;
            else if (dataHora) c.Tipo = TipoColuna.DateTime;
            else c.Tipo = TipoColuna.TextoMax;
            return c;
        }

        public void EscreverMetadados(EscritorTds e)
        {
            e.UInt(0);          // user type
            // Every column is flagged nullable here, whatever the declared column allows, while
            // SQL Server reports each column's own nullability.
            e.UShort(0x0001 | 0x0008); // nullable, updateable unknown
            switch (Tipo)
            {
                case TipoColuna.Int: e.Byte(0x26); e.Byte((byte)Tamanho); break;
                case TipoColuna.Bit: e.Byte(0x68); e.Byte(1); break;
                case TipoColuna.Float: e.Byte(0x6D); e.Byte(8); break;
                case TipoColuna.Decimal: e.Byte(0x6A); e.Byte(17); e.Byte(Precisao); e.Byte(Escala); break;
                case TipoColuna.DateTime: e.Byte(0x6F); e.Byte(8); break;
                case TipoColuna.DateTime2: e.Byte(0x2A); e.Byte(7); break;
                case TipoColuna.Date: e.Byte(0x28); break;
                case TipoColuna.Texto: e.Byte(0xE7); e.UShort(Tamanho * 2); e.Bytes(Colacao); break;
                case TipoColuna.TextoMax: e.Byte(0xE7); e.UShort(0xFFFF); e.Bytes(Colacao); break;
                case TipoColuna.Binario: e.Byte(0xA5); e.UShort(0xFFFF); break;
                case TipoColuna.Guid: e.Byte(0x24); e.Byte(16); break;
            }
            e.BVarChar(Nome);
        }

        public void EscreverValor(EscritorTds e, object v)
        {
            bool nulo = v == null || v is DBNull;
            switch (Tipo)
            {
                case TipoColuna.Int:
                    if (nulo) { e.Byte(0); break; }
                    long l = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    e.Byte((byte)Tamanho);
                    var b = BitConverter.GetBytes(l);
                    e.Bytes(b.Length == Tamanho ? b : Sub(b, Tamanho));
                    break;
                case TipoColuna.Bit:
                    if (nulo) { e.Byte(0); break; }
                    e.Byte(1);
                    e.Byte((byte)(ParaLogico(v) ? 1 : 0));
                    break;
                case TipoColuna.Float:
                    if (nulo) { e.Byte(0); break; }
                    e.Byte(8);
                    e.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture)));
                    break;
                case TipoColuna.Decimal:
                    if (nulo) { e.Byte(0); break; }
                    EscreverDecimal(e, Convert.ToDecimal(v, CultureInfo.InvariantCulture), Escala);
                    break;
                case TipoColuna.DateTime:
                    if (nulo) { e.Byte(0); break; }
                    var dt = ParaData(v);
                    var dias = (dt.Date - new DateTime(1900, 1, 1)).Days;
                    var tiques = (uint)Math.Round((dt - dt.Date).TotalMilliseconds * 0.3);
                    e.Byte(8);
                    e.Int(dias);
                    e.UInt(tiques);
                    break;
                case TipoColuna.DateTime2:
                    // datetime2(7): the time in 100 ns units (5 bytes), then the days since 0001-01-01 (3 bytes)
                    if (nulo) { e.Byte(0); break; }
                    var dt2 = ParaData(v);
                    var hora = BitConverter.GetBytes((dt2 - dt2.Date).Ticks);
                    e.Byte(8);
                    e.Bytes(Sub(hora, 5));
                    EscreverDias(e, dt2);
                    break;
                case TipoColuna.Date:
                    if (nulo) { e.Byte(0); break; }
                    e.Byte(3);
                    EscreverDias(e, ParaData(v));
                    break;
                case TipoColuna.Texto:
                    if (nulo) { e.UShort(0xFFFF); break; }
                    var t = Encoding.Unicode.GetBytes(ParaTexto(v));
                    e.UShort(t.Length);
                    e.Bytes(t);
                    break;
                case TipoColuna.TextoMax:
                case TipoColuna.Binario:
                    if (nulo) { e.Long(-1); break; }
                    var p = Tipo == TipoColuna.Binario ? (v as byte[] ?? Encoding.UTF8.GetBytes(ParaTexto(v)))
                                                       : Encoding.Unicode.GetBytes(ParaTexto(v));
                    e.Long(p.Length);
                    if (p.Length > 0) { e.Int(p.Length); e.Bytes(p); }
                    e.Int(0);
                    break;
                case TipoColuna.Guid:
                    if (nulo) { e.Byte(0); break; }
                    e.Byte(16);
                    e.Bytes((v is Guid ? (Guid)v : new Guid(v.ToString())).ToByteArray());
                    break;
            }
        }

        private static byte[] Sub(byte[] b, int n) { var r = new byte[n]; Array.Copy(b, r, n); return r; }

        /// <summary>The date part of date and datetime2: the days since 0001-01-01, in 3 bytes.</summary>
        private static void EscreverDias(EscritorTds e, DateTime data)
        {
            var dias = (data.Date - DateTime.MinValue).Days;
            e.Byte((byte)dias); e.Byte((byte)(dias >> 8)); e.Byte((byte)(dias >> 16));
        }

        private static void EscreverDecimal(EscritorTds e, decimal valor, byte escala)
        {
            decimal inteiro = decimal.Truncate(Math.Round(Math.Abs(valor), Math.Min((int)escala, 28), MidpointRounding.AwayFromZero) * Potencia(escala));
            int[] bits = decimal.GetBits(inteiro);
            e.Byte(17);
            e.Byte((byte)(valor < 0 ? 0 : 1));
            e.Int(bits[0]); e.Int(bits[1]); e.Int(bits[2]); e.Int(0);
        }

        internal static decimal Potencia(int n) { decimal p = 1; for (int i = 0; i < n; i++) p *= 10; return p; }

        internal static bool ParaLogico(object v)
        {
            if (v is bool) return (bool)v;
            if (v is string) { var s = ((string)v).Trim(); return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase); }
            return Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
        }

        internal static DateTime ParaData(object v)
        {
            if (v is DateTime) return (DateTime)v;
            return DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture);
        }

        internal static string ParaTexto(object v)
        {
            if (v is DateTime) return Executor.FormatarData((DateTime)v);
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? "1" : "0";
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
