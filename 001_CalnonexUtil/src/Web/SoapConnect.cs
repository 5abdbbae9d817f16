/*
 * Posts a hand-built SOAP envelope to the URL given at construction and returns the raw response
 * body as a string. ContentType, Method and Accept must be set through properties before cConnect,
 * which throws if any is null; AttributesSoapEnvolpe optionally adds attribute text to the
 * Envelope start tag. cConnect wraps the caller's body fragment in the envelope, sends it and
 * reads the whole reply.
 */
using System;
using System.Net;
using System.Text;
using System.Xml;
using System.IO;

namespace Calnonex.Util.Web
{
    public class SoapConnect
    {

        #region " Variáveis "

        /// <summary>
        /// Double-quote character, used to turn the single-quoted envelope attributes into
        /// double-quoted ones.
        /// </summary>
        private const char chAspa = (Char)34;

        private string strUrl;
        private string strContentType;
        private string strMethod;
        private string strAccept;
        /// <summary>
        /// Raw text placed as is into the Envelope start tag; when null, concatenation inserts
        /// nothing.
        /// </summary>
        private string strAttributesSoapEnvolpe;
        #endregion

        #region "Construtores"
        public SoapConnect(string strUrl)
        {
            this.strUrl = strUrl;
        }
        #endregion

        #region "Executa"
        public string cConnect(string strData)
        {
            if (strUrl == null)
            {
                throw new Exception("O campo 'URL' não foi preenchido.");
            }
            if (strAccept == null)
            {
                throw new Exception("O campo 'ACCEPT' não foi preenchido.");
            }
            if (strContentType == null)
            {
                throw new Exception("O campo 'CONTENTTYPE' não foi preenchido.");
            }
            if (strMethod == null)
            {
                throw new Exception("O campo METHOD não foi preenchido.");
            }

            XmlDocument xmldoc = new XmlDocument();
            HttpWebRequest webRequest;
            HttpWebResponse webResponse;
            Stream requestStream;
            StreamReader readerStream;
            Stream streamResponse;

            StringBuilder sbEnvio = new StringBuilder();

            sbEnvio.Append("<?xml version='1.0' encoding='UTF-8'?>");
            sbEnvio.Append("<SOAP-ENV:Envelope xmlns:SOAP-ENV='http://schemas.xmlsoap.org/soap/envelope/'");
            sbEnvio.Append(" " + strAttributesSoapEnvolpe + " ");
            sbEnvio.Append(" SOAP-ENV:encodingStyle='http://schemas.xmlsoap.org/soap/encoding/'>");
            sbEnvio.Append("<SOAP-ENV:Body>");
            sbEnvio.Append(strData);
            sbEnvio.Append("</SOAP-ENV:Body></SOAP-ENV:Envelope>");
            // Covers the whole envelope including strData, so every apostrophe in the caller's
            // body or attribute text also becomes a double quote.
            sbEnvio = sbEnvio.Replace("'", chAspa.ToString());
            strData = sbEnvio.ToString();

            webRequest = (HttpWebRequest)WebRequest.Create(new Uri(strUrl));

            webRequest.ContentType = strContentType;
            // Method serves as the HTTP verb and as the SOAPMethodName and SOAPAction header
            // values.
            webRequest.Method = strMethod;
            webRequest.Accept = strAccept;
            webRequest.ContentLength = strData.Length;
            webRequest.Headers.Add("SOAPMethodName", strMethod);
            webRequest.Headers.Add("SOAPAction", strMethod);

            // ASCII encoding turns non-ASCII characters into '?', one byte each, so the character
            // count used for ContentLength and Write matches the byte count.
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(strData);

            requestStream = webRequest.GetRequestStream();

            requestStream.Write(bytes, 0, strData.Length);
            requestStream.Flush();
            // GetResponse throws WebException for HTTP error statuses, so a body is returned only
            // for success responses.
            webResponse = (HttpWebResponse)webRequest.GetResponse();

            streamResponse = webResponse.GetResponseStream();

            readerStream = new StreamReader(streamResponse);
            string strResult = readerStream.ReadToEnd();

            requestStream.Close();
            return strResult.ToString();
        }
        #endregion

        #region "Propriedades"

        /// <summary>
        /// Read-only; the URL can be set only through the constructor.
        /// </summary>
        public string URL
        {
            get { return strUrl; }
        }
        public string ContentType
        {
            get { return strContentType; }
            set { strContentType = value; }
        }
        public string Method
        {
            get { return strMethod; }
            // Spaces become hyphens, so "My Method" is stored as "My-Method"; assigning null
            // throws.
            set { strMethod = value.Replace(" ", "-"); }
        }
        public string Accept
        {
            get { return strAccept; }
            set { strAccept = value; }
        }
        public string AttributesSoapEnvolpe
        {
            get { return strAttributesSoapEnvolpe; }
            set { strAttributesSoapEnvolpe = value; }
        }
        #endregion

    }
}
