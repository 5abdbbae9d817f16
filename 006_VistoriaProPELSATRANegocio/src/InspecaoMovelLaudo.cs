/*
 * Extends InspecaoMovel with the photo set of an inspection report (laudo), one image per
 * TipoCategoriaFoto, loaded from a MovimentoLaudo row or attached through the Anexa methods. Every
 * attached image goes through AnexaImagem, which resizes it, adds a caption band built by
 * LinhasTarja and rejects it if the encoded bytes exceed the configured maximum. The front
 * (Dianteira) photo also needs a passage number from the UGC service, is sent to that service and
 * is written to the Movimento table. The class also checks a vehicle for non-conformities or
 * blocked reports by plate or chassis. Static lookups build an instance from a report number or a
 * passage number.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos;
using System;
using System.Drawing;
using VistoriaPro.PELSATRA.Uteis.exception;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Uteis;
using Calnonex.Util.Text;
using VistoriaPro.PELSATRA.Servicos.UGC;
using Movimento = VistoriaPro.PELSATRA.Negocio.Persistencia.Movimento;

namespace VistoriaPro.PELSATRA.Negocio {
    public class InspecaoMovelLaudo : InspecaoMovel {
        /// <summary>
        /// Target width and height handed to Imagem.Redimensionar together with the MAX and MIN
        /// sizes from ObterTamanhosImagem.
        /// </summary>
        private const int Largura = 640;
        private const int Altura = 480;

        /// <summary>
        /// Each photo property calls GetFotoImage on every read. This class keeps no copy of its
        /// own.
        /// </summary>
        public System.Drawing.Image FotoChassi {
            get { return GetFotoImage(TipoCategoriaFoto.Chassi); }
        }
        public System.Drawing.Image FotoMotor {
            get { return GetFotoImage(TipoCategoriaFoto.Motor); }
        }
        public System.Drawing.Image FotoCRLV {
            get { return GetFotoImage(TipoCategoriaFoto.CRLV); }
        }
        public System.Drawing.Image FotoExtra {
            get { return GetFotoImage(TipoCategoriaFoto.Extra); }
        }
        public System.Drawing.Image FotoHodometro {
            get { return GetFotoImage(TipoCategoriaFoto.Hodometro); }
        }
        public System.Drawing.Image FotoEtiqueta {
            get { return GetFotoImage(TipoCategoriaFoto.Etiqueta); }
        }
        public System.Drawing.Image FotoPlacaLacre {
            get { return GetFotoImage(TipoCategoriaFoto.PlacaLacre); }
        }
        public System.Drawing.Image FotoCNH {
            get { return GetFotoImage(TipoCategoriaFoto.CNH); }
        }

        public InspecaoMovelLaudo() {
        }

        /// <summary>
        /// Assigns the code before calling CarregaObjeto, so the load runs with the requested
        /// inspection code already set.
        /// </summary>
        public InspecaoMovelLaudo(int codInspecaoMovel)
            : base() {
            Codigo = codInspecaoMovel;
            CarregaObjeto();
        }

        /// <summary>
        /// After the base constructor runs, this looks up the report row for the movement in a
        /// short-lived context. If there is no row, the photos stay as the base left them. Motor is
        /// read with ?., so a missing engine photo reaches SetFoto as a null array.
        /// </summary>
        public InspecaoMovelLaudo(Movimento mov)
            : base(mov) {
            using (var ctx = new VistoriaProDataContext()) {                         
                MovimentoLaudo laudo = ctx.MovimentoLaudos.FirstOrDefault(m => m.CodMovimento == mov.CodMovimento);
                if (laudo != null) {
                    this.SetFoto(laudo.Chassi.ToArray(), TipoCategoriaFoto.Chassi);
                    this.SetFoto(laudo.CRLV.ToArray(), TipoCategoriaFoto.CRLV);
                    this.SetFoto(laudo.Motor?.ToArray(), TipoCategoriaFoto.Motor);
                    this.SetFoto(laudo.Extra.ToArray(), TipoCategoriaFoto.Extra);
                    this.SetFoto(laudo.Hodometro.ToArray(), TipoCategoriaFoto.Hodometro);
                    this.SetFoto(laudo.Etiqueta.ToArray(), TipoCategoriaFoto.Etiqueta);
                    this.SetFoto(laudo.PlacaLacre.ToArray(), TipoCategoriaFoto.PlacaLacre);
                    this.SetFoto(laudo.CNH.ToArray(), TipoCategoriaFoto.CNH);
                }
            }
        }

        public InspecaoMovelLaudo(Persistencia.InspecaoMovel inspecaoMovel)
            : base(inspecaoMovel) {
        }

        /// <summary>
        /// Picks the SCLV limit when Orgao.Instancia.ECVBahia is true and the SISCSV limit
        /// otherwise.
        /// </summary>
        protected int LimiteEmissao() {
            if (Orgao.Instancia.ECVBahia) {
                return Parametro.Instancia.LimiteValidacaoLaudoSCLV;
            } else
                return Parametro.Instancia.LimiteValidacaoLaudoSISCSV;
        }

        /// <summary>
        /// Left empty so that inserting this subclass adds no detail rows of its own.
        /// </summary>
        protected override void InsereDetalhe(Persistencia.InspecaoMovel m) {
        }

        /// <summary>
        /// Builds the two caption lines stamped under each photo: the ECV code and trade name, then
        /// city, UF and the acquisition date and time. Hour and minute are padded to two digits, so
        /// 9:05 becomes "09h05".
        /// </summary>
        protected override List<string> LinhasTarja() {
            String Orgão = (string.Format("ECV Nº: {0}: {1}", Orgao.Instancia.Codigo, Orgao.Instancia.NomeFantasia));
            String Municipio = (string.Format("{0} / {1} Data: {2} {3}h{4}", Orgao.Instancia.Municipio.Nome, Orgao.Instancia.Municipio.UF, DataHoraAquisicaoLocal.ToShortDateString(), DataHoraAquisicaoLocal.Hour.ToString().PadLeft(2, '0'), DataHoraAquisicaoLocal.Minute.ToString().PadLeft(2, '0')));
            List<string> retorno = new List<string>() {Orgão, Municipio};
            return retorno;
        }

        /// <summary>
        /// Only CodTipoOrgao 2 is accepted. Any other value throws NegocioException and stops the
        /// load.
        /// </summary>
        protected override void CarregaPlacaDetalhe(Persistencia.InspecaoMovel mov) {
            if (mov.CodTipoOrgao != 2) {
                throw new NegocioException("Movimento não foi capturado por ECV!");
            }
        }

        /// <summary>
        /// Atualiza o campo Dianteira da tabela Movimento
        /// </summary>
        internal void PersisteDianteira() {
            // Opens its own context, finds the Movimento row by CodigoMovimento, replaces the
            // front image bytes and their MD5, and submits at once.
            using (var ctx = new VistoriaProDataContext()) {
                Movimento m = ctx.Movimentos.First(i => i.CodMovimento == this.CodigoMovimento);
                if (m != null) {
                    m.Dianteira = Imagem.ImageToBytes(FotoDianteira);
                    m.MD5Dianteira = GetFotoMD5(TipoCategoriaFoto.Dianteira);
                    ctx.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Resizes within 640x480, stamps the caption, encodes to bytes, checks the size and then
        /// computes the MD5 of those final bytes as Base64. The size check runs after the caption
        /// is added, so the caption counts toward the limit.
        /// </summary>
        private Image AnexaImagem(System.Drawing.Image img, out String md5, out byte[] imgByte) {
            Dictionary<String, int> tamanhos = ObterTamanhosImagem();
            Image foto = Imagem.Redimensionar(img, Largura, Altura, tamanhos["MAX"], tamanhos["MIN"]);
            Image fotoEncodificada = Imagem.ColocarTarjaCompactaAbaixoFoto(foto, this.LinhasTarja(), tamanhos["MAX"], tamanhos["MIN"]);
            imgByte = Imagem.ImageToBytes(fotoEncodificada);
            // The limit is MAX kilobytes times 1024. With MAX 300, 307200 bytes passes, while
            // 320000 bytes throws "Imagem com 312 Kb. O limite é de 300." because the KB figure
            // uses integer division.
            if (imgByte.Length > (tamanhos["MAX"] * 1024)) {
                Int32 tamanho = imgByte.Length / 1024 ;
                String msg = String.Format("Imagem com {0} Kb. O limite é de {1}.", tamanho, tamanhos["MAX"]) ;
                throw new NegocioException(msg);
            }
            md5 = Convert.ToBase64String(CompuString.CriptoMD5(imgByte)) ;
            return fotoEncodificada;
        }

        /// <summary>
        /// Anexar foto da Dianteira - Recebe foto e grava no objeto e envia para UGC
        /// </summary>
        public void AnexaDianteira(Image imagem) {
            String imgMd5;
            Byte[] bt;
            // The image and its MD5 are set on this object first. If a later service or database
            // call throws, the object already holds the new photo.
            FotoDianteira = AnexaImagem(imagem, out imgMd5, out bt);
            SetFotoMD5(imgMd5, TipoCategoriaFoto.Dianteira);
            // A passage number of 0 means the capture images have not yet reached UGC.
            // EnviarImagensCaptura sends them and its result is stored, so later calls skip this
            // step.
            if (this.NumeroPassagem == 0) // Envia imagens da CR ao UGC
                this.NumeroPassagem = EnviarImagensCaptura(this.Codigo);
            // Sends the same bytes and MD5 produced by AnexaImagem, and does so before the local
            // Movimento update in PersisteDianteira.
            WSEnvioUGC.GravarDianteiraMovimento((Int32)this.NumeroPassagem, bt, imgMd5);   // Grava Dianteira
            this.PersisteDianteira() ;
        }

        /// <summary>
        /// Anexar foto do Chassi - Recebe foto e grava no objeto
        /// </summary>
        public void AnexaChassi(Image imagem) {
            // Unlike the front photo, this and the other Anexa methods discard the MD5 and bytes
            // and only store the captioned image locally through GravarFoto.
            GravarFoto(AnexaImagem(imagem, out string _, out byte[] __), TipoCategoriaFoto.Chassi);
        }

        /// <summary>
        /// Anexar foto do Motor - Recebe foto e grava no objeto
        /// </summary>
        public void AnexaMotor(Image imagem) {
            GravarFoto(AnexaImagem(imagem, out string _, out byte[] __), TipoCategoriaFoto.Motor);
        }

        /// <summary>
        /// Anexar foto do CRLV - Recebe foto e grava no objeto
        /// </summary>
        public void AnexaCRLV(Image imagem) {
            GravarFoto(AnexaImagem(imagem, out string _, out byte[] __), TipoCategoriaFoto.CRLV);
        }

        /// <summary>
        /// Anexar foto Extra - Recebe foto e grava no objeto
        /// </summary>
        public void AnexaExtra(Image imagem) {
            GravarFoto(AnexaImagem(imagem, out string _, out byte[] __), TipoCategoriaFoto.Extra);
        }

        /// <summary>
        /// Anexar foto do Hodômetro - Recebe foto e grava no objeto
        /// </summary>
        public void AnexaHodometro(Image imagem) {
            GravarFoto(AnexaImagem(imagem, out string _, out byte[] __), TipoCategoriaFoto.Hodometro);
        }

        /// <summary>
        /// Anexar foto da Placa e Lacre
        /// </summary>
        public void AnexaPlacaLacre(Image imagem) {
            GravarFoto(AnexaImagem(imagem, out string _, out byte[] __), TipoCategoriaFoto.PlacaLacre);
        }

        public void AnexaEtiqueta(Image imagem) {
            GravarFoto(AnexaImagem(imagem, out string _, out byte[] __), TipoCategoriaFoto.Etiqueta);
        }

        /// <summary>
        /// Queries ValidacaoNCVistoria only when PlacaLogica passes NumeroPlaca.Validar. Otherwise
        /// all three outputs are false, and processado false tells "not checked" apart from
        /// "checked with nothing found".
        /// </summary>
        public void ValidaVeiculo(out bool temNaoConformidade, out bool temLaudoBloqueado, out bool processado) {
            if (NumeroPlaca.Validar(PlacaLogica)) {
                ValidacaoNCVistoria validacaoLaudoVistoria = ValidacaoNCVistoria.ObterValidacao(PlacaLogica);
                temNaoConformidade = validacaoLaudoVistoria.TemNaoConformidade;
                temLaudoBloqueado = validacaoLaudoVistoria.TemBloqueado;
                processado = true;
            } else {
                processado = false;
                temNaoConformidade = false;
                temLaudoBloqueado = false;
            }
        }

        /// <summary>
        /// A vehicle not identified by plate is checked by chassis, whatever its plate holds. A
        /// plate-identified vehicle needs a valid plate. The key that is not in use is passed as
        /// null.
        /// </summary>
        public void ValidaVeiculoSCLV(out bool temNaoConformidade, out bool temLaudoBloqueado, out bool processado) {
            if (!IdentificadoPorPlaca) {
                var validacaoLaudoVistoria = ValidacaoNCVistoria.ObterValidacaoSCLV((string)null, Chassi);
                temNaoConformidade = validacaoLaudoVistoria.TemNaoConformidade;
                temLaudoBloqueado = validacaoLaudoVistoria.TemBloqueado;
                processado = true;
            } else if (NumeroPlaca.Validar(PlacaLogica)) {
                var validacaoLaudoVistoria = ValidacaoNCVistoria.ObterValidacaoSCLV(PlacaLogica, (string)null);
                temNaoConformidade = validacaoLaudoVistoria.TemNaoConformidade;
                temLaudoBloqueado = validacaoLaudoVistoria.TemBloqueado;
                processado = true;
            } else {
                processado = false;
                temNaoConformidade = false;
                temLaudoBloqueado = false;
            }
        }

        /// <summary>
        /// Finds the report by NumeroLaudo or throws. It then prefers the report's
        /// CodMovimentoLaudo, matched to InspecaoMovel.CodMovimento, and falls back to the linked
        /// inspection's CodInspecaoMovel. If neither finds a row, a second exception says the
        /// photos are missing.
        /// </summary>
        public static InspecaoMovelLaudo BuscarInspecaoMovelNumeroLaudo(int numeroLaudo) {
            using (var ctx = new VistoriaProDataContext()) {
                Persistencia.InspecaoMovel inspMovel = null;
                var auxLaudo = ctx.InspecaoLaudos.FirstOrDefault(x => x.NumeroLaudo == numeroLaudo);
                if (auxLaudo == null) {
                    throw new NegocioException("Laudo não encontrado na base de dados local!");
                }
                if (auxLaudo.CodMovimentoLaudo != null) {
                    inspMovel = ctx.InspecaoMovel.FirstOrDefault(x => x.CodMovimento == auxLaudo.CodMovimentoLaudo);
                } else if (auxLaudo.Inspecao.CodInspecaoMovel != null) {
                    inspMovel = ctx.InspecaoMovel.FirstOrDefault(x => x.CodInspecaoMovel == auxLaudo.Inspecao.CodInspecaoMovel);
                }
                if (inspMovel == null) {
                    throw new NegocioException("Fotos do Laudo não encontradas na base de dados local!");
                }
                return new InspecaoMovelLaudo(inspMovel);
            }
        }

        /// <summary>
        /// Tries the movement with this passage number and its inspection first, then an inspection
        /// whose own NumeroPassagem matches. Unlike the report lookup, it returns null instead of
        /// throwing when nothing is found.
        /// </summary>
        public static InspecaoMovelLaudo BuscarInspecaoMovelLaudoPorNumeroPassagem(int numeroPassagem) {
            using (var ctx = new VistoriaProDataContext()) {
                Persistencia.InspecaoMovel inspecaoMovel = null;
                var mov = ctx.Movimentos.FirstOrDefault(x => x.NumeroPassagem == numeroPassagem);
                if (mov != null)
                    inspecaoMovel = ctx.InspecaoMovel.FirstOrDefault(x => x.CodMovimento == mov.CodMovimento);
                if (inspecaoMovel == null)
                    inspecaoMovel = ctx.InspecaoMovel.FirstOrDefault(x => x.NumeroPassagem == numeroPassagem);
                return inspecaoMovel == null ? null : new InspecaoMovelLaudo(inspecaoMovel);
            }
        }
    }
}
