/*
 * Checks the Calnonex.Util helpers by their results: dates written as day plus month abbreviation,
 * DateDiff by interval letter, string padding and slicing, MD5 with a hex round trip, and enums
 * read through their StringValue attributes. The error cases and the missing-text cases are in
 * facts of their own.
 */
using System;
using Calnonex.Util.Date;
using Calnonex.Util.Enumeration;
using Calnonex.Util.Text;
using Xunit;

namespace CalnonexUtil.Tests
{
    /// <summary>
    /// Two members carry a StringValue and Pendente has none, so the tests can check both found and
    /// missing text.
    /// </summary>
    public enum Situacao
    {
        [StringValue("Ativo")] Ativo = 1,
        [StringValue("Inativo")] Inativo = 2,
        Pendente = 3
    }

    public class TextoTests
    {
        [Fact]
        public void DatasTextosHexMd5EEnumsComTexto()
        {
            var d = new CompuDateTime();
            Assert.Equal(new DateTime(2024, 3, 5), d.RecuperaData("05MAR", 2024));
            Assert.Equal("05MAR", d.TransformaData(new DateTime(2024, 3, 5)));
            Assert.Equal("12:30", d.InsereDoisPontos("1230"));
            Assert.Equal(90, CompuDateTime.DateDiff("m", new DateTime(2024, 1, 1, 10, 0, 0), new DateTime(2024, 1, 1, 11, 30, 0)));
            Assert.Equal(31, CompuDateTime.DateDiff("d", new DateTime(2024, 1, 1), new DateTime(2024, 2, 1)));
            // Quarters are counted by calendar year: one year gives 4, and 2015 to 2024 is 9 years
            // times 4, which gives 36.
            Assert.Equal(4, CompuDateTime.DateDiff("q", new DateTime(2024, 1, 1), new DateTime(2025, 1, 1)));
            Assert.Equal(36, CompuDateTime.DateDiff("q", new DateTime(2015, 1, 1), new DateTime(2024, 1, 1)));
            Assert.True(CompuDateTime.IsDate("2024-03-05"));

            // The mask's length sets the width, so "42" is padded on the left with '0' to five
            // characters.
            Assert.Equal("00042", CompuString.formatLeft("42", '0', "00000"));
            Assert.Equal("def", CompuString.Right("abcdef", 3));
            Assert.Equal("ab", CompuString.Left("abcdef", 2));
            // The start index counts from zero: index 2 of "abcdef" is 'c', so taking two
            // characters gives "cd".
            Assert.Equal("cd", CompuString.Mid("abcdef", 2, 2));

            byte[] md5 = CompuString.CriptoMD5("abc");
            string hex = CompuString.ByteArrayToHexString(md5);
            // The hex is upper case with no separators, and HexToByteArray turns it back into the
            // same 16 bytes.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", hex);
            Assert.Equal(md5, CompuString.HexToByteArray(hex));

            Assert.Equal("Ativo", StringEnum.GetStringValue(Situacao.Ativo));
            var e = new StringEnum(typeof(Situacao));
            Assert.Equal("Inativo", e.GetStringValue("Inativo"));
            // With the last argument true, the lower-case "inativo" still parses to Inativo.
            Assert.Equal(Situacao.Inativo, StringEnum.Parse(typeof(Situacao), "inativo", true));
            // Only the members that have a StringValue are listed, so Pendente is absent.
            Assert.Equal(new[] { "Ativo", "Inativo" }, e.GetStringValues());
        }

        [Fact]
        public void CasosDeErroDasDatasETextos()
        {
            // A span too long for an int in ticks is reported as -1; an unknown month falls on the
            // current one.
            Assert.Equal(-1, CompuDateTime.DateDiff("t", new DateTime(2024, 1, 1), new DateTime(2024, 1, 2)));
            Assert.False(CompuDateTime.IsDate("31/31/2024"));
            Assert.Equal(DateTime.Today.Month, new CompuDateTime().RecuperaData("05XYZ", 2024).Month);
            // An empty hex string gives null rather than an empty array.
            Assert.Null(CompuString.HexToByteArray(""));
            Assert.Throws<ArgumentOutOfRangeException>(() => CompuString.Right("abc", 4));
        }

        [Fact]
        public void EnumSemTextoOuNomeDesconhecido()
        {
            var e = new StringEnum(typeof(Situacao));
            Assert.Null(StringEnum.GetStringValue(Situacao.Pendente));
            Assert.Null(e.GetStringValue("Nenhum"));
            // The lookup is case-sensitive unless the second argument is true.
            Assert.False(e.IsStringDefined("ativo"));
            Assert.True(e.IsStringDefined("ativo", true));
            Assert.Equal(2, e.GetListValues().Count);
            Assert.Throws<ArgumentException>(() => new StringEnum(typeof(string)));
        }
    }
}
