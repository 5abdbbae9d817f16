/*
 * Exercises RegCalnonex and its encrypting counterpart RegCalnonexReverso under HKEY_CURRENT_USER.
 * Each test instance uses a key named with a fresh GUID, so runs don't collide, and each test
 * deletes that key at its end.
 */
using System;
using Calnonex.Util.Registro;
using Microsoft.Win32;
using Xunit;

namespace CalnonexUtil.Tests
{
    public class RegistroTests
    {
        private readonly string chave = @"Software\CalnonexTests-" + Guid.NewGuid().ToString("N");

        [Fact]
        public void GravaELeConfiguracoesSimplesECifradas()
        {
            var reg = new RegCalnonex(Registry.CurrentUser);
            Assert.False(reg.KeyExist(chave));
            Assert.True(reg.Write(chave, "Porta", 1433));
            Assert.True(reg.KeyExist(chave));
            // An int comes back as its decimal text, and value names match regardless of case, as
            // Windows registry names do.
            Assert.Equal("1433", reg.Read(chave, "Porta", "0"));
            Assert.True(reg.PropertyExist(chave, "PORTA"));

            var cifrado = new RegCalnonexReverso(Registry.CurrentUser);
            Assert.True(cifrado.Write(chave, "Senha", "segredo"));
            Assert.Equal("segredo", cifrado.Read(chave, "Senha", ""));
            // ReadLiteral returns the stored text, still encrypted.
            Assert.NotEqual("segredo", cifrado.ReadLiteral(chave, "Senha", ""));

            Assert.True(reg.DelProperty(chave, "Porta"));
            Assert.False(reg.PropertyExist(chave, "Porta"));
            Assert.True(new RegCalnonex(Registry.CurrentUser).DelSubKey(chave));
            Assert.False(new RegCalnonex(Registry.CurrentUser).KeyExist(chave));
        }

        [Fact]
        public void ValoresAusentesENulos()
        {
            var reg = new RegCalnonex(Registry.CurrentUser);
            // While the key doesn't exist, Read yields an empty string, not the default. Once the
            // key exists (DelSubKey later succeeds), a missing value yields the default, and
            // DelProperty throws instead of returning false.
            Assert.Equal(string.Empty, reg.Read(chave, "Nada", "padrao"));
            Assert.False(reg.PropertyExist(chave, "Nada"));
            Assert.False(reg.DelProperty(chave, "Nada"));
            Assert.False(reg.Write(chave, "Nulo", null));
            Assert.Equal("padrao", reg.Read(chave, "Nada", "padrao"));
            Assert.Throws<ArgumentException>(() => reg.DelProperty(chave, "Nada"));
            Assert.True(new RegCalnonex(Registry.CurrentUser).DelSubKey(chave));
        }
    }
}
