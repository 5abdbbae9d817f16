/*
 * Keeps one process-wide Programa object that loads the agency code and serial from a binary file
 * under the common program files folder and writes them back, and wraps the UGC and Occhio web
 * services, the local database and error reporting behind static members. Login calls WSEnvioUGC
 * and stores the portal user on the singleton, switching to fixed offline values when the
 * connection fails. Machine data is gathered on a separate thread and saved to the Maquinas table.
 * EnviaMaquina later sends those rows and empties the table only after the send returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Data.SqlClient;
using System.Management;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Uteis.exception;
using Banco = VistoriaPro.PELSATRA.Negocio.Persistencia.Banco;

namespace VistoriaPro.PELSATRA.Negocio
{
	/// <summary>
	/// Only instance fields without NonSerialized go into certificados.dat, including the portal
	/// user properties, but Deserialize reads back just CodOrgao and Serial.
	/// </summary>
	[Serializable]
	public class Programa {
		private readonly string _arquivo = null;
		/// <summary>
		/// NonSerialized keeps these paths and the PIN in memory only, so they are never written to
		/// the file.
		/// </summary>
		[NonSerialized] public string CaminhoSalvarCertificado;
		[NonSerialized] public string CaminhoImportarAnaliseGasesAlfatest;
		[NonSerialized] public string CaminhoSalvarMascara;
		[NonSerialized] public string CaminhoImportarMovel;
		[NonSerialized] public string PIN;

		public int CodOrgao { get; set; }
		public string Serial { get; private set; }

		public int CodigoUsuarioPortal { get; set; }
		public string NomeUsuarioPortal { get; set; }
		public string CPFUsuarioPortal { get; set; }

		/// <summary>
		/// Created on the first read of Instancia and reused for the rest of the process.
		/// </summary>
		private static Programa _instance;

		public bool Offline { get; set; }

		/// <summary>
		/// Loading runs immediately, so the first Instancia read touches the disk and can throw if
		/// the file cannot be read or holds a type the binder rejects.
		/// </summary>
		private Programa() {
			string caminho = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "vistoriapro");
			_arquivo = Path.Combine(caminho, "certificados.dat");
			Deserialize();
		}

		public static Programa Instancia {
			get { return _instance ?? (_instance = new Programa()); }
		}

		/// <summary>
		/// Lets the formatter resolve only the Programa type, matched by full name with the
		/// assembly name ignored; any other type in the stream raises SerializationException.
		/// </summary>
		private sealed class ProgramaBinder : SerializationBinder {
			public override Type BindToType(string assemblyName, string typeName) {
				if (typeName == typeof(Programa).FullName)
					return typeof(Programa);
				throw new SerializationException("Tipo não permitido: " + typeName);
			}
		}

		/// <summary>
		/// When the file is absent nothing changes, leaving CodOrgao at 0 and Serial null until
		/// Serialize runs. The deserialized copy is dropped once its two values are taken.
		/// </summary>
		private void Deserialize() {
			if( File.Exists(_arquivo) ) {
				using (FileStream fs = File.Open(_arquivo, FileMode.Open, FileAccess.Read, FileShare.Read)) {
					var bin = new BinaryFormatter();
					bin.Binder = new ProgramaBinder();
					Programa p = (Programa) bin.Deserialize(fs);
					CodOrgao = p.CodOrgao;
					Serial = p.Serial;
				}
			}
		}

		/// <summary>
		/// A missing or empty Serial gets a new GUID before writing, so the first save fixes the
		/// serial that later loads return.
		/// </summary>
		public void Serialize() {
			if( string.IsNullOrEmpty(Serial) )
				Serial = System.Guid.NewGuid().ToString();

			try {
				using (Stream s = File.OpenWrite(_arquivo)) {
					var bin = new BinaryFormatter();
					bin.Serialize(s, this);
					s.Flush();
				}
			} catch (UnauthorizedAccessException e) {
				throw new NegocioException(e.Message);
			}
		}


		/// <summary>
		/// False when no analysis system is configured and true only for Occhio;
		/// ObterPodeAnalisarProcede follows the same pattern for Procede.
		/// </summary>
		public static bool ObterPodeAcessarOcchio()
		{
		    return Parametro.Instancia.SistemaAnalise.HasValue &&
		           Parametro.Instancia.SistemaAnalise.Value == SistemaAnaliseLaudos.Occhio;
		}

		public static bool ObterPodeAnalisarProcede()
		{
		    return Parametro.Instancia.SistemaAnalise.HasValue &&
		           Parametro.Instancia.SistemaAnalise.Value == SistemaAnaliseLaudos.Procede;
		}

	    public static String URLWSUGC {
			get { return WSEnvioUGC.URL; }
		}

		public static String URLWSOcchio {
			get { return WSEnvioOcchio.URL; }
		}

		public static String VersaoInstalada {
			get { return Assembly.GetEntryAssembly().GetName().Version.ToString(); }
		}

		public static Boolean BancoRodando {
			get { return Banco.Rodando; }
		}

		public static String Servidor {
			get { return Banco.Servidor; }
		}

		/// <summary>
		/// Write-only hooks: each callback is handed to the service or database class, which uses
		/// it to decide whether to retry.
		/// </summary>
		public static Func<Boolean> TentarNovamenteIndisponivel {
			set { WSEnvioUGC.TentarNovamenteIndisponivel = value; }
		}

		public static Func<Boolean> TentarNovamenteTempoEsgotado {
			set { WSEnvioUGC.TentarNovamenteTimeout = value; }
		}

		public static Func<Boolean> TentarNovamenteTestarBD {
			set { Banco.TentarNovamente = value; }
		}
		
		public static void TestarBD() {
			Banco.TestaConexao();
		}
		
		public static void AtualizarBanco() {
			AtualizadorBanco.Atualizar();
		}

		/// <summary>
		/// SQL errors with State 0 are dropped, and so are those whose text mentions the
		/// vistoriapro_user logon on VistoriaPro4. Every other exception, including non-SQL ones,
		/// goes through EnviarErro.
		/// </summary>
		public static void LogarErro(Exception ex) {
            SqlException sqlException = ex as SqlException;
            if (sqlException != null)
            {
                SqlException sqlex = sqlException;
                if (sqlex.State == 0)
                    return; //foi desconecatdo pelo User? entao nao enviamos
                String excecao = sqlex.ToString ();
				if(excecao.Contains("vistoriapro_user") && excecao.Contains("VistoriaPro4") && excecao.Contains("logon"))
					return; //excecao de banco de dados
            }

            EnviarErro(ex.ToString());
	    }

		/// <summary>
		/// Any failure while reporting is swallowed, so logging an error never throws to the
		/// caller. The application name comes from the entry assembly, while the version comes from
		/// the assembly running this code.
		/// </summary>
		private static void EnviarErro(String mensagem) {
            try
            {
                string maquina = NomeMaquina;
                string aplicativo = Assembly.GetEntryAssembly().GetName().Name;
                string versao = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                WSEnvioUGC.LogarErro(maquina, aplicativo, versao, mensagem);
            }
            catch { }
		}
        
        public static DateTime BuscaDataHoraServidor()
        {
            return WSEnvioUGC.BuscaDataHoraServidor();
        }

		/// <summary>
		/// Reads the codes from Orgao.Instancia, so Orgao must be loaded before this runs.
		/// </summary>
		public static void ConfigurarIdentificacao() {
			int codigo = Orgao.Instancia.Codigo;
			int codigoEmpresa = Orgao.Instancia.CodigoEmpresa;
			string maquina = NomeMaquina;
			string aplicativo = Assembly.GetEntryAssembly().GetName().Name;
			string versao = Assembly.GetExecutingAssembly().GetName().Version.ToString();

			WSEnvioUGC.ConfigurarIdentificacao(codigo, codigoEmpresa, maquina, versao, aplicativo);
		}

		public static void ConfigurarConexao () {
			try {
				WSEnvioUGC.ConfigurarURL();
			} catch (Exception e) {
				throw new NegocioException(e.Message);
			}
		}
		
		/// <summary>
		/// Returns the URL in use only after WSEnvioUGC.EstouVivo returns; if that call throws, no
		/// URL is returned.
		/// </summary>
		public static String EstouVivo() {
			WSEnvioUGC.EstouVivo();
			return WSEnvioUGC.URL;
		}

		public static void EstouVivoOcchio() {
			WSEnvioOcchio.EstouVivo (Orgao.Instancia.CNPJ);
		}

		/// <summary>
		/// Starts a new thread so the caller returns at once; exceptions on that thread are
		/// reported through LogarErro instead of reaching the starting thread.
		/// </summary>
		public static void GravaMaquina() {
            //chama a parada numa nova thread para não atrasar a mágica até que tenha 0.000001 chance de atrasar alguma coisa pelo fato de mostrar a tela de login antes.
			new Thread(() => { try { LePropriedadesMaquina(); } catch (Exception ex) { LogarErro(ex); } }).Start();
		}

		/// <summary>
		/// Any exception while reading the name yields an empty string; SistemaOperacional does the
		/// same.
		/// </summary>
		public static String NomeMaquina {
			get {
				try {
					return Environment.MachineName;
				} catch { }
				return string.Empty;
			}
		}

		public static String SistemaOperacional {
			get {
				try {
					return Environment.OSVersion.VersionString;
				} catch { }
				return string.Empty;
			}
		}

		private static void LePropriedadesMaquina() {
			int codigoOrgao = Orgao.Instancia.Codigo;
			string versao = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			string serialHD = string.Empty;
			string nomeProcessador = string.Empty;
			string machine = NomeMaquina;
			string so = SistemaOperacional;

			// Physical memory in GB, summed over all rows; for example, 8589934592 bytes /
			// 1073741824 gives 8. A COM or WMI failure leaves memory at 0 and keeps whatever
			// processor text was built so far.
			double totalMemoriaGB = 0;
			try {
				using (var mc = new ManagementObjectSearcher("SELECT TotalPhysicalMemory FROM Win32_ComputerSystem")) {
					totalMemoriaGB += mc.Get()
										.Cast<ManagementObject>()
										.Sum(mo => Double.Parse(mo["TotalPhysicalMemory"].ToString()) / (1024 * 1024 * 1024));
				}
				using (ManagementClass managClass = new ManagementClass("Win32_Processor")) {
					ManagementObjectCollection managCollec = managClass.GetInstances();
					// Appends "Manufacturer - MaxClockSpeed " for each processor; Trim below
					// removes the trailing space.
					nomeProcessador = managCollec.Cast<ManagementObject>().Aggregate(nomeProcessador, (current, obj) => current + (obj.Properties["Manufacturer"].Value + " - " + obj.Properties["MaxClockSpeed"].Value + " "));
				}
			}
			catch (COMException) {}
			catch (ManagementException) {}
			
			string componentes = String.Format("Memória: {0} Processadores: {1} Sistema Operacional: {2}", totalMemoriaGB, nomeProcessador.Trim(), so);

			using (var context = new VistoriaProDataContext()) {
				// Matches the machine name case-insensitively. A new row is inserted only when
				// none matches; otherwise the existing row is updated.
				Maquina maquina = context.Maquinas.FirstOrDefault(m => m.Nome.ToUpper() == machine.ToUpper());
				if( maquina == null ) {
					maquina = new Maquina();
					context.Maquinas.InsertOnSubmit(maquina);
					maquina.Nome = machine;
				}
				maquina.CodOrgao = codigoOrgao;
				maquina.SerialHD = serialHD;
				maquina.Versao = versao;
				maquina.Componentes = componentes;

				context.SubmitChanges();
			}
		}

		/// <summary>
		/// Every stored row is sent with UltimoAcesso set to now and an empty IP. Rows are deleted
		/// only after WSEnvioUGC.EnviaMaquina returns, so if it throws they remain for the next
		/// call. An empty table sends nothing.
		/// </summary>
		public static void EnviaMaquina() {
			using (var context = new VistoriaProDataContext()) {
				var l = context.Maquinas.ToList();
				var lista = l.Select(o => new EmpresaMaquina {
					UltimoAcesso = DateTime.Now
					, Versao = o.Versao
					, Nome = o.Nome
					, Componentes = o.Componentes
					, IP = string.Empty
				}).ToList();

				if( lista.Count > 0 ) {
					WSEnvioUGC.EnviaMaquina(lista);

					context.Maquinas.DeleteAllOnSubmit(context.Maquinas);
					context.SubmitChanges();
				}
			}
		}
		
		/// <summary>
		/// ConfigurarURL runs before each login so the current service address is used. A null user
		/// means the credentials were rejected.
		/// </summary>
		public static void ValidarLogin(String cpf, String senha, bool isCertificados) {
			try {
				
				WSEnvioUGC.ConfigurarURL();
				
				VistoriaPro.PELSATRA.Servicos.UGC.UsuarioPortal u = WSEnvioUGC.ValidarLogin(cpf, senha, isCertificados);
				if (u == null)
					throw new NegocioException( "Usuário e/ou senha incorretos!" );

				Instancia.CodigoUsuarioPortal = u.Codigo;
				Instancia.NomeUsuarioPortal = u.Nome;
				Instancia.CPFUsuarioPortal = u.CPF;
			} catch (ConexaoException) {
				Instancia.CodigoUsuarioPortal = 6;
				Instancia.NomeUsuarioPortal = "Off";
				Instancia.CPFUsuarioPortal = "12345678909";
				Instancia.Offline = true;
				throw;
			}
		}
		
		public static string RequisitarNovaSenha(string cpf) {
			return WSEnvioUGC.RequisitarNovaSenha(cpf);
		}
        /// <summary>
        /// With validarArquivo64bits false the copy always runs; with true it runs only when
        /// 64bits.txt exists in the common vistoriapro folder. Each file in drivers64 replaces the
        /// file of the same name in the startup folder.
        /// </summary>
        public static void CopiarDrivers64Bits(bool validarArquivo64bits)
        {
            string caminho = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "vistoriapro");
            string arquivo64bits = Path.Combine(caminho, "64bits.txt");
            if (!validarArquivo64bits || File.Exists(arquivo64bits))
            {
                var caminho64bits = Path.Combine(Application.StartupPath, "drivers64");
                var arquivos = Directory.GetFiles(caminho64bits);
                foreach (var arquivoatual in arquivos)
                {
                    // Strips the folder path and backslashes to get the bare name; for example,
                    // "C:\App\drivers64\x.dll" becomes "\x.dll" and then "x.dll".
                    var nomearquivo = arquivoatual.Replace(caminho64bits, string.Empty).Replace(@"\", string.Empty);
                    var caminhoAtual = Path.Combine(Application.StartupPath, nomearquivo);
                    var caminhoNovo = Path.Combine(caminho64bits, nomearquivo);

                    if (File.Exists(caminhoAtual))
                    {
                        // An existing file is kept as name_old, and any earlier _old is deleted
                        // first because File.Move fails when the target already exists.
                        string caminhoOld = caminhoAtual + "_old";
                        if(File.Exists(caminhoOld))
                        {
                            File.Delete(caminhoOld);
                        }
                        File.Move(caminhoAtual, caminhoOld);
                    }

                    {
                        File.Copy(caminhoNovo, caminhoAtual, true);
                    }
                }
            }
        }
    }
}
