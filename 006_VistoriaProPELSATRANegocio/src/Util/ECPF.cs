/*
 * Wraps one personal certificate and reads the holder's name and 11-character CPF out of a subject
 * CN of the form name:cpf. Signing, PIN setting and detached-signature checks are forwarded to
 * Certificados. ListaECPFInstalados builds wrappers for installed certificates whose subject looks
 * like a personal certificate or contains a given CPF.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Security.Cryptography.Pkcs;

namespace VistoriaPro.PELSATRA.Negocio.Util
{
    public class ECPF
    {
        #region Construtor

        public ECPF(X509Certificate2 cert)
        {
            Certificado = cert;
        }

        #endregion

        #region Propriedades

        public string Nome
        {
            get
            {
                // Formato: CN=<nome>:<cpf>, OU=Certificado PF A1, O=Instituto Nacional de Tecnologia da Informacao - ITI, C=BR
                Regex expr = new Regex("CN=(.*):.{11},".ToUpper());
                // For CN=MARIA SILVA:12345678901, the greedy group stops before the colon that
                // precedes the last 11 characters and a comma, giving MARIA SILVA.
                return EncontraValor(expr, Certificado.Subject);
            }
        }

        public string NumeroCPF
        {
            get
            {
                // Formato: CN=<nome>:<cpf>, OU=Certificado PF A1, O=Instituto Nacional de Tecnologia da Informacao - ITI, C=BR
                Regex expr = new Regex("CN=.*:(.{11}),".ToUpper());
                // The same subject yields 12345678901; a subject that does not match gives an
                // empty string.
                return EncontraValor(expr, Certificado.Subject);
            }
        }

        /// <summary>
        /// Returns the whole encoded certificate, not just its key.
        /// </summary>
        public byte[] ChavePublica { get { return Certificado.RawData; } }

        public X509Certificate2 Certificado { get; private set; }
        
        #endregion

        #region Metodos

        public static ECPF[] ListaECPFInstalados(string cpf)
        {
            // Subjects are lowercased before matching; cpf is ignored when blank and otherwise
            // compared exactly as given.
            var lista = Certificados.PesquisaCertificados(
              cert => cert.Subject.ToLower().Contains("caixa pf")
              || cert.Subject.ToLower().Contains("e-cpf")
              || cert.Subject.ToLower().Contains("ecpf")
              || cert.Subject.ToLower().Contains("certificado pf")
              || cert.Subject.ToLower().Contains("advogado")
              || (!String.IsNullOrWhiteSpace(cpf) && cert.Subject.ToLower().Contains(cpf)));
            return lista.Select(x509 => new ECPF(x509)).ToArray();
        }

        public byte[] Assina(byte[] dados)
        {
            return Certificados.Assina(this.Certificado, dados);
        }

        public bool VerificaAssinatura(string pin, byte[] dados)
        {
            return Certificados.VerificaAssinatura(this.Certificado, pin, dados);
        }

        public void ConferirAssinatura(byte[] assinatura, byte[] dados)
        {
            // Does not use this instance's certificate; the signer embedded in assinatura is what
            // gets checked.
            Certificados.ValidaAssinatura(assinatura, dados);
        }
        #endregion

        #region Metodos Privados

        private static string EncontraValor(Regex expressao, string texto)
        {
            MatchCollection mcol = expressao.Matches(texto);
            // Zero matches and several matches both give an empty string.
            if (mcol.Count != 1)
                return "";
            else
            {
                string sRetorno = mcol[0].Groups[1].Value;
                return sRetorno.Replace("&nbsp;", " ").Trim();
            }
        }
        #endregion

        public override string ToString()
        {
            return String.Format("{0} - {1}", NumeroCPF, Nome);
        }
    }
}
