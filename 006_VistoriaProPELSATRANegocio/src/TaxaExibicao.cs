using System;
namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Classe que encapsula as informações de uma taxa a ser exibida na tela.
    /// </summary>
    public class TaxaExibicao : IDisposable
    {
        /// <summary>
        /// Obtém ou define o ID da taxa.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Obtém ou define o chassi.
        /// </summary>
        public string Chassi { get; set; }
        /// <summary>
        /// Obtém ou define o número da taxa.
        /// </summary>
        public string NumeroTaxa { get; set; }
        /// <summary>
        /// Obtém ou define o valor da taxa.
        /// </summary>
        public string Valor { get; set; }
        /// <summary>
        /// Obtém ou define um texto indicando se a taxa foi paga ou não.
        /// </summary>
        public string Pago { get; set; }
        /// <summary>
        /// Obtém ou define a data e a hora que a taxa foi criada.
        /// </summary>
        public DateTime DataHora { get; set; }

        /// <summary>
        /// Clears only the strings; Id and DataHora survive disposal.
        /// </summary>
        public void Dispose()
        {
            Chassi = null;
            NumeroTaxa = null;
            Valor = null;
            Pago = null;
        }
    }
}
