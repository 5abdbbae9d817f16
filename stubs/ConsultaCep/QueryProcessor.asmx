<%@ WebService Language="C#" Class="QueryProcessor" %>
// Stand-in for the CEP look-up SOAP service (SOAP 1.1, action urn:Microsoft.Search/Query) that
// Common/Correios.cs of 001_CalnonexUtil calls through its QueryProcessor client; the real service
// cannot be reached here. Served by xsp4 (mono-xsp4). Query reads the CEP from the QueryText of
// the query packet, finds it in enderecos.txt (CEP|street|neighbourhood|city|state per line) and
// answers a packet whose Data elements hold street, neighbourhood and "city - state", in that
// order; an unknown CEP gets a packet without Data.
using System;
using System.IO;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;

[WebService(Namespace = "urn:Microsoft.Search")]
[WebServiceBinding(Name = "QueryProcessorSoap", Namespace = "urn:Microsoft.Search")]
public class QueryProcessor : WebService
{
    [WebMethod]
    [SoapDocumentMethod("urn:Microsoft.Search/Query", RequestNamespace = "urn:Microsoft.Search", ResponseNamespace = "urn:Microsoft.Search",
        Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string Query(string queryXml)
    {
        XmlDocument pedido = new XmlDocument();
        pedido.LoadXml(queryXml);
        XmlNode texto = pedido.SelectSingleNode("//*[local-name()='QueryText']");
        string cep = texto == null ? "" : texto.InnerText.Replace("-", "").Trim();

        StringBuilder sb = new StringBuilder("<Resposta>");
        foreach (string linha in File.ReadAllLines(Server.MapPath("~/enderecos.txt"), Encoding.UTF8))
        {
            string[] c = linha.Split('|');
            if (c.Length == 5 && c[0] == cep)
            {
                sb.Append("<Data>").Append(Esc(c[1])).Append("</Data>");
                sb.Append("<Data>").Append(Esc(c[2])).Append("</Data>");
                sb.Append("<Data>").Append(Esc(c[3] + " - " + c[4])).Append("</Data>");
                break;
            }
        }
        return sb.Append("</Resposta>").ToString();
    }

    private static string Esc(string s)
    {
        return System.Security.SecurityElement.Escape(s);
    }
}
