using System;


namespace Calnonex.Util.Security
{
   public class EsquemaCPF
	{
		private static int ModuloEscolhido = 11;

		/// <summary>
		/// Expects all eleven digits, check digits last, without punctuation. The last two digits
		/// are dropped, the rest padded to nine and regenerated, then compared as strings. Shorter
		/// input never matches the eleven-character result. Non-digits throw FormatException.
		/// </summary>
		public static bool Confere(string DigitosDecimais)
		{
			/// Elimina dígitos verificadores do caracter
			string DigitosSemVerificadores = DigitosDecimais.Substring(0, DigitosDecimais.Length - 2);

			/// Garante 9 dígitos decimais convertendo eventual número incompletado com 0s à esquerda
			string Numero = ConvertePara9Digitos(DigitosSemVerificadores);

			/// Gera caracter com dígitos verificadores
			string CaracterComVerificadores = GeraNumeroComDigitosVerificadores(Numero);

			/// Caracter com dígitos verificadores atual é igual ao gerado?
			if(DigitosDecimais != CaracterComVerificadores)
				return false;

			return true;
		}

		public static string GeraDigitosVerificadores(string DigitosDecimais)
		{
			int Soma;
			int i;
			int Verif1;
			int Verif2;

			/// Garante 9 dígitos decimais convertendo eventual número incompletado com 0s à esquerda
			string Numero = ConvertePara9Digitos(DigitosDecimais);

			/// Dígitos devem ser 9
			if(Numero.Length != 9)
				throw new Exception("O parâmetro deve possuir nove dígitos.");

			/// Dígitos devem ser todos numéricos
			foreach(char C in Numero)
				if(!char.IsDigit(C))
					throw new Exception("Há dígitos não decimais no parâmetro.");

			/// Calcula primeiro dígito verificador
			Soma = 0;
			// Weights run from Length+1 down to 2: 10..2 over nine digits, then 11..2 once the
			// first check digit is appended.
			for(i=0; i < Numero.Length; i++)
				Soma = Soma + Convert.ToInt16("" + Numero[i]) * (Numero.Length + 1 - i); 

			// A remainder of 0 or 1 gives 0, otherwise the digit is 11 minus the remainder, so it
			// stays 0 to 9. For 111444777 the sums are 162 (remainder 8, digit 3) and 204
			// (remainder 6, digit 5), giving 35.
			if((Soma % ModuloEscolhido) < 2)
				Soma = 0;
			else
				Soma = ModuloEscolhido - (Soma % ModuloEscolhido);
			Verif1 = Soma;

			/// Acrescenta primeiro dígito verificador
			Numero += Soma + "";

			/// Calcula segundo dígito verificador
			Soma = 0;

			for(i=0; i < Numero.Length; i++)
				Soma = Soma + Convert.ToInt16("" + Numero[i]) * (Numero.Length + 1 - i); 

			if((Soma % ModuloEscolhido) < 2)
				Soma = 0;
			else
				Soma = ModuloEscolhido - (Soma % ModuloEscolhido);
			Verif2 = Soma;

			/// Acrescenta segundo dígito verificador
			Numero = Numero + Soma;

			/// Constrói cadeia dos dígitos verificadores
			return Verif1 + "" + Verif2;
		}

		
		public static string GeraNumeroComDigitosVerificadores(string DigitosDecimais)
		{
			/// Garante 9 dígitos decimais convertendo eventual número incompletado com 0s à esquerda
			string Numero = ConvertePara9Digitos(DigitosDecimais);

			return Numero + GeraDigitosVerificadores(Numero);
		}

		private static string ConvertePara9Digitos(string Numero)
		{
			string Novo;

			// Parsing drops leading zeros and rejects non-digits. The nine-place format restores
			// the zeros. A value over nine digits or a negative value fails the length check.
			long L = Convert.ToInt64(Numero);
			Novo = string.Format("{0:000000000}", L);

			/// Dígitos devem ser 9 depois da conversão
			if(Novo.Length != 9)
				throw new Exception("Número de dígitos deve ser igual a 9.");

			return Novo;
		}

		private static string ConvertePara11Digitos(string Numero)
		{
			string Novo;

			long L = Convert.ToInt64(Numero);
			Novo = string.Format("{0:00000000000}", L);

			/// Dígitos devem ser 11 depois da conversão
			if(Novo.Length != 11)
				throw new Exception("Número de dígitos deve ser igual a 11.");

			return Novo;
		}
	}
}
