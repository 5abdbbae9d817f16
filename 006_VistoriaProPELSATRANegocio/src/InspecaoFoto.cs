/*
 * Holds one photo of an inspection, built from captured bytes, from either of two service photo
 * types, or from a local persistence row. Only the captured-bytes constructor sets Movimento to
 * true. The service constructors decode the binary into Imagem and leave Foto null, while the
 * local-row constructor fills Foto and leaves Imagem null. BuscarLocal and SalvarLocal read and
 * replace the local rows for one inspection and certificate pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Imagem = VistoriaPro.PELSATRA.Uteis.Imagem;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Negocio.Enums;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class InspecaoFoto
    {
        #region Propriedades
        public TipoFotoInspecao TipoFoto { get; set; }
        public Int32 Codigo { get; set; }
        public Int32 CodigoBinario { get; set; }
        public String Descricao { get; set; }
        public Byte[] Foto { get; set; }
        public Image Imagem { get; set; }
        public Int32 CodInspecaoUGC { get; set; }
        public Boolean Ativo { get; set; }
        public bool Movimento { get; set; }
        public DateTime? DataInspecao { get; set; }
        #endregion

        #region Construtores
        public InspecaoFoto()
        {
        }

        /// <summary>
        /// TipoFoto is null when the code matches no known type, and SalvarLocal then skips this
        /// photo.
        /// </summary>
        public InspecaoFoto(Byte[] imagem, int codigoTipoFoto, DateTime? dataInspecao)
        {
            this.Descricao = String.Empty;
            this.Foto = imagem;
            this.TipoFoto = TipoFotoInspecao.BuscarTodos().FirstOrDefault(x => x.Codigo == codigoTipoFoto);
            this.Ativo = true;
            this.Movimento = true;
            this.DataInspecao = dataInspecao;
        }

        /// <summary>
        /// e.Binario must not be null. Imagem is decoded only when bytes are present. Foto stays
        /// null, so saving this object locally stores no bytes.
        /// </summary>
        public InspecaoFoto(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoFoto e)
        {
            this.Codigo = e.Codigo;
            this.CodInspecaoUGC = e.CodigoInspecao;
            this.CodigoBinario = e.Binario.Codigo;
            this.Descricao = e.Descricao;
            if (e.Binario.Detalhe != null)
                this.Imagem = VistoriaPro.PELSATRA.Uteis.Imagem.BytesToImage(e.Binario.Detalhe);
            this.TipoFoto = TipoFotoInspecao.BuscarTodos().FirstOrDefault(x => x.Codigo == e.TipoFoto.Codigo);
            this.Ativo = true;
            this.Movimento = false;
        }

        /// <summary>
        /// Maps the ZALDENEX service photo the same way as the UGC one, including the rule that
        /// Binario must be present.
        /// </summary>
        public InspecaoFoto(VistoriaPro.PELSATRA.Servicos.ZALDENEX.InspecaoFoto e)
        {
            this.Codigo = e.Codigo;
            this.CodInspecaoUGC = e.CodigoInspecao;
            this.CodigoBinario = e.Binario.Codigo;
            this.Descricao = e.Descricao;
            if (e.Binario.Detalhe != null)
                this.Imagem = VistoriaPro.PELSATRA.Uteis.Imagem.BytesToImage(e.Binario.Detalhe);
            this.TipoFoto = TipoFotoInspecao.BuscarTodos().FirstOrDefault(x => x.Codigo == e.TipoFoto.Codigo);
            this.Ativo = true;
            this.Movimento = false;
        }

        /// <summary>
        /// ToArray copies the stored binary into a new array. CodInspecaoUGC and CodigoBinario keep
        /// their zero defaults.
        /// </summary>
        public InspecaoFoto(VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoFoto e)
        {
            this.Codigo = e.CodInspecaoFoto;
            this.Descricao = e.Descricao;
            this.Foto = e.Foto.ToArray();
            this.TipoFoto = TipoFotoInspecao.BuscarTodos().FirstOrDefault(x => x.Codigo == e.CodTipoFotoInspecao);
            this.Ativo = true;
            this.Movimento = false;
        }
        #endregion

        #region Métodos
        public static List<InspecaoFoto> BuscarLocal(int pCodInspecao, Certificado codCertificado)
        {
            List<InspecaoFoto> inspecaoFotos = new List<InspecaoFoto>();
            using (VistoriaProDataContext ctx = new VistoriaProDataContext())
            {
                var fotos = from x in ctx.InspecaoFotos where x.CodInspecao == pCodInspecao && x.CodCertificado == (int)codCertificado select x;
                // AddRange runs the query while the data context is still open, so the returned
                // list does not depend on the context after disposal.
                inspecaoFotos.AddRange(fotos.Select(x=> new InspecaoFoto(x)));
            }
            return inspecaoFotos;
        }

        /// <summary>
        /// Replaces rather than merges. All rows for the pair are deleted and submitted first, then
        /// each photo with a known type is inserted with ApareceLaudo false. An empty photo
        /// sequence leaves the pair with no rows.
        /// </summary>
        public static void SalvarLocal(IEnumerable<InspecaoFoto> fotos, int pCodInspecao, Certificado codCertificado)
        {
            using (VistoriaProDataContext ctx = new VistoriaProDataContext())
            {
                var listaInspecaoFotoExistente = from x in ctx.InspecaoFotos where x.CodInspecao == pCodInspecao && x.CodCertificado == (int)codCertificado select x;

                if (listaInspecaoFotoExistente != null && listaInspecaoFotoExistente.Any())
                {
                    ctx.InspecaoFotos.DeleteAllOnSubmit(listaInspecaoFotoExistente);
                    // The delete is committed on its own, so it is already stored before any
                    // insert is attempted.
                    ctx.SubmitChanges();
                }

                foreach (InspecaoFoto f in fotos)
                {
                    if (f.TipoFoto != null)
                    {
                        VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoFoto inspecaoFoto = new VistoriaPro.PELSATRA.Negocio.Persistencia.InspecaoFoto();
                        inspecaoFoto.CodInspecao = pCodInspecao;
                        inspecaoFoto.CodTipoFotoInspecao = f.TipoFoto.Codigo;
                        inspecaoFoto.Foto = f.Foto;
                        inspecaoFoto.Descricao = f.Descricao;
                        inspecaoFoto.ApareceLaudo = false;
                        inspecaoFoto.CodCertificado = (int)codCertificado;
                        ctx.InspecaoFotos.InsertOnSubmit(inspecaoFoto);
                    }
                }

                // One submit covers all the inserts queued in the loop.
                ctx.SubmitChanges();
            }
        }
        #endregion
    }
}
