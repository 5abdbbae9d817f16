// Stand-in for Microsoft SQL Server: one client connection, from PRELOGIN and LOGIN7 to the SQL
// batches, RPC calls (sp_executesql) and transaction-manager requests of [MS-TDS].
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    internal sealed class Sessao
    {
        private readonly TcpClient _cliente;
        private readonly CanalTds _canal;
        private readonly Executor _executor;

        public Sessao(TcpClient cliente, string pasta)
        {
            _cliente = cliente;
            _canal = new CanalTds(cliente.GetStream());
            _executor = new Executor(pasta);
        }

        public void Rodar()
        {
            try
            {
                byte tipo;
                byte[] dados;
                byte reiniciar;
                while (_canal.LerMensagem(out tipo, out dados, out reiniciar))
                {
                    var e = new EscritorTds();
                    try
                    {
                        if (reiniciar != 0)
                        {
                            _executor.Reiniciar((reiniciar & 0x08) != 0);
                            e.EnvChangeBytes(18, new byte[0], new byte[0]);     // reset acknowledged
                        }
                        switch (tipo)
                        {
                            case CanalTds.PreLogin: PreLogin(e); break;
                            case CanalTds.Login7: Login(new LeitorTds(dados), e); break;
                            case CanalTds.SqlBatch: Lote(new LeitorTds(dados), e); break;
                            case CanalTds.Rpc: Rpc(new LeitorTds(dados), e); break;
                            case CanalTds.GerenciadorTransacao: Transacao(new LeitorTds(dados), e); break;
                            case CanalTds.Atencao: e.Done(EscritorTds.TokenDone, EscritorTds.DoneAtencao, 0); break;
                            default:
                                e.Erro(50000, 20, "Pedido TDS não suportado: 0x" + tipo.ToString("X2"), Servidor.Nome);
                                e.Done(EscritorTds.TokenDone, EscritorTds.DoneErro, 0);
                                break;
                        }
                    }
                    catch (Exception ex) when (!(ex is SocketException || ex is System.IO.IOException))
                    {
                        // a request the stand-in cannot serve (a catalog it cannot open, a malformed message)
                        e = new EscritorTds();
                        e.Erro(tipo == CanalTds.Login7 ? 4060 : 50000, 16, ex.Message, Servidor.Nome);
                        e.Done(EscritorTds.TokenDone, EscritorTds.DoneErro, 0);
                    }
                    _canal.Enviar(CanalTds.Resposta, e.ToArray());
                    if (tipo == CanalTds.Login7) _canal.TamanhoPacote = _tamanhoPacote;
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is System.IO.IOException || ex is ObjectDisposedException) { }
            finally
            {
                _executor.Dispose();
                _cliente.Close();
            }
        }

        /// <summary>PRELOGIN answer: version, no encryption (ENCRYPT_NOT_SUP), no MARS.</summary>
        private static void PreLogin(EscritorTds e)
        {
            // The client's own PRELOGIN options are never read and this answer is always the same,
            // whereas SQL Server negotiates encryption and MARS with what the client asks for.
            var opcoes = new List<KeyValuePair<byte, byte[]>> {
                new KeyValuePair<byte, byte[]>(0, new byte[] { 10, 50, 0x06, 0x40, 0, 0 }),   // VERSION 10.50.1600
                new KeyValuePair<byte, byte[]>(1, new byte[] { 2 }),                          // ENCRYPTION: not supported
                new KeyValuePair<byte, byte[]>(2, new byte[] { 0 }),                          // INSTOPT
                new KeyValuePair<byte, byte[]>(3, new byte[0]),                               // THREADID
                new KeyValuePair<byte, byte[]>(4, new byte[] { 0 }),                          // MARS off
            };
            int pos = opcoes.Count * 5 + 1;
            foreach (var o in opcoes)
            {
                e.Byte(o.Key);
                e.Byte((byte)(pos >> 8)); e.Byte((byte)pos);
                e.Byte((byte)(o.Value.Length >> 8)); e.Byte((byte)o.Value.Length);
                pos += o.Value.Length;
            }
            e.Byte(0xFF);
            foreach (var o in opcoes) e.Bytes(o.Value);
        }

        private int _tamanhoPacote = 4096;

        /// <summary>
        /// No user name or password is checked, so every login succeeds if its catalog opens,
        /// unlike SQL Server, which authenticates the login and rejects a bad one.
        /// </summary>
        private void Login(LeitorTds r, EscritorTds e)
        {
            var d = r.Dados;
            byte[] versaoTds = { d[7], d[6], d[5], d[4] };    // LOGIN7 has it little-endian, LOGINACK big-endian
            int pacote = BitConverter.ToInt32(d, 8);
            if (pacote >= 512 && pacote <= 32767) _tamanhoPacote = pacote;
            int ib = BitConverter.ToUInt16(d, 68), cch = BitConverter.ToUInt16(d, 70);
            string catalogo = cch > 0 ? Encoding.Unicode.GetString(d, ib, cch * 2) : "master";

            _executor.AbrirCatalogo(catalogo);
            e.EnvChangeTexto(EscritorTds.EnvBanco, catalogo, "master");
            e.EnvChangeBytes(EscritorTds.EnvColacao, Coluna.Colacao, new byte[0]);
            e.EnvChangeTexto(EscritorTds.EnvTamanhoPacote, _tamanhoPacote.ToString(), "4096");
            e.Token(0xAD, t =>
            {
                t.Byte(1);                       // interface: SQL
                t.Bytes(versaoTds);
                t.BVarChar("Microsoft SQL Server");
                t.Byte(10); t.Byte(50); t.Byte(0x06); t.Byte(0x40);   // 10.50.1600: SQL Server 2008 R2
            });
            e.Done(EscritorTds.TokenDone, 0, 0);
        }

        private void Lote(LeitorTds r, EscritorTds e)
        {
            r.PularCabecalhos();
            string sql = Encoding.Unicode.GetString(r.Dados, r.Pos, r.Dados.Length - r.Pos);
            _executor.Executar(sql, null, e, false);
        }

        /// <summary>RPC: sp_executesql (procedure id 10) with its statement, declarations and typed values.</summary>
        private void Rpc(LeitorTds r, EscritorTds e)
        {
            r.PularCabecalhos();
            ushort tamanhoNome = r.UShort();
            string proc = tamanhoNome == 0xFFFF ? "#" + r.UShort() : r.Unicode(tamanhoNome);
            r.UShort();     // option flags
            var valores = new List<KeyValuePair<string, object>>();
            while (!r.Fim && r.Dados[r.Pos] != 0x80 && r.Dados[r.Pos] != 0xFF)
            {
                string nome = r.BVarChar();
                r.Byte();   // status flags
                valores.Add(new KeyValuePair<string, object>(nome, Parametros.Ler(r)));
            }
            // Only sp_executesql runs: any other procedure name gets error 2812, even one that
            // exists on SQL Server, and no output parameters are ever returned.
            if (proc != "#10" && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                e.Erro(2812, 16, "Could not find stored procedure '" + proc + "'.", Servidor.Nome);
                e.Done(EscritorTds.TokenDoneProc, EscritorTds.DoneErro, 0);
                return;
            }
            var parametros = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i < valores.Count; i++) parametros[valores[i].Key.ToLowerInvariant()] = valores[i].Value;
            _executor.Executar((string)valores[0].Value, parametros, e, true);
            e.Byte(0x79);   // RETURNSTATUS
            e.Int(0);
            e.Done(EscritorTds.TokenDoneProc, 0, 0);
        }

        /// <summary>Transaction-manager request ([MS-TDS] 2.2.6.9): begin, commit and roll back a local transaction.</summary>
        private void Transacao(LeitorTds r, EscritorTds e)
        {
            r.PularCabecalhos();
            ushort pedido = r.UShort();
            try
            {
                switch (pedido)
                {
                    // The isolation level and transaction name that TM_BEGIN_XACT carries are not
                    // read, unlike SQL Server, which applies them.
                    case 5:  // TM_BEGIN_XACT
                        _executor.Iniciar(e);
                        break;
                    case 7:  // TM_COMMIT_XACT
                    case 8:  // TM_ROLLBACK_XACT
                        r.BVarChar();
                        bool iniciarOutra = !r.Fim && (r.Byte() & 0x01) != 0;
                        _executor.Terminar(e, pedido == 7);
                        if (iniciarOutra) _executor.Iniciar(e);
                        break;
                    default:
                        e.Erro(8525, 16, "Distributed transactions are not supported by this server (request " + pedido + ").", Servidor.Nome);
                        e.Done(EscritorTds.TokenDone, EscritorTds.DoneErro, 0);
                        return;
                }
                e.Done(EscritorTds.TokenDone, 0, 0);
            }
            catch (Exception ex) when (!(ex is SocketException))
            {
                e.Erro(3902, 16, ex.Message, Servidor.Nome);
                e.Done(EscritorTds.TokenDone, EscritorTds.DoneErro, 0);
            }
        }
    }
}
