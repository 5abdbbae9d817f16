using System;
namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Classe que contém informações referentes a uma taxa.
    /// </summary>
    public class TaxaLogica : IDisposable
    {
        /// <summary>
        /// Obtém ou define o ID da taxa.
        /// </summary>
        public int Id { get; set; }
         /// <summary>
         /// Obtém ou define o chassi do veículo.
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
        /// Obtém ou define um valor indicando se a taxa foi paga.
        /// </summary>
        public bool Pago { get; set; }
        /// <summary>
        /// Obtém ou define o texto exibido para a taxa.
        /// </summary>
        public string TextoPago { get; set; }
        /// <summary>
        /// Obtém ou define a data e a hora que a taxa foi criada. 
        /// </summary>
        public DateTime DataHora { get; set; }
        /// <summary>
        /// Obtém ou define um valor indicando se a taxa foi cancelada.
        /// </summary>
        public bool Cancelado { get; set; }

        /// <summary>
        /// Only clears the string properties; Id, flags and DataHora keep their values, and nothing
        /// is released beyond dropping these references.
        /// </summary>
        public void Dispose()
        {
            Chassi = null;
            NumeroTaxa = null;
            Valor = null;
            TextoPago = null;
        }

        /// <summary>
        /// TextoPago and Cancelado are not copied, so neither reaches the persisted record.
        /// </summary>
        internal Persistencia.Taxa MapearPersistencia()
        {
            // Id maps to CodTaxa; every other mapped field keeps its own name.
            Persistencia.Taxa taxa = new Persistencia.Taxa()
            {
                CodTaxa = Id,
                Chassi = Chassi,
                NumeroTaxa = NumeroTaxa,
                Valor =  Valor,
                Pago = Pago,
                DataHora = DataHora
            };

            return taxa;
        }
    }
}
