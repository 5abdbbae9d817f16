/*
 * Looks up addresses by CEP with Correios against a local ASP.NET service served from the
 * ConsultaCep folder beside the tests. Before the first look-up, the library's service URL setting
 * is changed to point at it.
 */
using System;
using System.Configuration;
using System.IO;
using Calnonex.Util.Common;
using Xunit;

namespace CalnonexUtil.Tests
{
    public class CorreiosTests
    {
        /// <summary>Points the library's CEP service setting at the stand-in, as a program's config would.</summary>
        private static void ApontaServico(string url)
        {
            // The generated Settings class is reached by reflection, and setting its indexer
            // changes the URL in memory for this process only.
            var tipo = typeof(Correios).Assembly.GetType("Calnonex.Util.Properties.Settings");
            var settings = (ApplicationSettingsBase)tipo.GetProperty("Default").GetValue(null, null);
            settings["Calnonex_Util_br_com_correios_consultacep_QueryProcessor"] = url;
        }

        [Fact]
        public void BuscaEnderecoPeloCep()
        {
            using (var host = new AspNetLocal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConsultaCep")))
            {
                ApontaServico(host.Url + "QueryProcessor.asmx");

                var t = new Correios().BuscaCep("01310-100");
                // The trailing space in the street name is part of the value the test expects.
                Assert.Equal("Avenida Paulista ", t.Rows[0]["Endereco"]);
                Assert.Equal("Bela Vista", t.Rows[0]["Bairro"]);
                Assert.Equal("São Paulo", t.Rows[0]["Cidade"]);
                Assert.Equal("SP", t.Rows[0]["Estado"]);

                // Through a proxy: local addresses skip it, so the look-up still reaches the service.
                var porProxy = new Correios("http://127.0.0.1:1/", "usuario", "senha").BuscaCep("13015904");
                Assert.Equal("Campinas", porProxy.Rows[0]["Cidade"]);

                var vazio = new Correios().BuscaCep("99999999");
                Assert.Equal(0, vazio.Rows.Count);
                // A CEP with no match gives an empty table that still has all four columns.
                Assert.Equal(4, vazio.Columns.Count);
            }
        }
    }
}
