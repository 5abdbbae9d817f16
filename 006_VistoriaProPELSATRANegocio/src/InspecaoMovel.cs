using System;
using System.Collections.Generic;
using System.Linq;

using VistoriaPro.PELSATRA.Uteis;
using System.Data.Linq;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Negocio.Enums;
using System.Drawing;
using UGC.Comum.Negocio.Dominio;
using Calnonex.Util.Text;
using VistoriaPro.PELSATRA.Uteis.exception;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using System.IO;

namespace VistoriaPro.PELSATRA.Negocio
{
    public partial class InspecaoMovel
    {
        /// <summary>
        /// Size of the extra reduced copies that Exportar writes into the "especiais_320_240"
        /// folder when Parametro.Instancia.ExportarImagensFormatoReduzido is set; nothing else
        /// reads these two constants.
        /// </summary>
        private const int LarguraReduzida = 320;
        private const int AlturaReduzida = 240;
        #region Atributos
        /// <summary>
        /// When this has a value the inspection is linked to a Movimento row. Situation changes,
        /// locking, clearing, plate correction, certificate checks and photo or hash fallbacks then
        /// read or write that row as well. Duplicar sets it to null so that the copy stands alone.
        /// </summary>
        public int? CodigoMovimento { get; set; }
        public long? CodigoMovimentoOriginal { get; set; }
        /// <summary>
        /// Key of the InspecaoMovel row; 0 means the object has not been inserted yet. Insere fills
        /// it from the database after the insert, GravarFoto does nothing while it is not positive,
        /// and CarregaObjeto in edit mode compares it with NumeroPassagem instead of the key.
        /// </summary>
        public int Codigo { get; set; }
        public long? CodigoInspecaoMovelOriginal { get; set; }
        public NumeroPlaca Placa { get; set; }
        public NumeroChassi Chassi { get; set; }
        public bool ProcessouOCR { get; set; }
        /// <summary>
        /// A public field rather than a property, so it cannot take a property breakpoint.
        /// ExecutaOCR clears it and then writes it from the delegate handed to
        /// Paralelo.RodaEmThread.
        /// </summary>
        public NumeroPlaca PlacaOCR;
        public NumeroPlaca PlacaOCREstatistico { get; set; }
        public NumeroPlaca PlacaOCRCalnonex { get; set; }
        /// <summary>
        /// Loading maps a null database value to 0, so 0 can mean either no occurrences or no value
        /// stored.
        /// </summary>
        public int OcorrenciasOCREstatistico { get; set; }
        public string OrdemServico { get; set; }

        /// <summary>
        /// Holds at most one entry per category as far as SetFoto and SetFotoMD5 are concerned,
        /// because both update the first entry whose CodCategoriaFoto matches before they add a new
        /// one. Insere, MapearUGC and EnviarEdicao read this list, not the cached Image fields.
        /// </summary>
        public List<InspecaoMovelFoto> Fotos { get; set; }

        /// <summary>
        /// Each field caches the last Image assigned through its Foto* property. Loading from an
        /// InspecaoMovel row leaves them null, so the getters then fall back to a database read
        /// keyed by Codigo.
        /// </summary>
        private System.Drawing.Image _traseira;
        private System.Drawing.Image _dianteira;
        private System.Drawing.Image _panoramica;

        public LinhaInspecao Linha { get; set; }
        /// <summary>
        /// The emission timers measure from this local time. The server time on the next line comes
        /// from WSEnvioUGC at capture and drives export file names, the date-range searches and the
        /// photo timestamps written by Insere.
        /// </summary>
        public DateTime DataHoraAquisicaoLocal { get; set; }
        public DateTime DataHoraAquisicaoServidor { get; set; }
        /// <summary>
        /// 0 means the remote service has not yet assigned a passage number. Insere leaves the
        /// column unset in that case, and the static EnviarImagensCaptura uploads exactly the rows
        /// still holding 0.
        /// </summary>
        public long NumeroPassagem { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public bool? GravouVideo { get; set; }
        public string ArquivoFilmagem { get; set; }
        public bool Anexado { get; set; }
        public bool EmEdicao { get; set; }
        public bool? Conforme { get; set; }
        public string Maquina { get; set; }
        /// <summary>
        /// Bloquear and Desbloquear write the machine name or an empty string to the database only.
        /// Limpar is the one action that also resets this in-memory value.
        /// </summary>
        public string BloqueadoPor { get; set; }
        public SituacaoInspecaoMovel Situacao { get; set; }
        /// <summary>
        /// Set from Orgao.Instancia.Tipo during capture and read back from the row on load.
        /// ObterTamanhosImagem consults Orgao.Instancia.Tipo directly and not this property.
        /// </summary>
        public TipoOrgao TipoOrgao { get; set; }

        /// <summary>
        /// The getter returns the cached field when it is set and otherwise queries the database.
        /// Reading this inside a loop costs a round trip per read while the field is unset.
        /// </summary>
        public Image FotoTraseira
        {
            get
            {
                if (_traseira != null) return _traseira;
                return GetFotoImage(TipoCategoriaFoto.Traseira);
            }
            set { _traseira = value; SetFoto(value, TipoCategoriaFoto.Traseira); }
        }

        /// <summary>
        /// Works like FotoTraseira. The setter both caches the Image and stores its bytes in Fotos
        /// through SetFoto, so assigning here is what makes Insere persist the new picture.
        /// </summary>
        public Image FotoDianteira
        {
            get
            {
                if (_dianteira != null) return _dianteira;
                return GetFotoImage(TipoCategoriaFoto.Dianteira);
            }
            set { _dianteira = value; SetFoto(value, TipoCategoriaFoto.Dianteira); }
        }

        public Image FotoPanoramica
        {
            get
            {
                if (_panoramica != null) return _panoramica;
                return GetFotoImage(TipoCategoriaFoto.Panoramica);
            }
            set { _panoramica = value; SetFoto(value, TipoCategoriaFoto.Panoramica); }
        }

        /// <summary>
        /// The getter prefers the hash held in Fotos and then falls back to the database as
        /// described in GetFotoMD5; the setter ignores null or empty hashes, so it cannot clear a
        /// stored hash.
        /// </summary>
        public string FotoTraseiraMD5
        {
            get { return GetFotoMD5(TipoCategoriaFoto.Traseira); }
            set { SetFotoMD5(value, TipoCategoriaFoto.Traseira); }
        }

        public string FotoDianteiraMD5
        {
            get { return GetFotoMD5(TipoCategoriaFoto.Dianteira); }
            set { SetFotoMD5(value, TipoCategoriaFoto.Dianteira); }
        }

        public string FotoPanoramicaMD5
        {
            get { return GetFotoMD5(TipoCategoriaFoto.Panoramica); }
            set { SetFotoMD5(value, TipoCategoriaFoto.Panoramica); }
        }

        /// <summary>
        /// Precedence is the confirmed plate first, then the Calnonex OCR, then the statistical
        /// OCR. PlacaOCR is returned unvalidated as the last resort, so the result may be null or
        /// invalid.
        /// </summary>
        public NumeroPlaca PlacaLogica
        {
            get
            {
                if (NumeroPlaca.Validar(Placa))
                {
                    return Placa;
                }
                else if (NumeroPlaca.Validar(PlacaOCRCalnonex))
                {
                    return PlacaOCRCalnonex;
                }
                else if (NumeroPlaca.Validar(PlacaOCREstatistico))
                {
                    return PlacaOCREstatistico;
                }
                return PlacaOCR;
            }
        }

        /// <summary>
        /// True when the chassis converts to a null or empty string. ConfirmaPlaca only persists
        /// PlacaLogica in that case, and CorrigePlaca with limparChassi set, together with
        /// CorrigePlacaSemPersistir, make it true.
        /// </summary>
        public bool IdentificadoPorPlaca
        {
            get
            {
                return String.IsNullOrEmpty(Chassi);
            }
        }

        #endregion

        #region Temporizador

        /// <summary>
        /// Compares whole elapsed minutes since DataHoraAquisicaoLocal with the limit using a
        /// strict greater-than. With a limit of 30, an age of exactly 30.0 minutes is still in time
        /// and 30.5 is exceeded. Certificates without a configured limit get 0, so any positive age
        /// exceeds it. Both times come from the local clock.
        /// </summary>
        public virtual bool TempoExcedido(Certificado certificado)
        {
            int tempoEmissao = LimiteEmissao(certificado);
            TimeSpan t = DateTime.Now.Subtract(this.DataHoraAquisicaoLocal);
            return t.TotalMinutes > tempoEmissao;
        }

        /// <summary>
        /// Formats the minutes left as hours and minutes, with a day prefix when at least a day
        /// remains. With a limit of 1500 and 20.7 minutes elapsed, 20 is subtracted, which leaves
        /// 1480 minutes, that is 1 day 0 h 40 min, giving "1 d\n0:40". An expired capture shows
        /// "0:00".
        /// </summary>
        public virtual string TempoRestante(Certificado certificado)
        {
            int tempoEmissao = LimiteEmissao(certificado);

            TimeSpan t = DateTime.Now.Subtract(this.DataHoraAquisicaoLocal);
            // The cast truncates the elapsed minutes, so a partial minute is not counted against
            // the remaining time.
            int min = tempoEmissao - (int)t.TotalMinutes;
            if (min < 0) min = 0;

            TimeSpan tRestante = TimeSpan.FromMinutes(min);
            string restante = String.Format("{0}:{1:00}", tRestante.Hours, tRestante.Minutes);
            if (tRestante.Days > 0)
                restante = String.Format("{0} d\n{1}", tRestante.Days, restante);
            return restante;
        }

        #endregion

        #region Construtores

        public InspecaoMovel()
        {
            this.Fotos = new List<InspecaoMovelFoto>();
        }
        /// <summary>
        /// Fotos is not created before CarregarMovimento runs; the first photo assignment creates
        /// it inside SetFoto.
        /// </summary>
        public InspecaoMovel(Movimento mov)
        {
            CarregarMovimento(mov);
        }
        /// <summary>
        /// CarregarInspecaoMovel creates Fotos itself when it is null and then appends the
        /// persisted photo rows.
        /// </summary>
        public InspecaoMovel(VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoMovel inspecaoMovel)
        {
            CarregarInspecaoMovel(inspecaoMovel);
        }

        #endregion

        #region Métodos

        #region SETFOTO

        /// <summary>
        /// Reads the photo bytes for one category from InspecaoMovelFoto by this Codigo. If there
        /// is no such row and the inspection is linked, it takes the matching column of the
        /// Movimento row instead. A found photo is also copied into Fotos through SetFoto, but the
        /// Image cache field is not set, so the next property read queries again.
        /// </summary>
        protected byte[] GetFoto(TipoCategoriaFoto tipoFoto)
        {
            byte[] foto = null;
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                foto = db.InspecaoMovelFoto
                   .Where(i => i.CodInspecaoMovel == this.Codigo && i.CodCategoriaFoto == (int)tipoFoto)
                   .Select(i => i.Foto.ToArray()).FirstOrDefault();
                // The Movimento fallback only covers the three categories in the switch; any other
                // category leaves the result null.
                if (foto == null && this.CodigoMovimento.HasValue)
                {
                    Movimento mov = db.Movimentos.FirstOrDefault(m => m.CodMovimento == this.CodigoMovimento.Value);
                    if (mov != null)
                    {
                        switch (tipoFoto)
                        {
                            case TipoCategoriaFoto.Dianteira: foto = mov.Dianteira.ToArray();
                                break;
                            case TipoCategoriaFoto.Panoramica: foto = mov.Panoramica.ToArray();
                                break;
                            case TipoCategoriaFoto.Traseira: foto = mov.Traseira.ToArray();
                                break;
                        }
                    }
                }
                // Keeps Fotos in step with what was read, so a later Insere or MapearUGC sees
                // these bytes without reloading. The entry's Descricao is reset to an empty string
                // by SetFoto.
                if (foto != null) SetFoto(foto, tipoFoto);
            }
            return foto;
        }

