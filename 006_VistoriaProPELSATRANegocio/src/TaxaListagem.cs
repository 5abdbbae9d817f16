using System;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Read-only listing row where Pago and Cancelado hold display text, not booleans, so sorting
    /// or filtering on them compares strings.
    /// </summary>
    public class TaxaListagem : IDisposable
    {
        /// <summary>
        /// Obtém ou define o ID da taxa.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Obtém ou define o número do chassi.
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
        /// Obtém ou define um texto indicando se a taxa foi cancelada.
        /// </summary>
        public string Cancelado { get; set; }

        /// <summary>
        /// Clears only the strings; Id and DataHora stay set after disposal.
        /// </summary>
        public void Dispose()
        {
            Chassi = null;
            NumeroTaxa = null;
            Valor = null;
            Pago = null;
            Cancelado = null;
        }

        /// <summary>
        /// Inicializa uma nova instância da classe TaxaListagem.
        /// </summary>
        /// <param name="t">A taxa UGC.</param>
        public TaxaListagem(Servicos.UGC.TaxaDTO t)
        {
            // Both constructors fill the same fields the same way; a field added to one must be
            // added to the other so rows from either source match.
            Id = t.Id;
            Chassi = t.Chassi;
            NumeroTaxa = t.NumeroTaxa;
            Valor = t.Valor;
            // Both flags go through the same formatter, so paid and cancelled show identical
            // wording for true and false.
            Pago = Uteis.Formatador.BoolParaString(t.Pago);
            DataHora = t.DataHora;
            Cancelado = Uteis.Formatador.BoolParaString(t.Cancelado);
        }
        /// <summary>
        /// Inicializa uma nova instância da classe TaxaListagem.
        /// </summary>
        /// <param name="t">A taxa.</param>
        public TaxaListagem(TaxaLogica t)
        {
            // A null argument throws NullReferenceException here, before any field is set.
            Id = t.Id;
            Chassi = t.Chassi;
            NumeroTaxa = t.NumeroTaxa;
            Valor = t.Valor;
            Pago = Uteis.Formatador.BoolParaString(t.Pago);
            DataHora = t.DataHora;
            Cancelado = Uteis.Formatador.BoolParaString(t.Cancelado);
        }
        /// <summary>
        /// Inicializa uma nova instância vazia da classe TaxaListagem.
        /// </summary>
        public TaxaListagem()
        {
        }
    }
}
