/*
 * Represents mobile inspections captured by an ITL (CodTipoOrgao 1) and adds the inspector who
 * answers for each one. Instances are built from a remote MovimentoFoto, from persistence rows, or
 * by code, and the inspector is found by DENATRAN number, either directly or through the
 * MovimentoISV row of the movement. Static methods look up inspections by CSV number or by code,
 * list those still waiting for an inspector, and pull accessibility movements from the UGC
 * service, inserting each one locally before confirming its receipt. EditarTarja crops and
 * relabels the three photos and then signs them. InspecaoMovelFoto carries an extra photo and maps
 * it to the service type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Uteis;
using VistoriaPro.PELSATRA.Uteis.exception;
using SituacaoInspecaoMovel = VistoriaPro.PELSATRA.Negocio.Enums.SituacaoInspecaoMovel;
using NumeroChassi = UGC.Comum.Negocio.Dominio.NumeroChassi;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Specialization of InspecaoMovel whose extra state is the responsible inspector; it also
    /// overrides the banner text, detail insertion and placa-detail loading.
    /// </summary>
    public class InspecaoMovelCSV : InspecaoMovel
    {
        /// <summary>
        /// Stays null when no user has the DENATRAN number that was looked up, or when no number is
        /// recorded.
        /// </summary>
        public Usuario Inspetor { get; set; }

        #region Construtores

        public InspecaoMovelCSV()
        {
        }

        /// <summary>
        /// The key is assigned first and the inherited CarregaObjeto runs afterwards.
        /// </summary>
        public InspecaoMovelCSV(int codInspecaoMovel)
        {
            Codigo = codInspecaoMovel;
            CarregaObjeto();
        }

        /// <summary>
        /// Codigo and NumeroPassagem both take the movement code. Each OCR plate is copied only
        /// when it is present and passes NumeroPlaca.Validar; otherwise it keeps its default. A
        /// photo is converted only when its bytes are non-null.
        /// </summary>
        public InspecaoMovelCSV(MovimentoFoto mov)
        {
            Codigo = mov.Movimento.Codigo;
            NumeroPassagem = Codigo;
            if (mov.Movimento.PlacaOCR != null && NumeroPlaca.Validar(mov.Movimento.PlacaOCR.Valor))
            this.PlacaOCR = new NumeroPlaca { Valor = mov.Movimento.PlacaOCR.Valor };
            if (mov.Movimento.PlacaOCREstatistico != null && NumeroPlaca.Validar(mov.Movimento.PlacaOCREstatistico.Valor))
            this.PlacaOCREstatistico = new NumeroPlaca { Valor = mov.Movimento.PlacaOCREstatistico.Valor };
            if (mov.Movimento.PlacaOCRCalnonex != null && NumeroPlaca.Validar(mov.Movimento.PlacaOCRCalnonex.Valor))
            this.PlacaOCRCalnonex = new NumeroPlaca { Valor = mov.Movimento.PlacaOCRCalnonex.Valor };
            // Local and server acquisition times both receive the single movement timestamp.
            DataHoraAquisicaoLocal = mov.Movimento.DataHora;
            DataHoraAquisicaoServidor = mov.Movimento.DataHora;
            CodigoInspecaoMovelOriginal = mov.Movimento.CodigoMovimentoOriginal;
            Chassi = new NumeroChassi { Valor = mov.Movimento.Chassi };
            // Plain numeric cast, so the movement's situation codes must share values with
            // SituacaoInspecaoMovel.
            Situacao = (SituacaoInspecaoMovel)mov.Movimento.Situacao;
            Latitude = mov.Movimento.Latitude;
            Longitude = mov.Movimento.Longitude;
            GravouVideo = mov.Movimento.GravouVideo;
            this.Maquina = mov.Movimento.Maquina;
            if (mov.Traseira != null) FotoTraseira = Imagem.BytesToImage(mov.Traseira);
            if (mov.Dianteira != null) FotoDianteira = Imagem.BytesToImage(mov.Dianteira);
            if (mov.Panoramica != null) FotoPanoramica = Imagem.BytesToImage(mov.Panoramica);

            // Takes the first registered inspection line, or null if none exist.
            Linha = LinhaInspecao.BuscarTodos().FirstOrDefault();
        }

        public InspecaoMovelCSV(Persistencia.Movimento dados)
            : base(dados)
        {
            // The base constructor fills the inherited state first; the inspector is then resolved
            // only through the movement's MovimentoISV row.
            Inspetor = BuscarInspetorPorCodMovimento(dados.CodMovimento);
        }

        public InspecaoMovelCSV(Persistencia.InspecaoMovel dados)
            : base(dados)
        {
            // The stored inspector number is preferred. The lookup through the movement runs when
            // there is no number or no user matched it.
            if (dados.NumeroInspetor.HasValue)
                Inspetor = BuscarInspetor(dados.NumeroInspetor.Value);
            if (Inspetor == null && dados.CodMovimento.HasValue)
                Inspetor = BuscarInspetorPorCodMovimento(dados.CodMovimento.Value);
        }


        #endregion Construtores

        /// <summary>
        /// Scans every user and returns the first whose NumeroDENATRAN equals the number, or null.
        /// </summary>
        protected Usuario BuscarInspetor(int numeroInspetor)
        {
            return Usuario.BuscarTodos().FirstOrDefault(u => u.NumeroDENATRAN == numeroInspetor);
        }

        /// <summary>
        /// Returns null when the movement has no MovimentoISV row or that row has no inspector
        /// number. On a match it also assigns Inspetor as a side effect before returning.
        /// </summary>
        protected Usuario BuscarInspetorPorCodMovimento(int codMovimento)
        {
            using (var data = new VistoriaProDataContext())
            {
                var alerta1 = (from x in data.MovimentoISVs
                               where x.CodMovimento == codMovimento
                               select x).FirstOrDefault();

                if (alerta1 != null)
                    if (alerta1.NumeroInspetor != null)
                        return Inspetor =
                            BuscarInspetor(alerta1.NumeroInspetor.Value);
                return null;
            }
        }

        /// <summary>
        /// Empty override: this type inserts no detail rows of its own.
        /// </summary>
        protected override void InsereDetalhe(Persistencia.InspecaoMovel m)
        {
        }

        /// <summary>
        /// Two banner lines: the organ's trade name, then date, DENATRAN code and OIA-SV number
        /// padded to four digits (37 becomes "0037").
        /// </summary>
        protected override List<string> LinhasTarja()
        {
            string linha1 = string.Format("ITL: {0}", Orgao.Instancia.NomeFantasia);
            string linha2 = string.Format("Data: {0}  DENATRAN:{1}  INMETRO OIA-SV: {2}", DataHoraAquisicaoLocal, Orgao.Instancia.Codigo, Orgao.Instancia.NumeroOIASV.ToString().PadLeft(4, '0'));
            return new List<string> {linha1, linha2};
        }

        /// <summary>
        /// Any exception, including the NullReferenceException from a null array, is caught and
        /// yields null instead of an image.
        /// </summary>
        private Image byteArrayToImage(byte[] byteArrayIn)
        {
            Image returnImage;
            try
            {
                MemoryStream ms = new MemoryStream(byteArrayIn, 0, byteArrayIn.Length);
                ms.Write(byteArrayIn, 0, byteArrayIn.Length);
                returnImage = Image.FromStream(ms, true);
            }
            catch (Exception)
            {
                returnImage = null;
            }
            return returnImage;
        }

        /// <summary>
        /// Rejects any movement not captured by an ITL with a NegocioException. Inspetor is
        /// replaced only when a number is stored.
        /// </summary>
        protected override void CarregaPlacaDetalhe(Persistencia.InspecaoMovel mov)
        {
            if (mov.CodTipoOrgao != 1)
                throw new NegocioException("Movimento não foi capturado por ITL!");
            if (mov.NumeroInspetor.HasValue)
            {
                Inspetor = BuscarInspetor(mov.NumeroInspetor.Value);
            }
        }

        /// <summary>
        /// Writes the user's DENATRAN number into the stored row whose key is Codigo. When no row
        /// matches, SubmitChanges has nothing to save. The Inspetor property of this instance is
        /// left unchanged.
        /// </summary>
        public void AutenticarInspetor(Usuario usuario)
        {
            using (var data = new VistoriaProDataContext())
            {
                var mov = (from i in data.InspecaoMovel where i.CodInspecaoMovel == Codigo select i).FirstOrDefault();
                if (mov != null) mov.NumeroInspetor = usuario.NumeroDENATRAN;
                data.SubmitChanges();

            }
        }

        /// <summary>
        /// Edita tarja e recorta as fotos
        /// </summary>
        public void EditarTarja()
        {
            // All three photos are replaced before Assina is called.
            FotoTraseira = EditarTarjaFoto(FotoTraseira);
            FotoDianteira = EditarTarjaFoto(FotoDianteira);
            FotoPanoramica = EditarTarjaFoto(FotoPanoramica);

            Assina();
        }

        /// <summary>
        /// Edita tarja e recorta a imagem
        /// </summary>
        private Image EditarTarjaFoto(Image imagem)
        {
            // Removes 60 pixels of height and keeps the full width, so a 1280x960 photo becomes
            // 1280x900 before the banner is added. A null photo throws here.
            int largura = imagem.Width;
            int altura = imagem.Height - 60;
            Image imagemCortada = Imagem.Recortar(imagem, largura, altura);
            string linha1 = string.Format("Local: {0}", Orgao.Instancia.NomeFantasia);
            string linha2 = string.Format("Data: {0}", DataHoraAquisicaoLocal);
            List<string> linhasTarja = new List<string> { linha1, linha2 };
            // The size dictionary must contain the "MAX" and "MIN" keys, or the indexers below
            // throw KeyNotFoundException.
            Dictionary<string, int> tamanhos = ObterTamanhosImagem();
            return Imagem.ColocarTarjaCompactaAbaixoFoto(imagemCortada, linhasTarja, tamanhos["MAX"], tamanhos["MIN"]);
        }

        /// <summary>
        /// A CSV row leads to its inspection by one of two routes. If CodMovimentoISV is positive,
        /// the search uses the inspection with that movement; otherwise it uses the
        /// CodInspecaoMovel of the linked inspection. Throws when the CSV is missing or when the
        /// chosen route finds nothing. A positive CodMovimentoISV with no matching inspection goes
        /// straight to the throw without trying the other route.
        /// </summary>
        public static InspecaoMovelCSV BuscarInspecaoMovelNumeroCSV(int numeroCSV)
        {
            using (var data = new VistoriaProDataContext())
            {
                Persistencia.InspecaoCSV cert = (from x in data.InspecaoCSVs where x.NumeroCSV == numeroCSV select x).FirstOrDefault();
                if (cert == null)
                    throw new NegocioException("CSV não encontrado na base de dados local!");
                if (cert.CodMovimentoISV > 0)
                {
                    var mov = (from x in data.InspecaoMovel where x.CodMovimento == cert.CodMovimentoISV select x).FirstOrDefault();
                    if (mov!=null)
                        return BuscarInspecaoMovelCSV(mov.CodInspecaoMovel);
                }
                else if (cert.Inspecao.CodInspecaoMovel.HasValue)
                    return BuscarInspecaoMovelCSV(cert.Inspecao.CodInspecaoMovel.Value);
                throw new NegocioException("Fotos do CSV não encontradas na base de dados local!");
            }
        }

        /// <summary>
        /// Returns null rather than throwing when no row has the code.
        /// </summary>
        public static InspecaoMovelCSV BuscarInspecaoMovelCSV(int codInspecaoMovel)
        {
            using (var data = new VistoriaProDataContext())
            {
                Persistencia.InspecaoMovel mov =
                    (from x in data.InspecaoMovel where x.CodInspecaoMovel == codInspecaoMovel select x).
                        FirstOrDefault();
                if (mov != null)
                    return new InspecaoMovelCSV(mov);
                else
                    return null;
            }
        }

        /// <summary>
        /// Lists inspections with no inspector, in the Capturado or EmAnalise situation, and
        /// captured by an ITL.
        /// </summary>
        public static List<InspecaoMovelCSV> BuscarInspecoesMoveisAutenticar()
        {
            List<InspecaoMovelCSV> resultado = new List<InspecaoMovelCSV>();
            using (var data = new VistoriaProDataContext())
            {
                var retorno = from im in data.InspecaoMovel
                              where
                                  im.NumeroInspetor == null &&
                                  (im.CodSituacaoInspecaoMovel == (int) SituacaoInspecaoMovel.Capturado ||
                                   im.CodSituacaoInspecaoMovel == (int) SituacaoInspecaoMovel.EmAnalise) &&
                                  im.CodTipoOrgao == 1
                              select new
                              {
                                  // Only five columns are projected, so the returned objects hold
                                  // no photos or other state.
                                  im.CodInspecaoMovel,
                                  im.CodMovimento,
                                  im.DataHoraAquisicaoLocal,
                                  im.DataHoraAquisicaoServidor,
                                  im.Placa
                              };

                // The query runs during this enumeration, so the loop has to stay inside the using
                // block.
                foreach (var x in retorno)
                {
                    InspecaoMovelCSV l = new InspecaoMovelCSV();
                    l.Codigo = x.CodInspecaoMovel;
                    l.CodigoMovimento = x.CodMovimento;
                    l.DataHoraAquisicaoLocal = x.DataHoraAquisicaoLocal;
                    l.DataHoraAquisicaoServidor = x.DataHoraAquisicaoServidor;
                    // Explicit conversion from the stored plate value.
                    l.Placa = (NumeroPlaca)x.Placa;
                    resultado.Add(l);
                }
            }

            return resultado;
        }

        /// <summary>
        /// For each pending movement, the method logs the start, builds an inspection, inserts it,
        /// confirms receipt at the service and logs the end. Receipt is confirmed only after Insere
        /// returns, so an exception stops the loop before that movement is confirmed.
        /// </summary>
        public static void ReceberMovimentosAcessibilidade(Action<string> escreveLog)
        {
            List<MovimentoFoto> movimentos = WSEnvioUGC.ListarMovimentosAcessibilidade();
            string log = string.Format("Movimentos a receber: {0}", movimentos.Count);
            escreveLog(log);
            foreach (MovimentoFoto mov in movimentos)
            {
                // The log label uses the OCR plate when present and otherwise the chassis.
                string placa = mov.Movimento.PlacaOCR != null ? string.Format("placa {0}", mov.Movimento.PlacaOCR.Valor) : string.Format("chassi {0}", mov.Movimento.Chassi);

                string log2 = string.Format("Inicio recebimento {0}", placa);
                escreveLog(log2);

                InspecaoMovelCSV insp = new InspecaoMovelCSV();

                insp.Linha = LinhaInspecao.BuscarTodos().FirstOrDefault();
                insp.DataHoraAquisicaoLocal = mov.Movimento.DataHora;
                // The plate is set only when OCR produced one; the chassis is always copied.
                if (mov.Movimento.PlacaOCR != null) insp.Placa = new NumeroPlaca { Valor = mov.Movimento.PlacaOCR.Valor };
                insp.ProcessouOCR = true;
                insp.NumeroPassagem = mov.Movimento.Codigo;
                insp.Situacao = SituacaoInspecaoMovel.Capturado;
                insp.Chassi = (NumeroChassi)mov.Movimento.Chassi;
                insp.Anexado = false;
                insp.Latitude = mov.Movimento.Latitude;
                insp.Longitude = mov.Movimento.Longitude;
                // ToArray is called on all three photos without null checks, so each photo must be
                // present. Each MD5 summary is stored next to its photo.
                insp.SetFoto(mov.Traseira.ToArray(), TipoCategoriaFoto.Traseira);
                insp.FotoTraseiraMD5 = mov.ResumoTraseira;
                insp.SetFoto(mov.Dianteira.ToArray(), TipoCategoriaFoto.Dianteira);
                insp.FotoDianteiraMD5 = mov.ResumoDianteira;
                insp.SetFoto(mov.Panoramica.ToArray(), TipoCategoriaFoto.Panoramica);
                insp.FotoPanoramicaMD5 = mov.ResumoPanoramica;
                foreach (MovimentoFotoAnexo anexo in mov.Anexos)
                {
                    InspecaoMovelFoto foto = new InspecaoMovelFoto();
                    // Every attachment gets category code 22 whatever its description.
                    foto.CodCategoriaFoto = 22;
                    foto.Descricao = anexo.Descricao;
                    foto.Foto = anexo.Imagem;
                    foto.HashImagem = anexo.MD5;
                    insp.Fotos.Add(foto);
                }

                insp.Insere();
                WSEnvioUGC.GravarRecebimentoMovimentoAcessibilidade(mov.Movimento.Codigo);

                string log3 = string.Format("Fim recebimento {0}", placa);
                escreveLog(log3);
            }
            escreveLog("Fim");
        }
    }

    /// <summary>
    /// Extra photo attached to an inspection, with its description, hash and category code.
    /// </summary>
    public class InspecaoMovelFoto
    {
        public int Codigo;
        public int CodInspecaoMovel;
        public byte[] Foto { get; set; }
        public string Descricao;
        public string HashImagem;
        public int CodCategoriaFoto;
        public string InformacaoAdicional;

        /// <summary>
        /// Copies only the photo bytes, hash, description and category; Codigo, CodInspecaoMovel
        /// and InformacaoAdicional are not carried over. The byte array reference is shared, not
        /// copied.
        /// </summary>
        public VistoriaPro.PELSATRA.Servicos.UGC.InspecaoMovelFoto MapearUGC()
        {
            return new VistoriaPro.PELSATRA.Servicos.UGC.InspecaoMovelFoto
            {
                Foto = Foto, HashImagem = HashImagem, Descricao = Descricao, CodCategoriaFoto = CodCategoriaFoto
            };
        }
    }
}