        /// <summary>
        /// Every call decodes the photo and compresses it again, so repeated reads through the
        /// Foto* properties return a new, recompressed Image each time while the field is unset.
        /// </summary>
        public System.Drawing.Image GetFotoImage(TipoCategoriaFoto tipoFoto)
        {
            byte[] foto = GetFoto(tipoFoto);
            return foto != null ? VistoriaPro.PELSATRA.Uteis.Imagem.Comprimir(Imagem.BytesToImage(foto)) : null;
        }

        /// <summary>
        /// A null array is ignored and never removes an entry. The first entry for the category
        /// gets the new bytes and an empty description, while its HashImagem is kept, so the hash
        /// matches the new bytes only after Assina or SetFotoMD5 runs again.
        /// </summary>
        public void SetFoto(byte[] imagem, TipoCategoriaFoto tipoFoto)
        {
            if (imagem != null)
            {
                if (this.Fotos == null) this.Fotos = new List<InspecaoMovelFoto>();
                InspecaoMovelFoto foto = Fotos.FirstOrDefault(x => x.CodCategoriaFoto == (int)tipoFoto);
                if (foto == null)
                {
                    foto = new InspecaoMovelFoto();
                    foto.CodCategoriaFoto = (int)tipoFoto;
                    Fotos.Add(foto);
                }
                foto.Foto = imagem;
                foto.Descricao = "";
            }
        }

        /// <summary>
        /// Encodes the Image with Imagem.ImageToBytes and stores the result through the byte
        /// overload.
        /// </summary>
        public void SetFoto(System.Drawing.Image imagem, TipoCategoriaFoto tipoFoto)
        {
            SetFoto(Imagem.ImageToBytes(imagem), tipoFoto);
        }

