using System;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Classe que representa dados resumidos do laudo.
    /// </summary>
    public class LaudoCabecalho
    {
        #region Constructors (1) 

        /// <summary>
        /// Construtor vazio
        /// </summary>
        public LaudoCabecalho()
        { }

        #endregion Constructors 

        #region Properties (7) 

        /// <summary>
        /// Quando a vistoria foi finalizada
        /// </summary>
        public DateTime DataHoraEmissao { get; set; }

        /// <summary>
        /// Quando a vistoria foi iniciada
        /// </summary>
        public DateTime DataHoraVistoria { get; set; }

        /// <summary>
        /// Se o laudo pode ser desativado
        /// </summary>
        public bool PodeDesativar
        {
            get { return Status == "N" || Status == "I"; }
        }

        /// <summary>
        /// Se o Laudo pode ser desativado se tiver SCLV
        /// </summary>
        public bool PodeDesativarSCLV
        {
            get { return Status == "N"; }
        }
        
        /// <summary>
        /// Chassi do Carro Vistoriado
        /// </summary>
        public string Chassi { get; set; }

        /// <summary>
        /// Dígito verificador para uso da página de verificação
        /// </summary>
        public int DigitoVerificador { get; set; }

        /// <summary>
        /// Número do Laudo
        /// </summary>
        public int Numero { get; set; }

        /// <summary>
        /// Placa do Carro Vistoriado
        /// </summary>
        public string Placa { get; set; }

        /// <summary>
        /// Status do Laudo
        /// </summary>
        public string Status { get; set; }

        #endregion Properties 
    }
}
