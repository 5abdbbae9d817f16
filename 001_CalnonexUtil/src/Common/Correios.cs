/*
 * Looks up a postal code through the generated QueryProcessor SOAP client and turns the reply into
 * a one-row DataTable. BuscaCep has GeraXML build a query packet around the code, sends it with
 * QueryProcessor.Query, parses the returned XML and lets VarreXml collect the text of every
 * element named Data in document order. The first three collected values are read as street,
 * district and a combined city-state string. The only state is the client instance, which the
 * second constructor fits with an authenticated proxy.
 */
using System;
using System.Collections;
using Calnonex.Util.br.com.correios.consultacep;

namespace Calnonex.Util.Common
{
    public class Correios
    {
        /// <summary>
        /// Client used by every BuscaCep call on this instance; both constructors create it.
        /// </summary>
        QueryProcessor Busca;
        /// <summary>
        /// Classe utilizada para buscar endereço pelo CEP nos Correios
        /// </summary>
        public Correios()
        {
            Busca = new QueryProcessor();
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="uri">Endereco do servidor ou indereco de IP</param>
        /// <param name="user">Usuario de Acesso</param>
        /// <param name="pws">Senha</param>
        public Correios(string uri, string user, string pws)
        {
            try
            {
                // A malformed proxy address makes the Uri constructor throw, so no client is
                // created and the exception reaches the caller.
                Uri oUri = new Uri(uri);
                System.Net.WebProxy proxy = new System.Net.WebProxy(oUri);
                // Local addresses skip the proxy; every other request goes through it using the
                // given user and password.
                proxy.BypassProxyOnLocal = true;
                System.Net.NetworkCredential credenciais = new System.Net.NetworkCredential(user, pws);
                proxy.Credentials = credenciais;
                Busca = new QueryProcessor();
                Busca.Proxy = proxy;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Busca o endereco pelo CEP nos Correios
        /// </summary>
        /// <param name="cep">Cep de busca</param>
        /// <returns>Retorna um System.DataTable com os dados de endereco, bairro, cidade e estado</returns>
        public System.Data.DataTable BuscaCep(string cep)
        {
            System.Data.DataTable tb = new System.Data.DataTable();
            try
            {
                string result = Busca.Query(GeraXML(cep));
                System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                xdoc.LoadXml(result);
                ArrayList array = new ArrayList();
                // Walks every descendant of the root, so Data elements at any depth are collected,
                // in document order.
                array = VarreXml(xdoc.DocumentElement.ChildNodes, array);
                tb.Columns.Add("Endereco");
                tb.Columns.Add("Bairro");
                tb.Columns.Add("Cidade");
                tb.Columns.Add("Estado");

                // A reply with no Data element yields a table with the four columns but no rows;
                // fewer than three values makes the index on array[2] throw.
                if (array.Count > 0)
                {
                    System.Data.DataRow row = tb.NewRow();
                    tb.Rows.Add(row);
                    // Removes the literal <<COMPLEMENTO>> marker from the street text.
                    row["Endereco"] = array[0].ToString().Replace("<<COMPLEMENTO>>", "");
                    string cidadeEstado = (string)array[2];
                    // Splits on the last hyphen so a city containing hyphens stays whole: "Alpha -
                    // Beta - XY" gives city "Alpha - Beta" and state "XY" after trimming; with no
                    // hyphen pos is -1 and Substring throws.
                    int pos = cidadeEstado.LastIndexOf('-');
                    string[] dados = { cidadeEstado.Substring(0, pos), cidadeEstado.Substring(pos + 1) };
                    row["Bairro"] = array[1].ToString();
                    row["Cidade"] = dados[0].Trim();
                    row["Estado"] = dados[1].Trim();
                }
                return tb;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                tb = null;
            }
        }

        #region Auxiliares
        /// <summary>
        /// Depth-first recursion that appends the InnerText of each node whose name, trimmed, is
        /// Data, and returns the same list it was given.
        /// </summary>
        private ArrayList VarreXml(System.Xml.XmlNodeList nodes, ArrayList campos)
        {
            try
            {
                foreach (System.Xml.XmlNode node in nodes)
                {
                    if (node.Name.Trim() == "Data")
                    {
                        campos.Add(node.InnerText);
                    }
                    // Also descends into a matched Data node, so a nested Data element would be
                    // added right after its parent's text.
                    VarreXml(node.ChildNodes, campos);
                }
                return campos;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds QueryPacket &gt; Query, where Query holds Context &gt; QueryText with the code
        /// and a sibling OfficeContext &gt; ApplicationContext with fixed Name and Version strings,
        /// written as UTF-8 into memory.
        /// </summary>
        private string GeraXML(string cep)
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.Xml.XmlTextWriter writter = new System.Xml.XmlTextWriter(ms, System.Text.Encoding.UTF8);
                writter.WriteStartDocument();
                writter.WriteStartElement("QueryPacket", "urn:Microsoft.Search.Query");
                writter.WriteStartElement("Query");
                writter.WriteStartElement("Context");
                writter.WriteStartElement("QueryText");
                // WriteString escapes markup characters, so the code cannot change the packet's
                // structure.
                writter.WriteString(cep);
                writter.WriteEndElement();
                writter.WriteEndElement();
                writter.WriteStartElement("OfficeContext", "urn:Microsoft.Search.Query.Office.Context");
                writter.WriteStartElement("ApplicationContext");
                writter.WriteStartElement("Name");
                writter.WriteString("Microsoft Office");
                writter.WriteEndElement();
                writter.WriteStartElement("Version");
                writter.WriteString("(11.0.6568)");
                writter.WriteEndElement();
                writter.WriteEndElement();
                writter.WriteEndElement();
                writter.WriteEndElement();
                writter.WriteEndElement();
                writter.WriteEndDocument();
                writter.Flush();
                ms.Flush();
                // Rewinding is needed because the writer leaves the position at the end; without
                // it the reader returns an empty string.
                ms.Position = 0;
                System.IO.StreamReader reader = new System.IO.StreamReader(ms);
                writter = null;
                ms = null;
                return reader.ReadToEnd().ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
