// Stand-in for Microsoft SQL Server: the TDS message framing and the token writer of the stand-in
// (packets of [MS-TDS] 2.2.3, the tokens of 2.2.7 that a SqlClient needs).
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    /// <summary>Reads and writes whole TDS messages (one or more packets) on a socket.</summary>
    internal sealed class CanalTds
    {
        public const byte SqlBatch = 0x01, Rpc = 0x03, Resposta = 0x04, Atencao = 0x06, Login7 = 0x10,
            GerenciadorTransacao = 0x0E, PreLogin = 0x12;

        private readonly Stream _stream;
        public int TamanhoPacote = 4096;

        public CanalTds(Stream stream) { _stream = stream; }

        /// <summary>Returns false when the client has closed the connection.</summary>
        public bool LerMensagem(out byte tipo, out byte[] dados, out byte reiniciar)
        {
            reiniciar = 0;
            var ms = new MemoryStream();
            tipo = 0;
            dados = null;
            var cab = new byte[8];
            while (true)
            {
                if (!LerExato(cab, 8)) return false;
                tipo = cab[0];
                reiniciar |= (byte)(cab[1] & 0x18); // RESETCONNECTION (0x08) / RESETCONNECTIONSKIPTRAN (0x10)
                int tamanho = (cab[2] << 8) | cab[3];
                var corpo = new byte[tamanho - 8];
                if (!LerExato(corpo, corpo.Length)) return false;
                ms.Write(corpo, 0, corpo.Length);
                if ((cab[1] & 0x01) != 0) break; // end of message
            }
            dados = ms.ToArray();
            return true;
        }

        private bool LerExato(byte[] buf, int n)
        {
            int lido = 0;
            while (lido < n)
            {
                int r;
                try { r = _stream.Read(buf, lido, n - lido); }
                catch (IOException) { return false; }
                if (r <= 0) return false;
                lido += r;
            }
            return true;
        }

        public void Enviar(byte tipo, byte[] dados)
        {
            int max = TamanhoPacote - 8, pos = 0, id = 1;
            do
            {
                int n = Math.Min(max, dados.Length - pos);
                var pacote = new byte[n + 8];
                pacote[0] = tipo;
                pacote[1] = (byte)(pos + n >= dados.Length ? 0x01 : 0x00);
                pacote[2] = (byte)((n + 8) >> 8);
                pacote[3] = (byte)(n + 8);
                // Bytes 4 and 5 of every header stay zero, whereas SQL Server puts the session's
                // SPID there.
                pacote[6] = (byte)id++;
                Buffer.BlockCopy(dados, pos, pacote, 8, n);
                _stream.Write(pacote, 0, pacote.Length);
                pos += n;
            } while (pos < dados.Length);
            _stream.Flush();
        }
    }

    /// <summary>Little-endian reader over a received message.</summary>
    internal sealed class LeitorTds
    {
        public readonly byte[] Dados;
        public int Pos;

        public LeitorTds(byte[] dados, int pos = 0) { Dados = dados; Pos = pos; }

        public bool Fim { get { return Pos >= Dados.Length; } }
        public byte Byte() { return Dados[Pos++]; }
        public ushort UShort() { var v = BitConverter.ToUInt16(Dados, Pos); Pos += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(Dados, Pos); Pos += 4; return v; }
        public long Long() { var v = BitConverter.ToInt64(Dados, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(Dados, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int caracteres) { var s = Encoding.Unicode.GetString(Dados, Pos, caracteres * 2); Pos += caracteres * 2; return s; }
        public string BVarChar() { return Unicode(Byte()); }

        /// <summary>Skips ALL_HEADERS (TDS 7.2+), whose first DWORD is its own total length.</summary>
        public void PularCabecalhos()
        {
            int total = BitConverter.ToInt32(Dados, Pos);
            Pos += total;
        }
    }

    /// <summary>Builds the tokens of a tabular response.</summary>
    internal sealed class EscritorTds
    {
        private readonly MemoryStream _ms = new MemoryStream();

        public byte[] ToArray() { return _ms.ToArray(); }
        public int Tamanho { get { return (int)_ms.Length; } }

        public void Byte(byte b) { _ms.WriteByte(b); }
        public void Bytes(byte[] b) { _ms.Write(b, 0, b.Length); }
        public void UShort(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void UInt(uint v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void BVarChar(string s) { s = s ?? ""; Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVarChar(string s) { s = s ?? ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        /// <summary>Writes a token whose USHORT length follows its type byte.</summary>
        public void Token(byte tipo, Action<EscritorTds> corpo)
        {
            var e = new EscritorTds();
            corpo(e);
            Byte(tipo);
            UShort(e.Tamanho);
            Bytes(e.ToArray());
        }

        public const byte EnvBanco = 1, EnvTamanhoPacote = 4, EnvColacao = 7, EnvInicioTransacao = 8,
            EnvCommitTransacao = 9, EnvRollbackTransacao = 10;

        public void EnvChangeTexto(byte tipo, string novo, string velho)
        {
            Token(0xE3, e => { e.Byte(tipo); e.BVarChar(novo); e.BVarChar(velho); });
        }

        public void EnvChangeBytes(byte tipo, byte[] novo, byte[] velho)
        {
            Token(0xE3, e =>
            {
                e.Byte(tipo);
                e.Byte((byte)novo.Length); e.Bytes(novo);
                e.Byte((byte)velho.Length); e.Bytes(velho);
            });
        }

        public const ushort DoneMais = 0x01, DoneErro = 0x02, DoneContagem = 0x10, DoneAtencao = 0x20;
        public const byte TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF;

        public void Done(byte token, ushort status, long linhas, ushort comando = 0)
        {
            Byte(token);
            UShort(status);
            UShort(comando);
            Long(linhas);
        }

        public void Erro(int numero, byte classe, string mensagem, string servidor, bool info = false)
        {
            Token(info ? (byte)0xAB : (byte)0xAA, e =>
            {
                e.Int(numero);
                // State, procedure and line are fixed values here, while SQL Server reports the
                // real state and the procedure and line where the error arose.
                e.Byte(1);      // state
                e.Byte(classe);
                e.USVarChar(mensagem);
                e.BVarChar(servidor);
                e.BVarChar("");  // procedure
                e.Int(1);        // line
            });
        }
    }
}
