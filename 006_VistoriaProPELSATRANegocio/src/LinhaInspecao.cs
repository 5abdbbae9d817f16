/*
 * Represents an inspection line and keeps a static cache of every line read from the database.
 * Insere, Altera and Exclui write through a short-lived data context, then reload the cache and
 * push the whole list to the UGC web service through Enviar. AlteraBrilhoContraste,
 * AlteraCapturaVideo and AlteraConfiguracao each save one group of columns; they neither reload
 * the cache nor send anything. Reading a row back resolves its municipality through Municipio's
 * cache, so that cache must be able to load first.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Uteis.exception;
using System.Windows.Forms;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class LinhaInspecao
    {
        /// <summary>
        /// Lazy cache filled by BuscarTodosInterno. Null means it has not been loaded yet, and each
        /// reload replaces the whole list instead of editing it in place.
        /// </summary>
        private static List<LinhaInspecao> _linhas;

        public int Codigo { get; set; }
        public string Nome { get; set; }
        public TipoLinhaInspecao Tipo { get; set; }
        public string Maquina { get; set; }
        public string NomePlaca { get; set; }
        public string TipoPlaca { get; set; }
        public string BrilhoFG0 { get; set; }
        public string ContrasteFG0 { get; set; }
        public string NivelFG0 { get; set; }
        public string BrilhoFG1 { get; set; }
        public string ContrasteFG1 { get; set; }
        public string NivelFG1 { get; set; }
        public string BrilhoFG2 { get; set; }
        public string ContrasteFG2 { get; set; }
        public string NivelFG2 { get; set; }
        public string BrilhoFG3 { get; set; }
        public string ContrasteFG3 { get; set; }
        public string NivelFG3 { get; set; }
        public string CameraPanoramica { get; set; }
        public string CameraDianteira { get; set; }
        public string CameraTraseira { get; set; }
        public string Delay { get; set; }
        public string IPCameraDianteira { get; set; }
        public string IPCameraTraseira { get; set; }
        public string IPCameraPanoramica { get; set; }
        public string TipoPlacaIO { get; set; }
        public string ConfiguracaoEletricaSensores { get; set; }
        public string LogicaAquisicao { get; set; }
        public string SentidoAquisicao { get; set; }
        public string PortaCOM { get; set; }
        public string TempoCapturaDianteira { get; set; }
        public string TempoCapturaTraseira { get; set; }
        public int CodigoMonitoramentoFilmagem { get; set; }
        public bool CapturarSemSinalVideo { get; set; }
        public string Opacimetro { get; set; }
        public string AnalisadorGases { get; set; }
        public string MedidorNivelSonoro { get; set; }
        public string LinhaMecanizada { get; set; }
        /// <summary>
        /// Null is copied unchanged both to the database row and to the UGC object.
        /// </summary>
        public int? Numero { get; set; }
        public Municipio Municipio { get; set; }
        public bool ExecutarRotinasAutomaticas { get; set; }

        public LinhaInspecao Self { get { return this; } }
        
        public string CaminhoVideos { get; set; }
        /// <summary>
        /// Worked out again on every read: true only when CaminhoVideos is non-empty and that
        /// directory exists at that moment. A removed or unreachable folder therefore turns
        /// recording off without any save.
        /// </summary>
        public bool GravarVideo
        {
            get
            {
                if (!string.IsNullOrEmpty(this.CaminhoVideos))
                    return System.IO.Directory.Exists(CaminhoVideos);
                return false;
            }
        }

        public LinhaInspecao()
            :base()
        {
        }

        /// <summary>
        /// Builds the full object from a database row and is used only when the cache is loaded.
        /// The type code is cast straight to TipoLinhaInspecao, so a number with no matching member
        /// still yields an enum value.
        /// </summary>
        private LinhaInspecao(Persistencia.LinhaInspecao l)
        {
            this.Codigo = l.CodLinhaInspecao;
            this.Nome = l.Nome;
            this.Tipo = (TipoLinhaInspecao)l.CodTipoLinhaInspecao;
            this.Maquina = l.Maquina;
            this.NomePlaca = l.NomePlaca;
            this.TipoPlaca = l.TipoPlaca;
            this.BrilhoFG0 = l.BrilhoFG0;
            this.ContrasteFG0 = l.ContrasteFG0;
            this.NivelFG0 = l.NivelFG0;
            this.BrilhoFG1 = l.BrilhoFG1;
            this.ContrasteFG1 = l.ContrasteFG1;
            this.NivelFG1 = l.NivelFG1;
            this.BrilhoFG2 = l.BrilhoFG2;
            this.ContrasteFG2 = l.ContrasteFG2;
            this.NivelFG2 = l.NivelFG2;
            this.BrilhoFG3 = l.BrilhoFG3;
            this.ContrasteFG3 = l.ContrasteFG3;
            this.NivelFG3 = l.NivelFG3;
            this.CameraPanoramica = l.CameraPanoramica;
            this.CameraDianteira = l.CameraDianteira;
            this.CameraTraseira = l.CameraTraseira;
            this.TipoPlacaIO = l.TipoPlacaIO;
            this.ConfiguracaoEletricaSensores = l.ConfiguracaoEletricaSensores;
            this.LogicaAquisicao = l.LogicaAquisicao;
            this.SentidoAquisicao = l.SentidoAquisicao;
            this.PortaCOM = l.PortaCOM;
            this.TempoCapturaDianteira = l.TempoCapturaDianteira;
            this.TempoCapturaTraseira = l.TempoCapturaTraseira;
            this.CodigoMonitoramentoFilmagem = l.CodMonitoramentoFilmagem;
            this.CapturarSemSinalVideo = l.CapturarSemSinalVideo;
            this.Delay = l.Delay;
            this.AnalisadorGases = l.AnalisadorGases;
            this.Opacimetro = l.Opacimetro;
            this.MedidorNivelSonoro = l.MedidorNivelSonoro;
            this.LinhaMecanizada = l.LinhaMecanizada;
            this.IPCameraDianteira = l.IPCameraDianteira;
            this.IPCameraTraseira = l.IPCameraTraseira;
            this.IPCameraPanoramica = l.IPCameraPanoramica;            
            this.Numero = l.Numero;
            // Looks the municipality up in Municipio's cache. First throws if the stored code is
            // not there, and that fails the whole cache load.
            if (l.CodMunicipio.HasValue)
                this.Municipio = Municipio.BuscarTodos().First(m => m.Codigo == l.CodMunicipio);
            this.ExecutarRotinasAutomaticas = l.ExecutarRotinasAutomaticas;
            this.CaminhoVideos = l.CaminhoVideos;
        }

        /// <summary>
        /// Builds the object sent to the UGC service, and only part of the line goes out: cameras,
        /// IP addresses, brightness and contrast, the video path and Maquina are not mapped.
        /// NomePlaca and TipoPlaca travel as PlacaVideo and FormatoVideo. Monitoring and city are
        /// sent as objects that hold only their codes.
        /// </summary>
        private Servicos.UGC.LinhaInspecao MapearUGC()
        {
            Servicos.UGC.LinhaInspecao linha = new Servicos.UGC.LinhaInspecao();
            linha.Codigo = this.Codigo;
            linha.Nome = this.Nome;
            linha.TipoLinha = (int)this.Tipo;            
            linha.Monitoramento = new Servicos.UGC.MonitoramentoFilmagem() { Codigo = this.CodigoMonitoramentoFilmagem };
            linha.TipoPlacaIO = this.TipoPlacaIO;
            linha.PortaCOMPlacaIO = this.PortaCOM;
            linha.ConfiguracaoEletricaSensores = this.ConfiguracaoEletricaSensores;
            linha.LogicaAquisicao = this.LogicaAquisicao;
            linha.SentidoAquisicao = this.SentidoAquisicao;
            linha.TempoCapturaDianteira = this.TempoCapturaDianteira;
            linha.TempoCapturaTraseira = this.TempoCapturaTraseira;
            linha.PlacaVideo = this.NomePlaca;
            linha.FormatoVideo = this.TipoPlaca;
            linha.Delay = this.Delay;
            linha.AnalisadorGases = this.AnalisadorGases;
            linha.LinhaMecanizada = this.LinhaMecanizada;
            linha.MedidorNivelSonoro = this.MedidorNivelSonoro;
            linha.Opacimetro = this.Opacimetro;
            linha.Numero = this.Numero;
            if (this.Municipio != null)
                linha.Cidade = new Servicos.UGC.Cidade() { Codigo = this.Municipio.Codigo };
            return linha;
        }

        /// <summary>
        /// Writes the general fields used by Insere and Altera. Configuration, image and camera
        /// columns are written by the separate Persiste methods, and Codigo is not written here.
        /// </summary>
        private void Persiste(Persistencia.LinhaInspecao l)
        {
            l.Nome = this.Nome;
            l.CodTipoLinhaInspecao = (int)this.Tipo;            
            l.LinhaMecanizada = this.LinhaMecanizada;
            l.AnalisadorGases = this.AnalisadorGases;
            l.Opacimetro = this.Opacimetro;
            l.MedidorNivelSonoro = this.MedidorNivelSonoro;
            l.Numero = this.Numero;            
            // Cleared first so that a line whose Municipio was removed also loses the stored code
            // instead of keeping the old one.
            l.CodMunicipio = null;
            if (this.Municipio != null)
                l.CodMunicipio = this.Municipio.Codigo;
        }

        /// <summary>
        /// Columns saved by AlteraConfiguracao. LinhaMecanizada and the three equipment fields are
        /// also written by Persiste, so either path updates them.
        /// </summary>
        private void PersisteConfiguracao(Persistencia.LinhaInspecao l)
        {
            l.NomePlaca = this.NomePlaca;
            l.TipoPlaca = this.TipoPlaca;
            l.TipoPlacaIO = this.TipoPlacaIO;
            l.ConfiguracaoEletricaSensores = this.ConfiguracaoEletricaSensores;
            l.LogicaAquisicao = this.LogicaAquisicao;
            l.SentidoAquisicao = this.SentidoAquisicao;
            l.PortaCOM = this.PortaCOM;
            l.TempoCapturaDianteira = this.TempoCapturaDianteira;
            l.TempoCapturaTraseira = this.TempoCapturaTraseira;
            l.CodMonitoramentoFilmagem = this.CodigoMonitoramentoFilmagem;
            l.CapturarSemSinalVideo = this.CapturarSemSinalVideo;
            l.LinhaMecanizada = this.LinhaMecanizada;
            l.AnalisadorGases = this.AnalisadorGases;
            l.Opacimetro = this.Opacimetro;
            l.MedidorNivelSonoro = this.MedidorNivelSonoro;
            l.Delay = this.Delay;
            l.ExecutarRotinasAutomaticas = this.ExecutarRotinasAutomaticas;
            l.CaminhoVideos = this.CaminhoVideos;
            l.Maquina = this.Maquina;
            l.IPCameraDianteira = this.IPCameraDianteira;
            l.IPCameraTraseira = this.IPCameraTraseira;
            l.IPCameraPanoramica = this.IPCameraPanoramica;
        }

        /// <summary>
        /// Brightness, contrast and level for FG indices 0 to 3, saved by AlteraBrilhoContraste.
        /// </summary>
        private void PersisteBrilhoContraste(Persistencia.LinhaInspecao l)
        {
            l.BrilhoFG0 = this.BrilhoFG0;
            l.ContrasteFG0 = this.ContrasteFG0;
            l.NivelFG0 = this.NivelFG0;
            l.BrilhoFG1 = this.BrilhoFG1;
            l.ContrasteFG1 = this.ContrasteFG1;
            l.NivelFG1 = this.NivelFG1;
            l.BrilhoFG2 = this.BrilhoFG2;
            l.ContrasteFG2 = this.ContrasteFG2;
            l.NivelFG2 = this.NivelFG2;
            l.BrilhoFG3 = this.BrilhoFG3;
            l.ContrasteFG3 = this.ContrasteFG3;
            l.NivelFG3 = this.NivelFG3;            
        }

        /// <summary>
        /// Only the three camera fields, saved by AlteraCapturaVideo.
        /// </summary>
        private void PersisteCapturaVideo(Persistencia.LinhaInspecao l)
        {
            l.CameraPanoramica = this.CameraPanoramica;
            l.CameraDianteira = this.CameraDianteira;
            l.CameraTraseira = this.CameraTraseira;
        }

        public override string ToString()
        {
            return this.Nome;
        }

        /// <summary>
        /// Inserts a new row from the general fields, then rebuilds the cache and sends every line
        /// to UGC. Enviar reloads the cache once more before sending. This object's own Codigo is
        /// not updated by this method.
        /// </summary>
        public void Insere()
        {
            var linha = new Persistencia.LinhaInspecao();
            this.Persiste(linha);
            using (VistoriaProDataContext dc = new VistoriaProDataContext())
            {
                dc.LinhaInspecaos.InsertOnSubmit(linha);
                dc.SubmitChanges();
            }
            BuscarTodosInterno();
            Enviar();
        }

        /// <summary>
        /// Updates the stored row for Codigo with the general fields. First throws if no row has
        /// that code. The cache reload and the UGC send run only after a successful submit.
        /// </summary>
        public void Altera()
        {
            using (VistoriaProDataContext dc = new VistoriaProDataContext())
            {
                var linha = dc.LinhaInspecaos.First(x => x.CodLinhaInspecao == this.Codigo);
                this.Persiste(linha);
                dc.SubmitChanges();
            }
            BuscarTodosInterno();
            Enviar();
        }
        
        /// <summary>
        /// Saves only the image settings for this line. The cache is not reloaded, so BuscarTodos
        /// keeps returning the old values until another write or Enviar reloads it.
        /// </summary>
        public void AlteraBrilhoContraste()
        {
            using (VistoriaProDataContext dc = new VistoriaProDataContext())
            {
                var linha = dc.LinhaInspecaos.First(x => x.CodLinhaInspecao == this.Codigo);
                this.PersisteBrilhoContraste(linha);
                dc.SubmitChanges();
            }
        }

        public void AlteraCapturaVideo()
        {
            using (VistoriaProDataContext dc = new VistoriaProDataContext())
            {
                var linha = dc.LinhaInspecaos.First(x => x.CodLinhaInspecao == this.Codigo);
                this.PersisteCapturaVideo(linha);
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// Saves the hardware and capture settings the same way, without touching the cache or
        /// sending to UGC. First throws when Codigo matches no row.
        /// </summary>
        public void AlteraConfiguracao()
        {
            using (VistoriaProDataContext dc = new VistoriaProDataContext())
            {
                var linha = dc.LinhaInspecaos.First(x => x.CodLinhaInspecao == this.Codigo);
                this.PersisteConfiguracao(linha);
                dc.SubmitChanges();
            }
        }
        
        /// <summary>
        /// Refuses to delete a line that any Movimento refers to, throwing NegocioException before
        /// anything changes. Otherwise it deletes the line, reloads the cache and resends the
        /// remaining lines.
        /// </summary>
        public void Exclui()
        {
            using (VistoriaProDataContext dc = new VistoriaProDataContext())
            {
                var mvto = dc.Movimentos.FirstOrDefault(x => x.CodLinhaInspecao == this.Codigo);
                if (mvto != null)
                {
                    throw new NegocioException("A linha não pode ser excluída, pois há movimentos capturados nela.");
                }
                var linha = dc.LinhaInspecaos.First(x => x.CodLinhaInspecao == this.Codigo);
                dc.LinhaInspecaos.DeleteOnSubmit(linha);
                dc.SubmitChanges();
            }
            BuscarTodosInterno();
            Enviar();
        }

        /// <summary>
        /// Reads every row into a fresh list and swaps it in with one assignment at the end. A
        /// failure while reading leaves the previous cache as it was.
        /// </summary>
        private static void BuscarTodosInterno()
        {
            var linhas = new List<LinhaInspecao>();
            using (VistoriaProDataContext dc = new VistoriaProDataContext())
            {
                var dados = dc.LinhaInspecaos.Select(l => l);
                foreach (var l in dados)
                {                    
                    linhas.Add(new LinhaInspecao(l));
                }
            }
            _linhas = linhas;
        }

        /// <summary>
        /// Goes straight to the database and bypasses the cache. It returns a partial object
        /// holding only Codigo, Nome and Maquina, or null when no row matches; every other property
        /// keeps its default.
        /// </summary>
        public static LinhaInspecao BuscarPorCodigo(int codigo)
        {
            using (VistoriaProDataContext dc = new VistoriaProDataContext())
            {
                var l = dc.LinhaInspecaos.FirstOrDefault(x => x.CodLinhaInspecao == codigo);
                if (l != null)
                {
                    return new LinhaInspecao()
                    {
                        Codigo = l.CodLinhaInspecao,
                        Nome = l.Nome,
                        Maquina = l.Maquina
                    };
                }
                return null;
            }
        }

        /// <summary>
        /// Loads the cache on first use and afterwards returns the same list instance. Callers that
        /// change that list change what later callers see.
        /// </summary>
        public static List<LinhaInspecao> BuscarTodos()
        {
            if (_linhas == null)
            {
                BuscarTodosInterno();
            }
            return _linhas;
        }

        /// <summary>
        /// Searches the cache. Unlike BuscarPorCodigo it returns the full object, but it throws
        /// when the code is unknown.
        /// </summary>
        public static LinhaInspecao Buscar(int codigo)
        {            
            return BuscarTodos().First(x => x.Codigo == codigo);
        }

        /// <summary>
        /// Reloads the cache from the database so the send reflects the latest stored state, then
        /// maps every line and sends the complete list in one call.
        /// </summary>
        public static void Enviar()
        {
            BuscarTodosInterno();
            var linhas = _linhas.Select(x => x.MapearUGC()).ToList();
            VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.EnviaLinhaInspecao(linhas);
        }
    }
}
