/*
 * Tests SoapConnect against a one-request HttpListener. The posted envelope must be well-formed
 * SOAP 1.1 carrying the payload, and cConnect must return the response body. PortaLivre, which
 * SlapdLocal also uses, picks a port by binding port 0 and releasing it. The second test pins
 * which missing field cConnect reports first.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using Calnonex.Util.Web;
using Xunit;

namespace CalnonexUtil.Tests
{
    public class SoapTests
    {
        internal static int PortaLivre()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }

        [Fact]
        public async Task PostaEnvelopeSoap()
        {
            int porta = PortaLivre();
            var servidor = new HttpListener();
            servidor.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            servidor.Start();
            try
            {
                string corpo = null, acao = null;
                // Serves one request, recording its body and SOAPAction header before replying.
                // Awaiting the task afterwards rethrows anything that failed inside it and
                // guarantees both variables are set.
                var atende = Task.Run(() =>
                {
                    var ctx = servidor.GetContext();
                    corpo = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    acao = ctx.Request.Headers["SOAPAction"];
                    byte[] resposta = Encoding.UTF8.GetBytes("<ok/>");
                    ctx.Response.OutputStream.Write(resposta, 0, resposta.Length);
                    ctx.Response.Close();
                });

                var soap = new SoapConnect("http://127.0.0.1:" + porta + "/servico");
                soap.ContentType = "text/xml; charset=utf-8";
                soap.Method = "POST";
                soap.Accept = "text/xml";
                soap.AttributesSoapEnvolpe = "xmlns:m='urn:teste'";
                Assert.Equal("<ok/>", soap.cConnect("<m:Ping><m:Texto>oi</m:Texto></m:Ping>"));
                await atende;

                // The SOAPAction header carries the Method value.
                Assert.Equal("POST", acao);
                // The attribute was given with single quotes, yet none may remain in the posted
                // body.
                Assert.DoesNotContain("'", corpo);
                var xml = new XmlDocument();
                xml.LoadXml(corpo);
                var ns = new XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
                ns.AddNamespace("m", "urn:teste");
                // The m prefix resolves only because the attribute string declared it on the
                // envelope.
                Assert.Equal("oi", xml.SelectSingleNode("/s:Envelope/s:Body/m:Ping/m:Texto", ns).InnerText);
            }
            finally { servidor.Close(); }
        }

        [Fact]
        public void CamposObrigatoriosNaOrdem()
        {
            // Port 1 is never contacted, because every call here fails validation first.
            var soap = new SoapConnect("http://127.0.0.1:1/");
            soap.ContentType = "text/xml";
            Assert.Equal("O campo 'ACCEPT' não foi preenchido.", Assert.Throws<Exception>(() => soap.cConnect("<a/>")).Message);
            soap.Accept = "text/xml";
            Assert.Equal("O campo METHOD não foi preenchido.", Assert.Throws<Exception>(() => soap.cConnect("<a/>")).Message);
            soap.Method = "Get Data";
            // The Method setter turned the space into a hyphen.
            Assert.Equal("Get-Data", soap.Method);
            Assert.Equal("O campo 'URL' não foi preenchido.", Assert.Throws<Exception>(() => new SoapConnect(null).cConnect("<a/>")).Message);
        }
    }
}
