using VistoriaPro.PELSATRA.Negocio.Enums;
using System;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Mensagem ao Analista de Laudos
    /// </summary>
    public class MensagemAnalise
	{
		#region Methods (1)
		/// <summary>
		/// Conversão para exibição
		/// </summary>
		/// <returns>Textual do Item</returns>
		public override string ToString()
		{
			string remetente = (Remetente == RemetenteMensagemAnalise.Analista) ? ("Analista") : (string.Empty);
			return String.Format("{0} {1}: {2}", DataHora.ToString("HH:mm"), remetente, Mensagem);
		} 
		#endregion 

		#region Properties (4) 

		/// <summary>
		/// Código da Mensagem
		/// </summary>
		public int Codigo { get; set; }

		/// <summary>
		/// Data/Hora de envio
		/// </summary>
		public DateTime DataHora { get; set; }

		/// <summary>
		/// Mensagem enviada
		/// </summary>
		public string Mensagem { get; set; }

		/// <summary>
		/// Origem da Mensagem
		/// </summary>
		public RemetenteMensagemAnalise Remetente { get; set; }
		#endregion 
		#region Constructors (3) 

		public MensagemAnalise()
		{ }

		public MensagemAnalise(Servicos.OCCHIO.Mensagem m)
        {
            this.Codigo = m.Codigo;
            this.DataHora = m.DataHora;
            this.Mensagem = m.Conteudo;
            this.Remetente = (RemetenteMensagemAnalise)m.Sentido;
        }
		#endregion
	}
}
