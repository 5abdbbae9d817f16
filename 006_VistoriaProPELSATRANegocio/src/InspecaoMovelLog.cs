namespace VistoriaPro.PELSATRA.Negocio {
    using System;

    /// <summary>
    /// Classe que representa o objeto InspecaoMovelLog do Banco de dados.
    /// </summary>
    public class InspecaoMovelLog {
        #region "PROPRIEDADES"

        /// <summary>
        /// Data e hora do registro
        /// </summary>
        public DateTime DataHora { get; set; }

        /// <summary>
        /// Nome do usuário do registro
        /// </summary>
        public string Usuario { get; set; }


        /// <summary>
        /// Ação registrada
        /// </summary>
        public string Acao { get; set; }
        #endregion

        /// <summary>
        /// Copies a service-layer log record. The argument is dereferenced without a check, so it
        /// must not be null.
        /// </summary>
        public InspecaoMovelLog(Servicos.UGC.InspecaoMovelLog e) {
            DataHora = e.DataHora;
            // A missing user or a missing name both become an empty string, so Usuario is never
            // null.
            Usuario = e.Usuario?.Nome ?? string.Empty;
            // Acao is likewise never null; a null action is stored as an empty string.
            Acao = e.Acao ?? string.Empty;
        }

    }
}
