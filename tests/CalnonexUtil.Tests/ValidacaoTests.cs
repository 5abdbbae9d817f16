/*
 * Pins the CPF and CNPJ check-digit validation and the CPF digit generator, on known-good values
 * and on malformed input.
 */
using System;
using Calnonex.Util.Common;
using Calnonex.Util.Security;
using Xunit;

namespace CalnonexUtil.Tests
{
    public class ValidacaoTests
    {
        [Fact]
        public void ValidaCpfECnpjEGeraDigitosDoCpf()
        {
            Assert.True(Validation.ValidaCPF("111.444.777-35"));
            Assert.True(Validation.ValidaCNPJ("11222333000181"));
            // Under the mod-11 CPF rule, 111444777 weighted 10 down to 2 sums to 162: remainder 8,
            // digit 11-8=3. With the 3 appended and weights 11 down to 2, the sum is 204:
            // remainder 6, digit 5.
            Assert.Equal("35", EsquemaCPF.GeraDigitosVerificadores("111444777"));
            // A short base is left-padded to nine digits, 000000191, whose check digits both come
            // out 0.
            Assert.Equal("00000019100", EsquemaCPF.GeraNumeroComDigitosVerificadores("191"));
            Assert.True(EsquemaCPF.Confere("11144477735"));
        }

        [Fact]
        public void CpfRecusaDigitoErradoRepetidosEMalFormado()
        {
            Assert.False(Validation.ValidaCPF("111.444.777-36"));
            // The right digits in the wrong order still fail.
            Assert.False(Validation.ValidaCPF("111.444.777-53"));
            Assert.False(Validation.ValidaCPF("111.111.111-11"));
            Assert.False(Validation.ValidaCPF("1114447773"));
            Assert.False(Validation.ValidaCPF("111 444 777 35"));
            Assert.False(Validation.ValidaCPF("1114447773a"));
            Assert.False(EsquemaCPF.Confere("11144477753"));
            Assert.Throws<Exception>(() => EsquemaCPF.GeraDigitosVerificadores("1234567890"));
        }

        [Fact]
        public void CnpjSoAceitaQuatorzeDigitos()
        {
            Assert.False(Validation.ValidaCNPJ("11222333000180"));
            Assert.False(Validation.ValidaCNPJ("11.222.333/0001-81"));
            // Unlike ValidaCPF, a letter makes ValidaCNPJ throw instead of returning false.
            Assert.Throws<FormatException>(() => Validation.ValidaCNPJ("1122233300a181"));
        }
    }
}
