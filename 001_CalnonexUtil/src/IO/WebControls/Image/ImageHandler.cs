/*
 * HTTP handler that writes one bitmap, supplied at construction, to the response as GIF or JPEG
 * and then ends the response.
 */
using System;
using System.Web;
using System.Drawing;
using System.Drawing.Imaging;

namespace Calnonex.Util.IO.WebControls.Image
{
    public class ImageHandler : IHttpHandler
    {
        Bitmap _bmp;
        string _contentType;

        public ImageHandler()
        {
        }

        public ImageHandler(Bitmap bmp, string contentType)
        {
            _bmp = bmp;
            _contentType = contentType;
        }
        /// <summary>
        /// Returning true lets ASP.NET reuse this instance, and every reuse serves the same bitmap.
        /// </summary>
        public bool IsReusable { get { return true; } }
        /// <summary>
        /// _bmp and _contentType are set only by the two-argument constructor.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = _contentType;
            // Only a content type equal to Image/Gif, ignoring case, produces GIF. Any other
            // value, null included, produces JPEG.
            ImageFormat im = ImageFormat.Jpeg;
            if (string.Equals(_contentType, "Image/Gif", StringComparison.OrdinalIgnoreCase))
                im = ImageFormat.Gif;
            _bmp.Save(context.Response.OutputStream, im);
            context.Response.End();
        }


    }
}