        /// <summary>
        /// Writes one photo straight to the database: it updates the row for this inspection and
        /// category, or inserts one, and commits at once. It does nothing while Codigo is 0, and it
        /// changes neither Fotos nor the cached Image fields.
        /// </summary>
        public void GravarFoto(byte[] image, TipoCategoriaFoto tipoFoto)
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                if (this.Codigo > 0)
                {
                    VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoMovelFoto foto = db.InspecaoMovelFoto
                        .FirstOrDefault(f => f.CodInspecaoMovel == this.Codigo && f.CodCategoriaFoto == (int)tipoFoto);
                    if (foto == null)
                    {
                        foto = new VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoMovelFoto()
                        {
                            CodCategoriaFoto = (int)tipoFoto,
                            CodInspecaoMovel = this.Codigo
                        };
                        db.InspecaoMovelFoto.InsertOnSubmit(foto);
                    }
                    // Same hash format as Assina, Base64 of the 16-byte MD5 digest, which is
                    // always 24 characters. The server time comes from a web-service call made for
                    // each photo write.
                    foto.HashImagem = Convert.ToBase64String(image.CriptoMD5());
                    foto.Descricao = "";
                    foto.DataHoraServidor = WSEnvioUGC.BuscaDataHoraServidor();
                    foto.Foto = image.ToBinary();
                    db.SubmitChanges();
                }
            }
        }

        public void GravarFoto(System.Drawing.Image image, TipoCategoriaFoto tipoFoto)
        {
            GravarFoto(Imagem.ImageToBytes(image), tipoFoto);
        }

        /// <summary>
        /// Looks for the hash in four places and stops at the first success: the Fotos entry, the
        /// InspecaoMovelFoto row, the MovimentoImagems row and the MD5 column of the Movimento row.
        /// Fotos must not be null here, because FirstOrDefault is called on it directly.
        /// </summary>
        protected string GetFotoMD5(TipoCategoriaFoto tipoFoto)
        {
            string hash = null;
            bool recuperar = false;
            InspecaoMovelFoto foto = Fotos.FirstOrDefault(x => x.CodCategoriaFoto == (int)tipoFoto);
            if (foto != null)
            {
                if (!String.IsNullOrEmpty(foto.HashImagem)) hash = foto.HashImagem;
                else recuperar = true;
            }
            else recuperar = true;

            if (recuperar)
            {
                using (VistoriaProDataContext db = new VistoriaProDataContext())
                {
                    hash = db.InspecaoMovelFoto
                        .Where(m => m.CodInspecaoMovel == this.Codigo && m.CodCategoriaFoto == (int)tipoFoto)
                        .Select(m => m.HashImagem).FirstOrDefault();
                    // Only a null hash from the photo row moves on to the Movimento tables; an
                    // empty string found there is returned as it is. The next step then also
                    // treats an empty string as missing.
                    if (hash == null)
                    {
                        // These fallbacks match CodMovimento against CodigoMovimento.
                        hash = db.MovimentoImagems
                            .Where(m => m.CodMovimento == this.CodigoMovimento && m.Tipo == ((int)tipoFoto).ToString())
                            .Select(m => m.MD5).FirstOrDefault();
                        if (String.IsNullOrEmpty(hash))
                        {
                            Movimento mov = db.Movimentos.FirstOrDefault(m => m.CodMovimento == this.CodigoMovimento);
                            if (mov != null)
                            {
                                switch (tipoFoto)
                                {
                                    case TipoCategoriaFoto.Dianteira: hash = mov.MD5Dianteira;
                                        break;
                                    case TipoCategoriaFoto.Panoramica: hash = mov.MD5Panoramica;
                                        break;
                                    case TipoCategoriaFoto.Traseira: hash = mov.MD5Traseira;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            return hash;
        }

        /// <summary>
        /// Null or empty hashes are ignored. Otherwise the first entry for the category gets the
        /// hash, and an entry without bytes is added if none exists. Fotos must already exist.
        /// </summary>
        protected void SetFotoMD5(string hash, TipoCategoriaFoto tipoFoto)
        {
            if (!String.IsNullOrEmpty(hash))
            {
                InspecaoMovelFoto foto = Fotos.FirstOrDefault(x => x.CodCategoriaFoto == (int)tipoFoto);
                if (foto == null)
                {
                    foto = new InspecaoMovelFoto();
                    foto.CodCategoriaFoto = (int)tipoFoto;
                    Fotos.Add(foto);
                }
                foto.HashImagem = hash;
            }
        }
        #endregion

        #region CARREGAR

        /// <summary>
        /// Fills the object from a Movimento row. Codigo and TipoOrgao are not set here, so they
        /// keep their previous values. The photos and hashes go through the property setters, so
        /// they land in Fotos and in the Image caches.
        /// </summary>
        private void CarregarMovimento(Movimento mov)
        {
            CodigoMovimento = mov.CodMovimento;
            CodigoMovimentoOriginal = mov.CodigoMovimentoOriginal;
            // First throws when no inspection line has the row's code, whereas
            // CarregarInspecaoMovel uses BuscarPorCodigo for the same lookup.
            Linha = LinhaInspecao.BuscarTodos().First(l => l.Codigo == mov.CodLinhaInspecao);
            DataHoraAquisicaoServidor = mov.DataHoraAquisicaoServidor;
            DataHoraAquisicaoLocal = mov.DataHoraAquisicaoLocal;
            Situacao = (SituacaoInspecaoMovel)mov.CodSituacaoMovimento;
            Placa = mov.PlacaConfirmada;
            Chassi = mov.NumeroChassi;
            PlacaOCR = mov.PlacaOCR;
            PlacaOCREstatistico = mov.PlacaOCREstatistico;
            PlacaOCRCalnonex = mov.PlacaOCRCalnonex;
            OcorrenciasOCREstatistico = mov.OcorrenciasOCREstatistico ?? 0;
            ProcessouOCR = mov.ProcessouOCR;
            NumeroPassagem = mov.NumeroPassagem;
            Conforme = mov.Conforme;
            Maquina = mov.Maquina;
            BloqueadoPor = mov.BloqueadoPor;
            GravouVideo = mov.GravouVideo;
            ArquivoFilmagem = mov.ArquivoFilmagem;

            // The photo setters come first because SetFoto creates Fotos when it is null and
            // SetFotoMD5 does not; the hash setters then attach to the entries just created.
            FotoDianteira = Imagem.BytesToImage(mov.Dianteira.ToArray());
            FotoDianteiraMD5 = mov.MD5Dianteira;
            FotoTraseira = Imagem.BytesToImage(mov.Traseira.ToArray());
            FotoTraseiraMD5 = mov.MD5Traseira;
            FotoPanoramica = Imagem.BytesToImage(mov.Panoramica.ToArray());
            FotoPanoramicaMD5 = mov.MD5Panoramica;

            // Hook for derived classes to read their own plate detail from the Movimento row; it
            // does nothing by default.
            CarregaPlacaDetalhe(mov);
        }

        /// <summary>
        /// Copies the InspecaoMovel row, including Codigo, and appends one Fotos entry for each
        /// persisted photo row without checking for existing entries. Loading into an object that
        /// already has photos therefore leaves two entries per category, and the lookups use the
        /// first one.
        /// </summary>
        public void CarregarInspecaoMovel(VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoMovel inspecaoMovel)
        {
            this.Codigo = inspecaoMovel.CodInspecaoMovel;
            this.CodigoInspecaoMovelOriginal = inspecaoMovel.CodigoInspecaoMovelOriginal;
            this.CodigoMovimento = inspecaoMovel.CodMovimento;
            this.CodigoMovimentoOriginal = inspecaoMovel.CodMovimentoOriginal;
            
            Linha = LinhaInspecao.BuscarPorCodigo(inspecaoMovel.CodLinhaInspecao);
            DataHoraAquisicaoServidor = inspecaoMovel.DataHoraAquisicaoServidor;
            DataHoraAquisicaoLocal = inspecaoMovel.DataHoraAquisicaoLocal;

            Placa = inspecaoMovel.Placa;
            PlacaOCR = inspecaoMovel.PlacaOCR;
            PlacaOCREstatistico = inspecaoMovel.PlacaOCREstatistico;
            PlacaOCRCalnonex = inspecaoMovel.PlacaOCRCalnonex;
            OcorrenciasOCREstatistico = inspecaoMovel.OcorrenciasOCREstatistico ?? 0;
            ProcessouOCR = inspecaoMovel.ProcessouOCR;
            BloqueadoPor = inspecaoMovel.BloqueadoPor;
            NumeroPassagem = inspecaoMovel.NumeroPassagem;
            CodigoInspecaoMovelOriginal = inspecaoMovel.CodigoInspecaoMovelOriginal;

            GravouVideo = inspecaoMovel.GravouVideo;
            Maquina = inspecaoMovel.Maquina;
            Situacao = (SituacaoInspecaoMovel)inspecaoMovel.CodSituacaoInspecaoMovel;
            TipoOrgao = (TipoOrgao)inspecaoMovel.CodTipoOrgao;
            Conforme = inspecaoMovel.Conforme;
            ArquivoFilmagem = inspecaoMovel.ArquivoFilmagem;
            Chassi = inspecaoMovel.NumeroChassi;

            if (this.Fotos == null) this.Fotos = new List<InspecaoMovelFoto>();
            foreach (Persistencia.InspecaoMovelFoto foto in inspecaoMovel.InspecaoMovelFoto)
            {
                InspecaoMovelFoto f = new InspecaoMovelFoto();
                f.CodInspecaoMovel = foto.CodInspecaoMovel;
                f.CodCategoriaFoto = foto.CodCategoriaFoto;
                f.Foto = foto.Foto.ToArray();
                f.HashImagem = foto.HashImagem;
                this.Fotos.Add(f);
            }

            CarregaPlacaDetalhe(inspecaoMovel);
        }
        #endregion

        #region CERTIFICADO

        /// <summary>
        /// Checks whether a CSV inspection record exists. A linked capture is matched by the
        /// movement code column, otherwise through the record's Inspecao navigation to this Codigo.
        /// TemCSVSerpro, TemLaudoSISLIT, TemCVC and TemCPSV follow the same pattern on their own
        /// tables.
        /// </summary>
        public bool TemCSV()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                bool existe = false;
                if (this.CodigoMovimento.HasValue) existe = db.InspecaoCSVs.Any(x => x.CodMovimentoISV == CodigoMovimento);
                else existe = db.InspecaoCSVs.Any(x => x.Inspecao.CodInspecaoMovel == this.Codigo);
                return existe;
            }
        }

        public bool TemCSVSerpro()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                bool existe = false;
                if (this.CodigoMovimento.HasValue) existe = db.InspecaoCSVSerpros.Any(x => x.CodMovimentoCSV == CodigoMovimento);
                else existe = db.InspecaoCSVSerpros.Any(x => x.Inspecao.CodInspecaoMovel == this.Codigo);
                return existe;
            }
        }

        public bool TemLaudoSISLIT()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                bool existe = false;
                // Uses the InspecaoCIDERMGs table and its CodMovimentoCIDERMG column for the
                // linked case.
                if (this.CodigoMovimento.HasValue) existe = db.InspecaoCIDERMGs.Any(x => x.CodMovimentoCIDERMG == CodigoMovimento);
                else existe = db.InspecaoCIDERMGs.Any(x => x.Inspecao.CodInspecaoMovel == this.Codigo);
                return existe;
            }
        }

        public bool TemCVC()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                bool existe = false;
                if (this.CodigoMovimento.HasValue) existe = db.InspecaoCVCs
                    .Any(x => x.CodMovimentoISV == CodigoMovimento);
                else existe = db.InspecaoCVCs.Any(x => x.Inspecao.CodInspecaoMovel == this.Codigo);
                return existe;
            }
        }

        public bool TemCPSV()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                bool existe = false;
                if (this.CodigoMovimento.HasValue) existe = db.InspecaoCPSVs
                    .Any(x => x.CodMovimentoISV == CodigoMovimento);
                else existe = db.InspecaoCPSVs.Any(x => x.Inspecao.CodInspecaoMovel == this.Codigo);
                return existe;
            }
        }

        /// <summary>
        /// Returns the emission limit in minutes as read from the Parametro singleton. CI, CIV,
        /// Cautelar and any other value fall through to 0, which TempoExcedido treats as already
        /// exceeded once any time has passed. It is virtual so that derived classes can change the
        /// limits.
        /// </summary>
        protected virtual int LimiteEmissao(Certificado certificado)
        {
            switch (certificado)
            {
                case Certificado.CSV: return Parametro.Instancia.LimiteValidacaoCSV;
                case Certificado.LaudoSISCSV: return Parametro.Instancia.LimiteValidacaoLaudoSISCSV;
                case Certificado.LaudoSCLV: return Parametro.Instancia.LimiteValidacaoLaudoSCLV;
                case Certificado.CVC: return Parametro.Instancia.LimiteValidacaoCVC;
                case Certificado.CPSV: return Parametro.Instancia.LimiteValidacaoCPSV;
                case Certificado.CI:
                    break;
                case Certificado.CIV:
                    break;
                case Certificado.Cautelar:
                    break;
                default:
                    return 0;
            }
            return 0;
        }

        #endregion

        #region Acoes

        /// <summary>
        /// Sets the situation in memory before touching the database, so the object changes even
        /// when no row is found. The Movimento update is decided by the stored row's CodMovimento,
        /// but the Movimento lookup uses this object's CodigoMovimento, so the two must agree.
        /// </summary>
        private void AlterarSituacao(SituacaoInspecaoMovel situacaoInspecaoMovel)
        {
            this.Situacao = situacaoInspecaoMovel;
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                Persistencia.InspecaoMovel insp = db.InspecaoMovel.FirstOrDefault(m => m.CodInspecaoMovel == this.Codigo);
                if (insp != null)
                {
                    if (insp.CodMovimento.HasValue)
                    {
                        Movimento mov = db.Movimentos.FirstOrDefault(m => m.CodMovimento == this.CodigoMovimento.Value);
                        if (mov != null) mov.CodSituacaoMovimento = (int)this.Situacao;
                    }
                    insp.CodSituacaoInspecaoMovel = (int)this.Situacao;
                }
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Same as the one-argument overload, but it also writes Conforme to both rows. Here
        /// SubmitChanges runs only when the InspecaoMovel row exists.
        /// </summary>
        private void AlterarSituacao(SituacaoInspecaoMovel situacao, bool? conforme)
        {
            this.Conforme = conforme;
            this.Situacao = situacao;
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                Persistencia.InspecaoMovel insp = db.InspecaoMovel.FirstOrDefault(m => m.CodInspecaoMovel == this.Codigo);
                if (insp != null)
                {
                    if (insp.CodMovimento.HasValue)
                    {
                        Movimento mov = db.Movimentos.FirstOrDefault(m => m.CodMovimento == this.CodigoMovimento.Value);
                        if (mov != null)
                        {
                            mov.Conforme = conforme;
                            mov.CodSituacaoMovimento = (int)this.Situacao;
                        }
                    }
                    insp.CodSituacaoInspecaoMovel = (int)this.Situacao;
                    insp.Conforme = conforme;
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Builds a new InspecaoMovel row from the in-memory fields and the Fotos list and commits
        /// it in one SubmitChanges. PlacaOCREstatistico, PlacaOCRCalnonex,
        /// OcorrenciasOCREstatistico and Conforme are not copied. Linha must be set. The two
        /// original codes are narrowed from long? to int?, so their values must fit in an int.
        /// </summary>
        protected void Insere()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                Persistencia.InspecaoMovel m = new Persistencia.InspecaoMovel();
                m.CodMovimento = this.CodigoMovimento;
                m.CodMovimentoOriginal = (int?)this.CodigoMovimentoOriginal;
                m.CodigoInspecaoMovelOriginal = (int?)this.CodigoInspecaoMovelOriginal;
                m.CodSituacaoInspecaoMovel = (int)this.Situacao;
                m.CodTipoOrgao = (int)this.TipoOrgao;
                m.CodLinhaInspecao = this.Linha.Codigo;
                m.DataHoraAquisicaoLocal = DataHoraAquisicaoLocal;
                m.DataHoraAquisicaoServidor = DataHoraAquisicaoServidor;
                m.Placa = this.Placa;
                m.PlacaOCR = this.PlacaOCR;
                m.ProcessouOCR = this.ProcessouOCR;
                m.ArquivoFilmagem = this.ArquivoFilmagem;
                m.NumeroChassi = this.Chassi;
                m.Anexado = this.Anexado;
                // A passage number of 0 leaves the column at its default, which keeps the row in
                // the set uploaded by the static EnviarImagensCaptura.
                if (this.NumeroPassagem != 0) m.NumeroPassagem = this.NumeroPassagem;
                m.GravouVideo = this.GravouVideo;
                m.Maquina = this.Maquina;

                // Runs before the photos are attached, so a derived class can fill its own columns
                // on the same row before the single commit.
                InsereDetalhe(m);

                // With an empty or null Fotos list the row is inserted without photo rows. Each
                // photo row takes the acquisition server time rather than a fresh server time, and
                // a null description becomes an empty string.
                if (this.Fotos != null && this.Fotos.Count > 0)
                {
                    m.InspecaoMovelFoto = new EntitySet<Persistencia.InspecaoMovelFoto>();
                    foreach (InspecaoMovelFoto mi in Fotos)
                    {
                        Persistencia.InspecaoMovelFoto foto = new Persistencia.InspecaoMovelFoto();
                        foto.CodCategoriaFoto = mi.CodCategoriaFoto;
                        foto.Descricao = String.IsNullOrEmpty(mi.Descricao) ? "" : mi.Descricao;
                        foto.Foto = mi.Foto.ToBinary();
                        foto.HashImagem = mi.HashImagem;
                        foto.DataHoraServidor = DataHoraAquisicaoServidor;
                        m.InspecaoMovelFoto.Add(foto);
                    }
                }

                db.InspecaoMovel.InsertOnSubmit(m);
                db.SubmitChanges();
                // The generated key is read back only after SubmitChanges; later updates such as
                // ExecutaOCR and AlterarSituacao find the row by this value.
                this.Codigo = m.CodInspecaoMovel;
            }
        }

        /// <summary>
        /// Stretches the image to 1280×960 whatever its original aspect ratio. If that result
        /// encodes to fewer than 50000 bytes, for example 42000, the 1280×960 copy is stretched
        /// again to 1920×1440. Duplicar uses this when enlarging photos.
        /// </summary>
        private static System.Drawing.Image ResizeImage(System.Drawing.Image image)
        {
            var newImage = ResizeImage2(image, 1280, 960); //4:3

            var bytes = VistoriaPro.PELSATRA.Uteis.Imagem.ImageToBytes(newImage);

            if (bytes.Length < 50000) newImage = ResizeImage2(newImage, 1920, 1440);

            return newImage;
        }

        /// <summary>
        /// Draws the whole source into a new width×height bitmap with high-quality bicubic
        /// settings, copying the source DPI, so any aspect-ratio change stretches rather than
        /// crops. The caller owns the returned Bitmap, and the source image is left untouched.
        /// </summary>
        private static System.Drawing.Bitmap ResizeImage2(System.Drawing.Image image, int width, int height)
        {
            var rect = new Rectangle(0, 0, width, height);
            var newImage = new Bitmap(width, height);
            newImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = System.Drawing.Graphics.FromImage(newImage))
            {
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // With TileFlipXY, GDI+ samples mirrored pixels beyond the source edge during
                    // interpolation instead of transparent ones, which avoids a faint dark or
                    // light border on the resized image.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, rect, 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, wrapMode);
                }
            }

            return newImage;
        }

        /// <summary>
        /// Coloca tarja na foto
        /// </summary>
        private void ColocaTarja()
        {
            // Banner lines come from the virtual LinhasTarja, which returns no lines by default.
            // Each photo is read through its getter and written back through its setter, so both
            // Fotos and the cache hold the bannered version. This must run before Assina so that
            // the hashes cover the final bytes.
            List<string> linhas = LinhasTarja();
            Dictionary<string, int> tamanhos = ObterTamanhosImagem();

            FotoDianteira = VistoriaPro.PELSATRA.Uteis.Imagem.ColocarTarjaCompactaAbaixoFoto(FotoDianteira, linhas, tamanhos["MAX"], tamanhos["MIN"]);
            FotoTraseira = VistoriaPro.PELSATRA.Uteis.Imagem.ColocarTarjaCompactaAbaixoFoto(FotoTraseira, linhas, tamanhos["MAX"], tamanhos["MIN"]);
            FotoPanoramica = VistoriaPro.PELSATRA.Uteis.Imagem.ColocarTarjaCompactaAbaixoFoto(FotoPanoramica, linhas, tamanhos["MAX"], tamanhos["MIN"]);
        }

        /// <summary>
        /// Hashes each photo as Base64 of the MD5 of the bytes from Imagem.ImageToBytes and stores
        /// the hash through the *MD5 setters. The hash covers the re-encoded bytes, so it has to be
        /// recomputed after any banner or resize step.
        /// </summary>
        protected void Assina()
        {
            this.FotoDianteiraMD5 = Convert.ToBase64String(Calnonex.Util.Text.CompuString.CriptoMD5(
                VistoriaPro.PELSATRA.Uteis.Imagem.ImageToBytes(FotoDianteira)));
            this.FotoTraseiraMD5 = Convert.ToBase64String(Calnonex.Util.Text.CompuString.CriptoMD5(
                VistoriaPro.PELSATRA.Uteis.Imagem.ImageToBytes(FotoTraseira)));
            this.FotoPanoramicaMD5 = Convert.ToBase64String(Calnonex.Util.Text.CompuString.CriptoMD5(
                VistoriaPro.PELSATRA.Uteis.Imagem.ImageToBytes(FotoPanoramica)));
        }

        /// <summary>
        /// The rear photo is the one sent to OCR.
        /// </summary>
        private Image ImagemOCR()
        {
            return FotoTraseira;
        }

        /// <summary>
        /// Runs OCR inside the delegate handed to Paralelo.RodaEmThread. A valid result is written
        /// to memory, to the InspecaoMovel row found by Codigo and to its Movimento row; an invalid
        /// result leaves PlacaOCR null and the database untouched. Codigo must already be set,
        /// which is why Capturar inserts first.
        /// </summary>
        private void ExecutaOCR(System.Drawing.Image imagem)
        {
            Paralelo.RodaEmThread(() =>
            {
                // Cleared before the remote call, so anything reading PlacaOCR while OCR runs, or
                // after it fails validation, sees null.
                PlacaOCR = (string)null;
                System.Drawing.Image a = imagem;
                string placaOCR = ExecutarOCR(a);
                if (NumeroPlaca.Validar(placaOCR))
                {
                    PlacaOCR = placaOCR;
                    using (VistoriaProDataContext db = new VistoriaProDataContext())
                    {
                        Persistencia.InspecaoMovel inspMovel = db.InspecaoMovel.FirstOrDefault(m => m.CodInspecaoMovel == this.Codigo);
                        if (inspMovel != null)
                        {
                            if (inspMovel.CodMovimento.HasValue)
                            {
                                Movimento mov = db.Movimentos.FirstOrDefault(m => m.CodMovimento == inspMovel.CodMovimento.Value);
                                if (mov != null) mov.PlacaOCR = PlacaOCR;
                            }
                            inspMovel.PlacaOCR = PlacaOCR;
                            db.SubmitChanges();
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Efetua as operações de captura da inspecao movel e faz a gravação no banco
        /// </summary>
        public void Capturar()
        {
            // Order matters: the insert sets Codigo, and ExecutaOCR looks the row up by it.
            CapturarSemOCR();
            ExecutaOCR(ImagemOCR());
        }

        /// <summary>
        /// Apenas grava no banco
        /// </summary>
        public void CapturarSemOCR()
        {
            // Passes the latest of three consecutive DateTime.Now readings, which is the current
            // local time.
            List<DateTime> listaDatas = new List<DateTime>();
            listaDatas.Add(DateTime.Now);
            listaDatas.Add(DateTime.Now);
            listaDatas.Add(DateTime.Now);
            CapturarSemOCR(listaDatas.Max());
        }

        /// <summary>
        /// Apenas grava no banco
        /// </summary>
        public void CapturarSemOCR(DateTime dh, bool colocarTarja = true)
        {
            // Stamps the capture: organ type, situation Capturado, the given local time, a server
            // time from WSEnvioUGC, the filming file for the line and this machine's name. Linha
            // must be set, because its monitoring code is dereferenced.
            TipoOrgao = Orgao.Instancia.Tipo;
            Situacao = SituacaoInspecaoMovel.Capturado;
            DataHoraAquisicaoLocal = dh;

            DataHoraAquisicaoServidor = WSEnvioUGC.BuscaDataHoraServidor();
            ArquivoFilmagem = MonitoramentoFilmagem.BuscarArquivoFilmagem(this.Linha.CodigoMonitoramentoFilmagem);

            Maquina = Programa.NomeMaquina;

            Dictionary<string, int> tamanhos = ObterTamanhosImagem();
            // If any of the three photos is narrower than 640 pixels, all three are resized to
            // 640×480, even those already wide enough. For example, front 800 and rear 600 wide
            // makes all three 640×480. All three photos must be present.
            if (FotoDianteira.Width >= 640 && FotoTraseira.Width >= 640 && FotoPanoramica.Width >= 640) { /* OK */ }
            else
            {
                FotoDianteira = Imagem.Redimensionar(FotoDianteira, 640, 480, tamanhos["MAX"], tamanhos["MIN"]);
                FotoTraseira = Imagem.Redimensionar(FotoTraseira, 640, 480, tamanhos["MAX"], tamanhos["MIN"]);
                FotoPanoramica = Imagem.Redimensionar(FotoPanoramica, 640, 480, tamanhos["MAX"], tamanhos["MIN"]);
            }
            // Banner, then hashes, then insert, so the stored hashes match the stored bytes.
            // Skipping the banner still hashes and inserts.
            if (colocarTarja) ColocaTarja();
            Assina();
            Insere();
        }

        /// <summary>
        /// Returns the "MIN" and "MAX" bounds handed to the Imagem resize and banner helpers: 0 and
        /// 25 by default, and 20 and 95 when the organ type is ITL. Callers index the dictionary by
        /// these two keys.
        /// </summary>
        internal Dictionary<string, int> ObterTamanhosImagem()
        {
            Dictionary<string, int> tamanhos = new Dictionary<string, int>();
            tamanhos.Add("MIN", 0);
            tamanhos.Add("MAX", 25);
            if (Orgao.Instancia.Tipo == TipoOrgao.ITL)
            {
                tamanhos.Clear();
                tamanhos.Add("MIN", 20);
                tamanhos.Add("MAX", 95);
            }
            return tamanhos;
        }

        /// <summary>
        /// Inserts a copy as Impresso that stays linked to the same Movimento. The current passage
        /// number becomes CodigoInspecaoMovelOriginal unless one is already set, and Codigo and
        /// NumeroPassagem are reset so that Insere creates a new row that later gets its own
        /// number. Photos and hashes are reused unchanged.
        /// </summary>
        public void DuplicarSCLV()
        {
            if (this.NumeroPassagem != 0 && !this.CodigoInspecaoMovelOriginal.HasValue) this.CodigoInspecaoMovelOriginal = this.NumeroPassagem;
            this.Codigo = 0;
            this.NumeroPassagem = 0;
            this.Situacao = SituacaoInspecaoMovel.Impresso;
            Insere();
        }

        /// <summary>
        /// Inserts a copy with the photos optionally enlarged or reduced; enlarging wins if both
        /// flags are set. The hashes are recomputed when the photos are resized or the front hash
        /// is empty.
        /// </summary>
        public void Duplicar(SituacaoInspecaoMovel situacao, bool aumentarTamanhoFoto, bool diminuirTamanhoFoto)
        {
            this.Situacao = situacao;
            if (aumentarTamanhoFoto)
            {
                FotoDianteira = ResizeImage(FotoDianteira);
                FotoTraseira = ResizeImage(FotoTraseira);
                FotoPanoramica = ResizeImage(FotoPanoramica);
            }
            else if (diminuirTamanhoFoto)
            {
                // Keeps each photo's dimensions and passes 50 and 0 as bounds in place of the
                // ObterTamanhosImagem values, so only the re-encoding changes.
                FotoDianteira = Imagem.Redimensionar(FotoDianteira, FotoDianteira.Width, FotoDianteira.Height, 50, 0);
                FotoTraseira = Imagem.Redimensionar(FotoTraseira, FotoTraseira.Width, FotoTraseira.Height, 50, 0);
                FotoPanoramica = Imagem.Redimensionar(FotoPanoramica, FotoPanoramica.Width, FotoPanoramica.Height, 50, 0);
            }
            if (aumentarTamanhoFoto || diminuirTamanhoFoto || String.IsNullOrEmpty(FotoDianteiraMD5)) Assina();
            // Records where the copy came from, only when no original is set yet, so a copy of a
            // copy still points at the first passage. For example, NumeroPassagem 8123 on an
            // unlinked inspection with no original sets CodigoInspecaoMovelOriginal to 8123.
            if (this.NumeroPassagem > 0)
            {
                if (this.CodigoMovimento.HasValue)
                {
                    if (!this.CodigoMovimentoOriginal.HasValue) this.CodigoMovimentoOriginal = this.NumeroPassagem;
                }
                else
                {
                    if (!this.CodigoInspecaoMovelOriginal.HasValue) this.CodigoInspecaoMovelOriginal = this.NumeroPassagem;
                }
            }
            // Clearing these makes Insere create an unlinked row with no passage number, which the
            // static EnviarImagensCaptura will later upload. The photos must already be in Fotos,
            // because from here on a getter would query with Codigo 0.
            this.Codigo = 0;
            this.CodigoMovimento = null;
            this.NumeroPassagem = 0;
            Insere();
        }

        /// <summary>
        /// Builds the web-service payload: the passage number narrowed to int as the code, the
        /// server acquisition time as both start and end, and the portal user's CPF as login. Every
        /// Fotos entry is mapped, so Fotos must not be null.
        /// </summary>
        internal Servicos.UGC.InspecaoMovel MapearUGC()
        {
            return new Servicos.UGC.InspecaoMovel()
            {
                Codigo = (int)this.NumeroPassagem,
                DataInicio = this.DataHoraAquisicaoServidor,
                DataFim = this.DataHoraAquisicaoServidor,
                Placa = this.Placa,
                PlacaOCR = this.PlacaOCR,
                PlacaOCREstatistico = this.PlacaOCREstatistico,
                Maquina = this.Maquina,
                LoginUsuario = Programa.Instancia.CPFUsuarioPortal,
                Fotos = this.Fotos.Select(x => x.MapearUGC()).ToArray()
            };
        }

        /// <summary>
        /// Writes this machine's name as the lock holder with ExecuteCommand, whose {0} and {1}
        /// placeholders are sent as parameters. It bypasses change tracking and does not update
        /// BloqueadoPor in memory.
        /// </summary>
        public void Bloquear()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                string sql = "";
                if (CodigoMovimento.HasValue)
                {
                    sql = "UPDATE Movimento SET BloqueadoPor={0} WHERE CodMovimento = {1}";
                    db.ExecuteCommand(sql, Programa.NomeMaquina, CodigoMovimento.Value);
                }
                sql = "UPDATE InspecaoMovel SET BloqueadoPor={0} WHERE CodInspecaoMovel = {1}";
                db.ExecuteCommand(sql, Programa.NomeMaquina, Codigo);                
            }
        }

        /// <summary>
        /// Releases the lock by writing an empty string, the same value Limpar writes. The
        /// in-memory BloqueadoPor is left as it was.
        /// </summary>
        public void Desbloquear()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                string sql = "";
                if (CodigoMovimento.HasValue)
                {
                    sql = String.Format("UPDATE Movimento SET BloqueadoPor='' WHERE CodMovimento = {0}",
                        CodigoMovimento.Value);
                    db.ExecuteCommand(sql);
                }
                sql = String.Format("UPDATE InspecaoMovel SET BloqueadoPor='' WHERE CodInspecaoMovel = {0}",
                    Codigo);
                db.ExecuteCommand(sql);
            }
        }

        /// <summary>
        /// Saves the three photos as JPEG under names built from the server acquisition time. The
        /// parts are not zero-padded, so minute 5 appears as "5" and the names do not sort
        /// chronologically as text.
        /// </summary>
        public void Exportar(string path)
        {
            DateTime d = this.DataHoraAquisicaoServidor;
            string arq = String.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}", d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second, d.Millisecond);
            string completo = Path.Combine(path, arq);

            this.FotoDianteira.Save(completo + "_Dianteira.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
            this.FotoPanoramica.Save(completo + "_Panoramica.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
            this.FotoTraseira.Save(completo + "_Traseira.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);

            if (Parametro.Instancia.ExportarImagensFormatoReduzido)
            {
                string pathReduzido = Path.Combine(path, "especiais_320_240");
                if (!Directory.Exists(pathReduzido))
                {
                    Directory.CreateDirectory(pathReduzido);
                }

                // Each photo is cut to its full width and 30 pixels less height, then resized to
                // 320×240 with bounds 25 and 0. A photo must be taller than 30 pixels. The Save
                // calls below pass no format, so the encoding follows the Image that Redimensionar
                // returns, despite the .jpg extension.
                Image reduzidaDianteira = Imagem.Redimensionar(Imagem.Recortar(FotoDianteira, FotoDianteira.Width, FotoDianteira.Height - 30), LarguraReduzida, AlturaReduzida, 25, 0);
                Image reduzidaTraseira = Imagem.Redimensionar(Imagem.Recortar(FotoTraseira, FotoTraseira.Width, FotoTraseira.Height - 30), LarguraReduzida, AlturaReduzida, 25, 0);
                Image reduzidaPanoramica = Imagem.Redimensionar(Imagem.Recortar(FotoPanoramica, FotoPanoramica.Width, FotoPanoramica.Height - 30), LarguraReduzida, AlturaReduzida, 25, 0);

                completo = Path.Combine(pathReduzido, arq);
                reduzidaDianteira.Save(completo + "_320_240_Dianteira.jpg");
                reduzidaPanoramica.Save(completo + "_320_240_Panoramica.jpg");
                reduzidaTraseira.Save(completo + "_320_240_Traseira.jpg");
            }
        }
        /// <summary>
        /// Resets the capture for reprocessing: in memory only BloqueadoPor and Situacao change. If
        /// the stored situation is SalvoLocalmente, the Inspecao records linked through the laudo,
        /// CSV and CSV Serpro tables are deleted; then Conforme, lock and situation are reset on
        /// the row or rows. One SubmitChanges commits the deletes and the updates together.
        /// </summary>
        public void Limpar()
        {
            this.BloqueadoPor = String.Empty;
            this.Situacao = SituacaoInspecaoMovel.Capturado;
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                if (this.CodigoMovimento.HasValue)
                {
                    Movimento mov = db.Movimentos.FirstOrDefault(m => m.CodMovimento == this.CodigoMovimento.Value);
                    // For a linked capture the SalvoLocalmente check reads the Movimento row,
                    // whereas the unlinked branch below reads the InspecaoMovel row.
                    if (mov != null && mov.CodSituacaoMovimento == (int)SituacaoInspecaoMovel.SalvoLocalmente)
                    {
                        var laudo = db.InspecaoLaudos.FirstOrDefault(i => i.CodMovimentoLaudo == this.CodigoMovimento.Value);
                        if (laudo != null) db.Inspecao.DeleteOnSubmit(laudo.Inspecao);
                        var csv = db.InspecaoCSVs.FirstOrDefault(i => i.CodMovimentoISV == this.CodigoMovimento.Value);
                        if (csv != null) db.Inspecao.DeleteOnSubmit(csv.Inspecao);
                        var siscsv = db.InspecaoCSVSerpros.FirstOrDefault(i => i.CodMovimentoCSV == this.CodigoMovimento.Value);
                        if (siscsv != null) db.Inspecao.DeleteOnSubmit(siscsv.Inspecao);
                    }
                    if (mov != null)
                    {
                        mov.Conforme = null;
                        mov.BloqueadoPor = this.BloqueadoPor;
                        mov.CodSituacaoMovimento = (int)this.Situacao;
                    }
                    Persistencia.InspecaoMovel inspMov = db.InspecaoMovel.FirstOrDefault(m => m.CodInspecaoMovel == this.Codigo);
                    if (inspMov != null)
                    {
                        inspMov.Conforme = null;
                        inspMov.BloqueadoPor = this.BloqueadoPor;
                        inspMov.CodSituacaoInspecaoMovel = (int)this.Situacao;
                    }
                }
                else
                {
                    VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoMovel insp = db.InspecaoMovel.FirstOrDefault(m => m.CodInspecaoMovel == this.Codigo);
                    if (insp != null && insp.CodSituacaoInspecaoMovel == (int)SituacaoInspecaoMovel.SalvoLocalmente)
                    {
                        var laudo = db.InspecaoLaudos.FirstOrDefault(i => i.Inspecao.CodInspecaoMovel == this.Codigo);
                        if (laudo != null) db.Inspecao.DeleteOnSubmit(laudo.Inspecao);
                        var csv = db.InspecaoCSVs.FirstOrDefault(i => i.Inspecao.CodInspecaoMovel == this.Codigo);
                        if (csv != null) db.Inspecao.DeleteOnSubmit(csv.Inspecao);
                        var siscsv = db.InspecaoCSVSerpros.FirstOrDefault(i => i.Inspecao.CodInspecaoMovel == this.Codigo);
                        if (siscsv != null) db.Inspecao.DeleteOnSubmit(siscsv.Inspecao);
                    }
                    if (insp != null)
                    {
                        insp.Conforme = null;
                        insp.BloqueadoPor = this.BloqueadoPor;
                        insp.CodSituacaoInspecaoMovel = (int)this.Situacao;
                    }
                }
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Marks the capture Excluido instead of deleting it. When the in-memory situation is
        /// CivSalvoLocalmente, InspecaoCIV.ExcluirLocalmente runs first for this Codigo.
        /// </summary>
        public void Excluir()
        {
            if (this.Situacao == SituacaoInspecaoMovel.CivSalvoLocalmente)
            {
                InspecaoCIV.ExcluirLocalmente(this.Codigo);
            }
            AlterarSituacao(SituacaoInspecaoMovel.Excluido);
        }

        /// <summary>
        /// Returns the capture to Capturado and clears Conforme on both rows.
        /// </summary>
        public void Recuperar()
        {
            AlterarSituacao(SituacaoInspecaoMovel.Capturado, null);
        }

        public void JaImpresso()
        {
            AlterarSituacao(SituacaoInspecaoMovel.Impresso);
        }
        /// <summary>
        /// Stores the conformity result together with the SalvoLocalmente situation;
        /// SalvarNaoImpresso below does the same with NaoImpresso.
        /// </summary>
        public void SalvarLocalmente(bool conforme)
        {
            AlterarSituacao(SituacaoInspecaoMovel.SalvoLocalmente, conforme);
        }
        public void SalvarNaoImpresso(bool conforme)
        {
            AlterarSituacao(SituacaoInspecaoMovel.NaoImpresso, conforme);
        }

        /// <summary>
        /// Refreshes NumeroPassagem from the stored row, swallowing any lookup error such as First
        /// finding no row, and only a positive value overwrites it. If the number is still 0, it
        /// uploads this capture through the static overload, which rethrows errors because a code
        /// is passed.
        /// </summary>
        public void EnviarImagensCaptura()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                long numPass = 0;
                try
                {
                    if (CodigoMovimento.HasValue)
                    {
                        numPass = db.Movimentos.First(m => m.CodMovimento == CodigoMovimento.Value).NumeroPassagem;
                    }
                    else
                    {
                        numPass = db.InspecaoMovel.First(m => m.CodInspecaoMovel == Codigo).NumeroPassagem;
                    }
                }
                catch (Exception) { /* nao faz nada */ }
                if (numPass > 0) NumeroPassagem = numPass;
            }
            if (NumeroPassagem == 0) NumeroPassagem = InspecaoMovel.EnviarImagensCaptura(Codigo);
        }

        /// <summary>
        /// Writes the plate and chassis to Movimento when linked, and always to InspecaoMovel.
        /// </summary>
        private void Corrige()
        {
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                if (CodigoMovimento.HasValue)
                {
                    Movimento mov = db.Movimentos.FirstOrDefault(m => m.CodMovimento == CodigoMovimento.Value);
                    if (mov != null)
                    {
                        mov.PlacaConfirmada = Placa;
                        mov.NumeroChassi = Chassi;
                        // Each row is committed on its own, so the Movimento change stays saved
                        // even when no InspecaoMovel row is found afterwards.
                        db.SubmitChanges();
                    }
                    Persistencia.InspecaoMovel inspMov = db.InspecaoMovel.FirstOrDefault(m => m.CodInspecaoMovel == Codigo);
                    if (inspMov != null)
                    {
                        inspMov.Placa = Placa;
                        inspMov.NumeroChassi = Chassi;
                        db.SubmitChanges();
                    }
                }
                else
                {
                    Persistencia.InspecaoMovel insp = db.InspecaoMovel.FirstOrDefault(m => m.CodInspecaoMovel == Codigo);
                    if (insp != null)
                    {
                        insp.Placa = Placa;
                        insp.NumeroChassi = Chassi;
                        db.SubmitChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Persists the new plate; with limparChassi the chassis is set to null, which makes
        /// IdentificadoPorPlaca true.
        /// </summary>
        public void CorrigePlaca(NumeroPlaca placa, bool limparChassi)
        {
            Placa = placa;
            if (limparChassi) Chassi = (string)null;
            Corrige();
        }

        /// <summary>
        /// Changes memory only, and always clears the chassis so that the capture counts as
        /// identified by plate.
        /// </summary>
        public void CorrigePlacaSemPersistir(NumeroPlaca placa)
        {
            Placa = placa;
            Chassi = (string)null;
        }

        /// <summary>
        /// Persists the new chassis and keeps the current plate, unlike CorrigeChassiSemPersistir,
        /// which also clears the plate.
        /// </summary>
        public void CorrigeChassi(NumeroChassi chassi)
        {
            Chassi = chassi;
            Corrige();
        }

        public void CorrigeChassiSemPersistir(NumeroChassi chassi)
        {
            Placa = (string)null;
            Chassi = chassi;
        }

        /// <summary>
        /// Persists PlacaLogica as the confirmed plate, keeping the chassis, but only for captures
        /// identified by plate. PlacaLogica may be null or invalid, and whatever it returns is
        /// written.
        /// </summary>
        public void ConfirmaPlaca()
        {
            if(this.IdentificadoPorPlaca)
            {
                CorrigePlaca(PlacaLogica, false);
            }
        }

        /// <summary>
        /// These hooks do nothing by default; derived classes override them to read their own plate
        /// detail during loading, to set extra columns in Insere and to supply the banner lines
        /// used by ColocaTarja.
        /// </summary>
        protected virtual void CarregaPlacaDetalhe(Persistencia.InspecaoMovel i) { }

        protected virtual void CarregaPlacaDetalhe(Movimento m) { }

        protected virtual void InsereDetalhe(Persistencia.InspecaoMovel m) { }

        protected virtual List<string> LinhasTarja() { return new List<string>(); }

        /// <summary>
        /// Reloads the object from the database. Outside edit mode Codigo is the row key; in edit
        /// mode Codigo is taken as a passage number, trying an exact match and then a row whose
        /// number is one lower, so Codigo 5001 matches 5001 first and then 5000. Throws
        /// NegocioException when nothing is found.
        /// </summary>
        public void CarregaObjeto()
        {
            bool encontrou = false;
            using (VistoriaProDataContext db = new VistoriaProDataContext())
            {
                if (!EmEdicao)
                {
                    Persistencia.InspecaoMovel insp = db.InspecaoMovel.FirstOrDefault(m => m.CodInspecaoMovel == this.Codigo);
                    encontrou = CarregaImagensCaptura(encontrou, db, insp);
                }
                else if (EmEdicao)
                {
                    Persistencia.InspecaoMovel insp = db.InspecaoMovel.FirstOrDefault(m => m.NumeroPassagem == this.Codigo);
                    if (insp == null) insp = db.InspecaoMovel.FirstOrDefault(m => m.NumeroPassagem + 1 == this.Codigo);
                    encontrou = CarregaImagensCaptura(encontrou, db, insp);
                }
                if (!encontrou) throw new NegocioException("Movimento não encontrado!");
            }
        }

        /// <summary>
        /// The incoming flag is only false from CarregaObjeto. A found row counts as found even
        /// when its Movimento is missing and nothing is loaded. Without a row it tries
        /// CodigoMovimento, then CodigoMovimentoOriginal, then passage numbers equal to Codigo and
        /// one lower; in that last branch both lookups run and the second one loaded wins.
        /// </summary>
        private bool CarregaImagensCaptura(bool encontrou, VistoriaProDataContext db, Persistencia.InspecaoMovel insp)
        {
            if (insp != null)
            {
                encontrou = true;
                if (insp.CodMovimento.HasValue)
                {
                    Movimento mov = db.Movimentos.FirstOrDefault(m => m.CodMovimento == insp.CodMovimento.Value);
                    if (mov != null) this.CarregarMovimento(mov);
                }
                else
                {
                    this.CarregarInspecaoMovel(insp);
                }
            }
            else
            {
                if (CodigoMovimento.HasValue)
                {
                    Movimento mov = db.Movimentos.FirstOrDefault(m => m.CodMovimento == CodigoMovimento.Value);
                    if (mov != null)
                    {
                        CarregarMovimento(mov);
                        encontrou = true;
                    }
                }
                else if (CodigoMovimentoOriginal.HasValue)
                {
                    Movimento mov = db.Movimentos.FirstOrDefault(m => m.CodMovimento == CodigoMovimentoOriginal.Value);
                    if (mov != null)
                    {
                        CarregarMovimento(mov);
                        encontrou = true;
                    }
                }
                else
                {
                    Movimento mov = db.Movimentos.FirstOrDefault(m => m.NumeroPassagem == Codigo);
                    if (mov != null)
                    {
                        this.CarregarMovimento(mov);
                        encontrou = true;
                    }
                    mov = db.Movimentos.FirstOrDefault(m => m.NumeroPassagem + 1 == Codigo);
                    if (mov != null)
                    {
                        this.CarregarMovimento(mov);
                        encontrou = true;
                    }
                }
            }
            // An object that already holds an OCR plate counts as found even when no database row
            // matched.
            if (!encontrou)
                if ((string)PlacaOCR != null) encontrou = true;
            return encontrou;
        }

        internal void EnviarEdicao()
        {
            // The code pairs category 12 with the front photo, 11 with the rear and 25 with the
            // panoramic, as in the static EnviarImagensCaptura. The call takes rear, front and
            // panoramic bytes, then their hashes in the same order; a missing entry sends null.
            InspecaoMovelFoto dianteira = Fotos.FirstOrDefault(x => x.CodCategoriaFoto == 12);
            InspecaoMovelFoto traseira = Fotos.FirstOrDefault(x => x.CodCategoriaFoto == 11);
            InspecaoMovelFoto panoramica = Fotos.FirstOrDefault(x => x.CodCategoriaFoto == 25);
            WSEnvioUGC.EnviarEdicaoInspecaoMovel(
                (int)this.NumeroPassagem,
                traseira != null ? traseira.Foto : null,
                dianteira != null ? dianteira.Foto : null,
                panoramica != null ? panoramica.Foto : null,
                traseira != null ? traseira.HashImagem : null,
                dianteira != null ? dianteira.HashImagem : null,
                panoramica != null ? panoramica.HashImagem : null);
        }

        /// <summary>
        /// Stops at the first photo out of range, checking front, panoramic and rear in that order.
        /// </summary>
        public void ValidarTamanhoImagensCSVNovo()
        {
            ValidarImagem(FotoDianteira, "dianteira");
            ValidarImagem(FotoPanoramica, "panorâmica");
            ValidarImagem(FotoTraseira, "traseira");
        }

        private void ValidarImagem(System.Drawing.Image imagem, string descricaoImagem)
        {
            var bytes = VistoriaPro.PELSATRA.Uteis.Imagem.ImageToBytes(imagem);

            // Integer division by 1000 makes the accepted byte range 20000 to 100999: 19999 bytes
            // gives 19 and is rejected, 100999 gives 100 and passes, and 101000 gives 101 and is
            // rejected.
            var count = bytes.Length / 1000; //kb

            if (count < 20 || count > 100)
            {
                string msg = string.Format("Imagem {0} possui {1} Kb. O novo SISCSV aceita fotos entre 20 e 100 Kb. Utilizar a opção de duplicar movimento.", descricaoImagem, count);

                throw new NegocioException(msg);
            }

        }
        #endregion
        #endregion

        #region Métodos Estáticos

        /// <summary>
        /// Lists captures whose situation code is 1, 2 or 3 as objects of the caller's derived
        /// type, filling only the projected columns and no photos. LinhaInspecao.BuscarTodos is
        /// called for every row, and rows whose line code matches no line are left out.
        /// </summary>
        public static List<T> BuscarInspecoesMoveis<T>()
           where T : InspecaoMovel, new()
        {
            var inspecoesMoveis = new List<T>();

            using (var db = new VistoriaProDataContext())
            {
                var c = from m in db.InspecaoMovel
                        where m.CodSituacaoInspecaoMovel == 1
                           || m.CodSituacaoInspecaoMovel == 2
                           || m.CodSituacaoInspecaoMovel == 3
                        select new
                        {
                            m.CodMovimento,
                            m.CodMovimentoOriginal,
                            m.CodInspecaoMovel,
                            m.CodigoInspecaoMovelOriginal,
                            m.DataHoraAquisicaoLocal,
                            m.DataHoraAquisicaoServidor,
                            m.CodSituacaoInspecaoMovel,
                            m.Placa,
                            m.BloqueadoPor,
                            m.CodLinhaInspecao,
                            m.Conforme,
                            m.NumeroChassi,
                            m.Anexado
                        };
                foreach (var m in c)
                {
                    T i = new T { Codigo = m.CodInspecaoMovel };
                    i.CodigoInspecaoMovelOriginal = m.CodigoInspecaoMovelOriginal;
                    i.CodigoMovimento = m.CodMovimento;
                    i.CodigoMovimentoOriginal = m.CodMovimentoOriginal;
                    i.DataHoraAquisicaoLocal = m.DataHoraAquisicaoLocal;
                    i.DataHoraAquisicaoServidor = m.DataHoraAquisicaoServidor;
                    i.Placa = m.Placa;
                    i.BloqueadoPor = m.BloqueadoPor;
                    i.Situacao = (SituacaoInspecaoMovel)m.CodSituacaoInspecaoMovel;
                    i.Conforme = m.Conforme;
                    i.Chassi = m.NumeroChassi;
                    i.Anexado = m.Anexado;

                    var linha = LinhaInspecao.BuscarTodos().FirstOrDefault(l => l.Codigo == m.CodLinhaInspecao);
                    if (linha != null)
                    {
                        i.Linha = linha;
                        inspecoesMoveis.Add(i);
                    }
                }
            }
            return inspecoesMoveis;
        }

        /// <summary>
        /// Returns situation-5 rows whose server acquisition time lies in the inclusive range, with
        /// keys, times and plate only; Linha stays unset.
        /// </summary>
        public static List<InspecaoMovel> BuscarInspecoesMoveisRecuperar(DateTime dtIni, DateTime dtFim)
        {
            var inspecoesMoveis = new List<InspecaoMovel>();

            using (var db = new VistoriaProDataContext())
            {
                var c = from m in db.InspecaoMovel
                        where m.CodSituacaoInspecaoMovel == 5 && m.DataHoraAquisicaoServidor >= dtIni && m.DataHoraAquisicaoServidor <= dtFim
                        select new
                        {
                            m.CodMovimento,
                            m.CodMovimentoOriginal,
                            m.CodInspecaoMovel,
                            m.CodigoInspecaoMovelOriginal,
                            m.DataHoraAquisicaoLocal,
                            m.DataHoraAquisicaoServidor,
                            m.Placa
                        };

                foreach (var m in c)
                {
                    InspecaoMovel i = new InspecaoMovel()
                    {
                        Codigo = m.CodInspecaoMovel
                    };
                    i.CodigoInspecaoMovelOriginal = m.CodigoInspecaoMovelOriginal;
                    i.CodigoMovimento = m.CodMovimento;
                    i.CodigoMovimentoOriginal = m.CodMovimentoOriginal;
                    i.DataHoraAquisicaoLocal = m.DataHoraAquisicaoLocal;
                    i.DataHoraAquisicaoServidor = m.DataHoraAquisicaoServidor;
                    i.Placa = m.Placa;
                    inspecoesMoveis.Add(i);
                }
            }
            return inspecoesMoveis;
        }

        /// <summary>
        /// Same shape as the recovery search but for every situation, and it also carries
        /// ArquivoFilmagem.
        /// </summary>
        public static List<InspecaoMovel> BuscarInspecoesMoveisDuplicar(DateTime dataIni, DateTime dataFim)
        {
            var inspecoesMoveis = new List<InspecaoMovel>();

            using (var db = new VistoriaProDataContext())
            {
                var c = from m in db.InspecaoMovel
                        where m.DataHoraAquisicaoServidor >= dataIni && m.DataHoraAquisicaoServidor <= dataFim
                        select new
                        {
                            m.CodInspecaoMovel,
                            m.CodigoInspecaoMovelOriginal,
                            m.CodMovimento,
                            m.CodMovimentoOriginal,
                            m.DataHoraAquisicaoServidor,
                            m.Placa,
                            m.DataHoraAquisicaoLocal,
                            m.ArquivoFilmagem
                        };

                foreach (var m in c)
                {
                    InspecaoMovel i = new InspecaoMovel()
                    {
                        Codigo = m.CodInspecaoMovel
                    };
                    i.CodigoInspecaoMovelOriginal = m.CodigoInspecaoMovelOriginal;
                    i.CodigoMovimento = m.CodMovimento;
                    i.CodigoMovimentoOriginal = m.CodMovimentoOriginal;
                    i.DataHoraAquisicaoLocal = m.DataHoraAquisicaoLocal;
                    i.DataHoraAquisicaoServidor = m.DataHoraAquisicaoServidor;
                    i.Placa = m.Placa;
                    i.ArquivoFilmagem = m.ArquivoFilmagem;
                    inspecoesMoveis.Add(i);
                }
            }
            return inspecoesMoveis;
        }


        /// <summary>
        /// Limited to situation codes 1 and 2 within the inclusive server-time range.
        /// </summary>
        public static List<InspecaoMovel> BuscarInspecoesMoveisExcluir(DateTime dtIni, DateTime dtFim)
        {
            var inspecoesMoveis = new List<InspecaoMovel>();

            using (var db = new VistoriaProDataContext())
            {
                var c = from m in db.InspecaoMovel
                        where (m.CodSituacaoInspecaoMovel == 1 || m.CodSituacaoInspecaoMovel == 2) && m.DataHoraAquisicaoServidor >= dtIni && m.DataHoraAquisicaoServidor <= dtFim
                        select new
                        {
                            m.CodInspecaoMovel,
                            m.CodigoInspecaoMovelOriginal,
                            m.CodMovimento,
                            m.CodMovimentoOriginal,
                            m.DataHoraAquisicaoLocal,
                            m.DataHoraAquisicaoServidor,
                            m.Placa
                        };

                foreach (var m in c)
                {
                    InspecaoMovel i = new InspecaoMovel()
                    {
                        Codigo = m.CodInspecaoMovel
                    };
                    i.CodigoInspecaoMovelOriginal = m.CodigoInspecaoMovelOriginal;
                    i.CodigoMovimento = m.CodMovimento;
                    i.CodigoMovimentoOriginal = m.CodMovimentoOriginal;
                    i.DataHoraAquisicaoLocal = m.DataHoraAquisicaoLocal;
                    i.DataHoraAquisicaoServidor = m.DataHoraAquisicaoServidor;
                    i.Placa = m.Placa;
                    inspecoesMoveis.Add(i);
                }
            }
            return inspecoesMoveis;
        }

        /// <summary>
        /// Marks every row with situation code 3 as Impresso. Each row is fetched again through the
        /// same context, which returns the tracked instance, and committed one at a time, so a
        /// failure keeps the earlier updates.
        /// </summary>
        public static void MarcarJaImpressos()
        {
            using (var db = new VistoriaProDataContext())
            {
                List<Persistencia.InspecaoMovel> saveNoPrinter = (from i in db.InspecaoMovel where i.CodSituacaoInspecaoMovel == 3 select i).ToList();
                foreach (var item in saveNoPrinter)
                {
                    Persistencia.InspecaoMovel p = db.InspecaoMovel.FirstOrDefault(x => x.CodInspecaoMovel == item.CodInspecaoMovel);
                    if (p != null)
                    {
                        p.CodSituacaoInspecaoMovel = (int)SituacaoInspecaoMovel.Impresso;
                        db.SubmitChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Marks rows with situation code 1 as Excluido once their server acquisition time is more
        /// than four days before the local clock, committing after each row.
        /// </summary>
        public static void ExcluirAntigos()
        {
            using (var db = new VistoriaProDataContext())
            {
                var v = from i in db.InspecaoMovel
                        where i.CodSituacaoInspecaoMovel == 1 && i.DataHoraAquisicaoServidor < DateTime.Now.AddDays(-4)
                        select i;

                foreach (var m in v)
                {
                    var mi = db.InspecaoMovel.FirstOrDefault(x => x.CodInspecaoMovel == m.CodInspecaoMovel);
                    if (mi != null)
                    {
                        mi.CodSituacaoInspecaoMovel = (int)SituacaoInspecaoMovel.Excluido;
                        db.SubmitChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes rows outright, unlike the other cleanup members, when their situation code is
        /// not 2 and their server time is more than 180 days old; all deletions go in one commit.
        /// </summary>
        public static void LimparBase()
        {
            using (var db = new VistoriaProDataContext())
            {
                var excluir = db.InspecaoMovel
                        .Where(x => x.CodSituacaoInspecaoMovel != 2 && x.DataHoraAquisicaoServidor < DateTime.Now.AddDays(-180))
                        .Select(x => x)
                        .ToList();
                if (excluir.Count > 0)
                {
                    db.InspecaoMovel.DeleteAllOnSubmit(excluir);
                    db.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// First throws when the code does not exist. Only a row still in Capturado can be marked
        /// Excluido; any other situation raises NegocioException asking the user to restart the
        /// module.
        /// </summary>
        public static void Excluir(int codigo)
        {
            using (var db = new VistoriaProDataContext())
            {
                Persistencia.InspecaoMovel i = db.InspecaoMovel.First(m => m.CodInspecaoMovel == codigo);
                if (i.CodSituacaoInspecaoMovel != (int)SituacaoInspecaoMovel.Capturado)
                {
                    string msg = "Movimento não pode ser excluído, pois sofreu alterações no módulo de inspeção." + Environment.NewLine
                        + "Reinicie o módulo para que o movimento não conste mais na lista de Movimentos Capturados.";
                    throw new NegocioException(msg);
                }
                i.CodSituacaoInspecaoMovel = (int)SituacaoInspecaoMovel.Excluido;
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Uses its own context and commits immediately, which the static upload relies on because
        /// its own context never submits.
        /// </summary>
        public static void AtualizaNumeroInspecaoMovel(int codInspecaoMovel, long numeroPassagem)
        {
            using (var db = new VistoriaProDataContext())
            {
                Persistencia.InspecaoMovel i = db.InspecaoMovel.First(x => x.CodInspecaoMovel == codInspecaoMovel);
                i.NumeroPassagem = numeroPassagem;
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Uploads rows whose passage number is still 0, restricted to one row when a code is
        /// given, and returns the last number the service assigned. Each row needs all three photo
        /// categories; a missing one throws. Without a code, errors are only logged and the loop
        /// stops at that row; with a code, they propagate.
        /// </summary>
        protected static long EnviarImagensCaptura(int? codInspecaoMovel)
        {
            long retorno = 0;
            try
            {
                using (var db = new VistoriaProDataContext())
                {
                    var query = db.InspecaoMovel.Where(m => m.NumeroPassagem == 0);
                    if(codInspecaoMovel.HasValue)
                    {
                        query = query.Where(d => d.CodInspecaoMovel == codInspecaoMovel.Value);
                    }
                    foreach (var m in query)
                    {
                        Persistencia.InspecaoMovelFoto dianteira = m.InspecaoMovelFoto.FirstOrDefault(f => f.CodCategoriaFoto == 12);
                        Persistencia.InspecaoMovelFoto traseira = m.InspecaoMovelFoto.FirstOrDefault(f => f.CodCategoriaFoto == 11);
                        Persistencia.InspecaoMovelFoto panoramica = m.InspecaoMovelFoto.FirstOrDefault(f => f.CodCategoriaFoto == 25);

                        var fotos = new List<Servicos.UGC.InspecaoMovelFoto>();
                        fotos.Add(new Servicos.UGC.InspecaoMovelFoto() { Foto = dianteira.Foto.ToArray(), CodCategoriaFoto = 12 });
                        fotos.Add(new Servicos.UGC.InspecaoMovelFoto() { Foto = traseira.Foto.ToArray(), CodCategoriaFoto = 11 });
                        fotos.Add(new Servicos.UGC.InspecaoMovelFoto() { Foto = panoramica.Foto.ToArray(), CodCategoriaFoto = 25 });

                        var inspecaoMovel = new Servicos.UGC.InspecaoMovel();
                        inspecaoMovel.DataInicio = m.DataHoraAquisicaoServidor;
                        inspecaoMovel.DataFim = m.DataHoraAquisicaoServidor;
                        inspecaoMovel.Placa = m.Placa;
                        inspecaoMovel.PlacaOCR = m.PlacaOCR;
                        inspecaoMovel.PlacaOCREstatistico = m.PlacaOCREstatistico;
                        inspecaoMovel.Maquina = m.Maquina;
                        inspecaoMovel.LoginUsuario = Programa.Instancia.CPFUsuarioPortal;
                        inspecaoMovel.Fotos = fotos.ToArray();
                        m.NumeroPassagem = WSEnvioUGC.GravarInspecaoMovel(inspecaoMovel);
                        retorno = m.NumeroPassagem;
                        // The assignment to m keeps the value for the return; the database write
                        // happens through AtualizaNumeroInspecaoMovel, because this context is
                        // never submitted.
                        AtualizaNumeroInspecaoMovel(m.CodInspecaoMovel, m.NumeroPassagem);
                    }
                }
            }
            catch (Exception e)
            {
                if(codInspecaoMovel.HasValue)
                {
                    throw;
                }
                LogClass.Escreve(e.ToString());
            }
            return retorno;
        }

        /// <summary>
        /// Photos narrower than 640 pixels are first resized to 640×480 with bounds 25 and 0. The
        /// raw service result is returned without validation; ExecutaOCR checks it with
        /// NumeroPlaca.Validar.
        /// </summary>
        public static string ExecutarOCR(System.Drawing.Image img)
        {
            if (img.Width < 640)
            {
                img = Imagem.Redimensionar(img, 640, 480, 25, 0);
            }
            var bytes = Imagem.ImageToBytes(img);
            string placa = WSEnvioUGC.ExecutarOCR(bytes);
            return placa;
        }

        /// <summary>
        /// Passes the passage code and correction reason code straight to WSEnvioUGC with no local
        /// database change.
        /// </summary>
        public static void GravarMotivoCorrecaoPlacaChassi(int codigoPassagem, int codigoMotivo)
        {
            WSEnvioUGC.GravarMotivoCorrecaoPlacaChassi(codigoPassagem, codigoMotivo);
        }

        #endregion

    }
}
