// Stand-in for Microsoft SQL Server: reads the typed parameter values of an RPC request
// (TYPE_INFO and value, [MS-TDS] 2.2.5) into .NET values.
using System;
using System.IO;
using System.Text;

namespace SqlServer
{
    /// <summary>
    /// Parses one RPC parameter's TYPE_INFO and value from a LeitorTds, advancing its position, and
    /// returns the .NET value, or null for a null value. Data, Hora, Curto and Plp read the date,
    /// time and length-prefixed parts.
    /// </summary>
    internal static class Parametros
    {
        private static Encoding _ansi;

        private static Encoding Ansi
        {
            get
            {
                if (_ansi == null)
                {
                    try { _ansi = Encoding.GetEncoding(1252); }
                    catch (Exception) { _ansi = Encoding.GetEncoding(28591); }
                }
                return _ansi;
            }
        }

        public static object Ler(LeitorTds r)
        {
            byte tipo = r.Byte();
            int n;
            switch (tipo)
            {
                case 0x26: // INTN
                    r.Byte();
                    n = r.Byte();
                    if (n == 0) return null;
                    if (n == 1) return (int)r.Byte();
                    if (n == 2) { var v = BitConverter.ToInt16(r.Dados, r.Pos); r.Pos += 2; return (int)v; }
                    if (n == 4) return r.Int();
                    return r.Long();
                case 0x68: // BITN
                    r.Byte();
                    n = r.Byte();
                    return n == 0 ? null : (object)(r.Byte() != 0);
                case 0x6D: // FLTN
                    r.Byte();
                    n = r.Byte();
                    if (n == 0) return null;
                    if (n == 4) { var f = BitConverter.ToSingle(r.Dados, r.Pos); r.Pos += 4; return (double)f; }
                    { var d = BitConverter.ToDouble(r.Dados, r.Pos); r.Pos += 8; return d; }
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                {
                    r.Byte(); r.Byte();
                    byte escala = r.Byte();
                    n = r.Byte();
                    if (n == 0) return null;
                    bool positivo = r.Byte() == 1;
                    var b = r.Bytes(n - 1);
                    var m = new int[4];
                    // Only 12 bytes of the magnitude are kept, so a 16-byte value loses its high
                    // part, while SQL Server keeps up to 38 digits.
                    for (int i = 0; i < b.Length && i < 12; i++) m[i / 4] |= b[i] << (8 * (i % 4));
                    var valor = new decimal(m[0], m[1], m[2], !positivo, escala);
                    return valor;
                }
                case 0x6E: // MONEYN
                    r.Byte();
                    n = r.Byte();
                    if (n == 0) return null;
                    if (n == 4) return r.Int() / 10000m;
                    { long alto = r.Int(); long baixo = (uint)r.Int(); return ((alto << 32) | baixo) / 10000m; }
                case 0x6F: // DATETIMN
                    r.Byte();
                    n = r.Byte();
                    if (n == 0) return null;
                    if (n == 4) { int dias = r.UShort(); int minutos = r.UShort(); return new DateTime(1900, 1, 1).AddDays(dias).AddMinutes(minutos); }
                    {
                        int dias = r.Int();
                        uint tiques = (uint)r.Int();
                        return new DateTime(1900, 1, 1).AddDays(dias).AddMilliseconds(Math.Round(tiques / 0.3));
                    }
                case 0x28: // DATEN
                    n = r.Byte();
                    return n == 0 ? null : (object)Data(r);
                case 0x29: // TIMEN
                {
                    byte escala = r.Byte();
                    n = r.Byte();
                    if (n == 0) return null;
                    return new DateTime(1900, 1, 1).Add(Hora(r, n, escala));
                }
                case 0x2A: // DATETIME2N
                case 0x2B: // DATETIMEOFFSETN
                {
                    byte escala = r.Byte();
                    n = r.Byte();
                    if (n == 0) return null;
                    var hora = Hora(r, n - 3 - (tipo == 0x2B ? 2 : 0), escala);
                    var d = Data(r).Add(hora);
                    // Adding the offset gives the local time as a DateTime that drops the offset,
                    // which SQL Server keeps.
                    if (tipo == 0x2B) { short deslocamento = (short)r.UShort(); d = d.AddMinutes(deslocamento); }
                    return d;
                }
                case 0x24: // GUIDTYPE
                    r.Byte();
                    n = r.Byte();
                    return n == 0 ? null : (object)new Guid(r.Bytes(16));
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR NCHAR BIGVARCHAR BIGCHAR
                {
                    int max = r.UShort();
                    r.Bytes(5);     // collation
                    var b = max == 0xFFFF ? Plp(r) : Curto(r);
                    if (b == null) return null;
                    // Non-Unicode text is decoded as code page 1252 whatever collation was sent,
                    // while SQL Server decodes by the collation.
                    return tipo == 0xE7 || tipo == 0xEF ? Encoding.Unicode.GetString(b) : Ansi.GetString(b);
                }
                case 0xA5: case 0xAD: // BIGVARBINARY BIGBINARY
                {
                    int max = r.UShort();
                    return max == 0xFFFF ? Plp(r) : Curto(r);
                }
                case 0x22: case 0x23: case 0x63: // IMAGE TEXT NTEXT
                {
                    r.Int();
                    if (tipo != 0x22) r.Bytes(5);
                    n = r.Int();
                    if (n < 0) return null;
                    var b = r.Bytes(n);
                    if (tipo == 0x22) return b;
                    return tipo == 0x63 ? Encoding.Unicode.GetString(b) : Ansi.GetString(b);
                }
                default:
                    throw new NotSupportedException("Tipo de parâmetro TDS não suportado: 0x" + tipo.ToString("X2"));
            }
        }

        private static DateTime Data(LeitorTds r)
        {
            int dias = r.Byte() | (r.Byte() << 8) | (r.Byte() << 16);
            return DateTime.MinValue.AddDays(dias);
        }

        private static TimeSpan Hora(LeitorTds r, int n, byte escala)
        {
            long v = 0;
            for (int i = 0; i < n; i++) v |= (long)r.Byte() << (8 * i);
            for (int i = escala; i < 7; i++) v *= 10;
            return new TimeSpan(v);
        }

        private static byte[] Curto(LeitorTds r)
        {
            int n = r.UShort();
            return n == 0xFFFF ? null : r.Bytes(n);
        }

        /// <summary>Partially length-prefixed value: total length, then chunks up to a zero-length one.</summary>
        private static byte[] Plp(LeitorTds r)
        {
            long total = r.Long();
            if (total == -1) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int n = r.Int();
                if (n == 0) break;
                ms.Write(r.Dados, r.Pos, n);
                r.Pos += n;
            }
            return ms.ToArray();
        }
    }
}
