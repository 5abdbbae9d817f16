/*
 * Runs conectLdap against a throwaway slapd loaded from the test LDIF and checks the table that
 * GetAllADDomainUsers builds. It then checks that a wrong password makes the call throw rather
 * than return an empty table.
 */
using System;
using System.Data;
using Calnonex.Util.Net.LDAP;
using Xunit;

namespace CalnonexUtil.Tests
{
    public class LdapTests
    {
        private const string Joao = "cn=Joao Silva,ou=usuarios,dc=calnonex,dc=test";

        [Fact]
        public void ListaUsuariosDoDiretorio()
        {
            using (var slapd = new SlapdLocal())
            {
                var ldap = new conectLdap("127.0.0.1:" + slapd.Porta + "/dc=calnonex,dc=test", "CALNONEX", Joao, "senha-joao");
                DataTable t = ldap.GetAllADDomainUsers();

                // The computer account is left out; a missing attribute stays DBNull, and only the
                // first group is kept.
                Assert.Equal(2, t.Rows.Count);
                // As the expected rows show, the columns are a running number from 1, account
                // name, surname, given name, mail and group DN.
                Assert.Equal(new object[] { 1, "jsilva", "Silva", "Joao", "jsilva@calnonex.test", "cn=Vistoriadores,ou=usuarios,dc=calnonex,dc=test" }, t.Rows[0].ItemArray);
                Assert.Equal(new object[] { 2, "msouza", "Souza", "Maria", DBNull.Value, DBNull.Value }, t.Rows[1].ItemArray);
            }
        }

        [Fact]
        public void SenhaErradaNaoLista()
        {
            using (var slapd = new SlapdLocal())
            {
                // Same DN as the first test, with another password.
                var ldap = new conectLdap("127.0.0.1:" + slapd.Porta + "/dc=calnonex,dc=test", "CALNONEX", Joao, "errada");
                Assert.ThrowsAny<Exception>(() => ldap.GetAllADDomainUsers());
            }
        }
    }
}
