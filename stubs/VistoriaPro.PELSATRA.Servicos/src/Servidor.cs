// Stand-in for the remote UGC, OCCHIO and ZALDENEX web services: the memory of the
// three servers. What the program sends is kept here for the life of the process;
// what only a server would hold (reference tables, company parameters, portal users,
// the national vehicle registry) comes from the seed file Semente.xml next to this
// assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace VistoriaPro.PELSATRA.Servicos
{
    /// <summary>
    /// A record kept by the stand-in servers, with the state a cancellation gives it.
    /// </summary>
    public class Guardado<T>
    {
        public T Dado { get; set; }
        public bool Cancelado { get; set; }
        public int? Motivo { get; set; }
        public string Observacao { get; set; }
        public int? CodigoUsuario { get; set; }
        public DateTime DataHora { get; set; }
    }

    /// <summary>
    /// The memory of the stand-in servers. A test may add to the seed through Semente.
    /// </summary>
    public static class Servidor
    {
        internal static readonly object Trava = new object();
        private static readonly Dictionary<string, int> _numeros = new Dictionary<string, int>();
        private static Semente _semente;

        private static class Tabela<T>
        {
            public static readonly List<Guardado<T>> Lista = new List<Guardado<T>>();
        }

        /// <summary>Path of the seed file; by default Semente.xml beside this assembly.</summary>
        public static string ArquivoSemente { get; set; }

        /// <summary>What only the servers hold, read from the seed file on first use.</summary>
        public static Semente Semente
        {
            get
            {
                lock (Trava)
                {
                    if (_semente == null)
                    {
                        string arquivo = ArquivoSemente ?? Path.Combine(Path.GetDirectoryName(typeof(Servidor).Assembly.Location), "Semente.xml");
                        if (File.Exists(arquivo))
                            using (var s = File.OpenRead(arquivo))
                                _semente = (Semente)Xml(typeof(Semente)).Deserialize(s);
                        else
                            _semente = new Semente();
                        Carregada(_semente);
                    }
                    return _semente;
                }
            }
            set { lock (Trava) Carregada(_semente = value); }
        }

        /// <summary>When the seed was loaded, which is when its rows changed; a test may date it back.</summary>
        public static DateTime CargaSemente { get; set; }

        private static readonly ConditionalWeakTable<object, object> _alteracoes = new ConditionalWeakTable<object, object>();
        private static readonly object DaSemente = new object();

        /// <summary>
        /// When a row of the reference tables changed: the seed's rows as of the seed's load, a
        /// row put in later as of the first answer of the tables after it. A row changed in place
        /// keeps its time.
        /// </summary>
        internal static DateTime Alteracao(object linha)
        {
            lock (Trava)
            {
                var d = _alteracoes.GetValue(linha, x => DateTime.Now);
                return d == DaSemente ? CargaSemente : (DateTime)d;
            }
        }

        private static void Carregada(Semente semente)
        {
            CargaSemente = DateTime.Now;
            if (semente != null && semente.DadosBasicos != null)
                foreach (var p in typeof(UGC.DadoBasico).GetProperties())
                    foreach (var linha in (Array)p.GetValue(semente.DadosBasicos) ?? new object[0])
                    {
                        _alteracoes.Remove(linha);
                        _alteracoes.Add(linha, DaSemente);
                    }
        }

        /// <summary>Next number of a numbering series, starting at 1.</summary>
        internal static int Proximo(string serie)
        {
            lock (Trava)
            {
                int n;
                _numeros.TryGetValue(serie, out n);
                _numeros[serie] = ++n;
                return n;
            }
        }

        /// <summary>Check digit (modulo 11) that goes with a certificate number.</summary>
        internal static int Digito(int numero)
        {
            int soma = 0, peso = 2;
            foreach (char c in numero.ToString().Reverse())
            {
                soma += (c - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = 11 - soma % 11;
            return resto >= 10 ? 0 : resto;
        }

        internal static T Guardar<T>(T dado)
        {
            lock (Trava)
                Tabela<T>.Lista.Add(new Guardado<T> { Dado = dado, DataHora = DateTime.Now });
            return dado;
        }

        /// <summary>Every record of a kind kept so far, cancelled ones included.</summary>
        public static List<Guardado<T>> Registros<T>()
        {
            lock (Trava)
                return Tabela<T>.Lista.ToList();
        }

        internal static List<T> Ativos<T>(Func<T, bool> filtro)
        {
            return Registros<T>().Where(x => !x.Cancelado && filtro(x.Dado)).Select(x => x.Dado).ToList();
        }

        internal static T Primeiro<T>(Func<T, bool> filtro) where T : class
        {
            return Registros<T>().Select(x => x.Dado).LastOrDefault(filtro);
        }

        /// <summary>Marks the kept record that matches as cancelled; false when none does.</summary>
        internal static bool Cancelar<T>(Func<T, bool> filtro, int? motivo, string observacao, int? codigoUsuario, Action<T> mudarSituacao)
        {
            lock (Trava)
            {
                var g = Tabela<T>.Lista.LastOrDefault(x => filtro(x.Dado));
                if (g == null)
                    return false;
                g.Cancelado = true;
                g.Motivo = motivo;
                g.Observacao = observacao;
                g.CodigoUsuario = codigoUsuario;
                if (mudarSituacao != null)
                    mudarSituacao(g.Dado);
                return true;
            }
        }

        /// <summary>A filter that was not given matches everything; text compares without case.</summary>
        internal static bool Igual(string valor, string filtro)
        {
            if (string.IsNullOrWhiteSpace(filtro))
                return true;
            return valor != null && string.Equals(valor.Trim(), filtro.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        internal static bool Igual(int? valor, int? filtro)
        {
            return !filtro.HasValue || valor == filtro;
        }

        internal static bool Entre(DateTime? data, DateTime? inicio, DateTime? fim)
        {
            if (inicio.HasValue && (!data.HasValue || data.Value.Date < inicio.Value.Date))
                return false;
            if (fim.HasValue && (!data.HasValue || data.Value.Date > fim.Value.Date))
                return false;
            return true;
        }

        internal static string Valor(UGC.NumeroPlaca p) { return p == null ? null : p.Valor; }
        internal static string Valor(UGC.NumeroChassi c) { return c == null ? null : c.Valor; }
        internal static string Valor(UGC.NumeroRENAVAM r) { return r == null ? null : r.Valor; }

        /// <summary>
        /// The document the server holds for a record: the record itself, as XML. The
        /// stand-in renders no PDF.
        /// </summary>
        internal static byte[] Documento(object registro)
        {
            if (registro == null)
                return null;
            using (var m = new MemoryStream())
            {
                Xml(registro.GetType()).Serialize(m, registro);
                return m.ToArray();
            }
        }

        private static readonly Dictionary<Type, XmlSerializer> _serializadores = new Dictionary<Type, XmlSerializer>();

        /// <summary>
        /// XML form of the data types. An enum of which the program names no member has no
        /// value XML could write, so properties of such enums are left out; OCCHIO and
        /// ZALDENEX types that share a name with a UGC type get the service as suffix.
        /// </summary>
        private static XmlSerializer Xml(Type tipo)
        {
            lock (_serializadores)
            {
                XmlSerializer x;
                if (!_serializadores.TryGetValue(tipo, out x))
                {
                    var ignorar = new XmlAttributeOverrides();
                    var tipos = typeof(Servidor).Assembly.GetTypes().Where(t => t.IsPublic).ToList();
                    foreach (var t in tipos.Where(t => !t.Namespace.EndsWith(".UGC") && tipos.Any(u => u.Namespace.EndsWith(".UGC") && u.Name == t.Name)))
                        ignorar.Add(t, new XmlAttributes { XmlType = new XmlTypeAttribute(t.Name + t.Namespace.Substring(t.Namespace.LastIndexOf('.') + 1)) });
                    foreach (var t in tipos.Where(t => t.IsClass))
                        foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        {
                            var e = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                            if (e.IsEnum && Enum.GetValues(e).Length == 0)
                                ignorar.Add(t, p.Name, new XmlAttributes { XmlIgnore = true });
                        }
                    _serializadores[tipo] = x = new XmlSerializer(tipo, ignorar);
                }
                return x;
            }
        }

        /// <summary>Calls the program makes only to report something (logs, heartbeats).</summary>
        public static List<string> Avisos { get; } = new List<string>();

        internal static void Anotar(string formato, params object[] args)
        {
            lock (Trava)
                Avisos.Add(DateTime.Now.ToString("s") + " " + string.Format(formato, args));
        }

        internal static UGC.UsuarioPortal UsuarioPortal(int codigo)
        {
            var u = Semente.Usuarios.FirstOrDefault(x => x.Usuario != null && x.Usuario.Codigo == codigo);
            return u == null ? new UGC.UsuarioPortal { Codigo = codigo } : u.Usuario;
        }

        /// <summary>The portal user of a CPF: none without a CPF, one with only the CPF when the seed has none.</summary>
        internal static UGC.UsuarioPortal UsuarioPortal(string cpf)
        {
            if (string.IsNullOrWhiteSpace(cpf))
                return null;
            var u = Semente.Usuarios.FirstOrDefault(x => x.Usuario != null && x.Usuario.CPF == cpf);
            return u == null ? new UGC.UsuarioPortal { CPF = cpf } : u.Usuario;
        }

        /// <summary>A shallow copy of a record, so that what is kept is not changed through the original.</summary>
        internal static T Copia<T>(T dado) where T : class
        {
            return dado == null ? null : (T)typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dado, null);
        }
    }
}
