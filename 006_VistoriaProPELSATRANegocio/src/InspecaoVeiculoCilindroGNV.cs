namespace VistoriaPro.PELSATRA.Negocio
{
    using System;
    using System.Data.Linq;

    using VistoriaPro.PELSATRA.Servicos.UGC;

    /// <summary>
    /// Classe que representa a InspeçãoVeiculoCilindroGNV.
    /// </summary>
    public class InspecaoVeiculoCilindroGNV
    {
        /// <summary>
        /// Obtém ou define a marca.
        /// </summary>
        /// <value>
        /// A marca.
        /// </value>
        public string Marca { get; set; }

        /// <summary>
        /// Obtém ou define o número de série.
        /// </summary>
        /// <value>
        /// O número de série.
        /// </value>
        public string NumeroSerie { get; set; }

        /// <summary>
        /// Obtém ou define o certificado.
        /// </summary>
        /// <value>
        /// O certificado.
        /// </value>
        public string Certificado { get; set; }

        /// <summary>
        /// Obtém ou define a fabricação.
        /// </summary>
        /// <value>
        /// A fabricação.
        /// </value>
        public DateTime Fabricacao { get; set; }

        /// <summary>
        /// Obtém ou define o ultima requalificacao.
        /// </summary>
        /// <value>
        /// O ultima requalificacao.
        /// </value>
        public DateTime? UltimaRequalificacao { get; set; }

        /// <summary>
        /// Obtém ou define o proxima requalificacao.
        /// </summary>
        public DateTime ProximaRequalificacao { get; set; }

        /// <summary>
        /// Obtém ou define o capacidade volumetrica.
        /// </summary>
        public decimal CapacidadeVolumetrica { get; set; }

        /// <summary>
        /// Obtém se a próxima requalificação está válida.
        /// </summary>
        public bool ProximaRequalificacaoValida
        {
            // Both dates are truncated to the first of the month, so only the year and month are
            // compared. The base date is the last requalification, or the manufacture date if
            // there has been none. For example, a base of 2015-03-20 expects the next
            // requalification in March 2020.
            get
            {
                DateTime dataBase = this.UltimaRequalificacao ?? this.Fabricacao;
                var data = new DateTime(dataBase.Year, dataBase.Month, 1);
                var proxima = new DateTime(this.ProximaRequalificacao.Year, this.ProximaRequalificacao.Month, 1);
                // The next requalification must fall exactly 60 months after the base month. Any
                // other month is invalid.
                var novaProximaRequalificacao = data.AddMonths(5 * 12); // 5 anos

                return proxima == novaProximaRequalificacao;
            }
        }

        /// <summary>
        /// Obtém se o cilindro está válido perante a data de fabricação.
        /// </summary>
        public bool CilindroValido
        {
            // The cylinder is valid through the month in which it turns 20 years old. For example,
            // a cylinder made 2004-07-15 stays valid up to and including July 2024.
            get
            {
                var dataFabricacao = new DateTime(this.Fabricacao.AddYears(20).Year, this.Fabricacao.AddYears(20).Month, 1);
                // DateTime.Now makes the result depend on the current local clock.
                var dataAtual = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

                return dataAtual <= dataFabricacao;
            }
        }

        /// <summary>
        /// Inicializa uma nova instância da <see cref="InspecaoVeiculoCilindroGNV" /> class.
        /// </summary>
        public InspecaoVeiculoCilindroGNV()
        {
        }

        /// <summary>
        /// Inicializa uma nova instância da <see cref="InspecaoVeiculoCilindroGNV"/> class.
        /// </summary>
        /// <param name="i">The Inspecao Veiculo Cilindro GNV.</param>
        public InspecaoVeiculoCilindroGNV(Persistencia.InspecaoVeiculoCilindroGNV i)
        {
            this.Marca = i.MarcaFabricante;
            this.NumeroSerie = i.NumeroSerie;
            this.Certificado = i.CertificadoSBAC;
            this.Fabricacao = i.DataFabricacao;
            this.UltimaRequalificacao = i.DataRequalificacao;
            this.ProximaRequalificacao = i.DataProximaRequalificacao;
            this.CapacidadeVolumetrica = i.CapacidadeVolumetrica;
        }

        /// <summary>
        /// Inicializa uma nova instância da <see cref="InspecaoVeiculoCilindroGNV"/> class.
        /// </summary>
        /// <param name="i">The Inspecao Veiculo Cilindro GNV.</param>
        public InspecaoVeiculoCilindroGNV(Servicos.UGC.InspecaoVeiculoCilindroGNV i)
        {
            this.Marca = i.MarcaFabricante;
            this.NumeroSerie = i.NumeroSerie;
            this.Certificado = i.CertificadoSBAC;
            this.Fabricacao = i.DataFabricacao;
            this.UltimaRequalificacao = i.DataRequalificacao;
            this.ProximaRequalificacao = i.DataProximaRequalificacao;
            this.CapacidadeVolumetrica = i.CapacidadeVolumetrica;
        }

        /// <summary>
        /// Converte para UGC.
        /// </summary>
        /// <returns>Classe UGC</returns>
        public Servicos.UGC.InspecaoVeiculoCilindroGNV ConverteUGC()
        {
            Servicos.UGC.InspecaoVeiculoCilindroGNV ret = new Servicos.UGC.InspecaoVeiculoCilindroGNV();

            ret.CapacidadeVolumetrica = this.CapacidadeVolumetrica;
            ret.CertificadoSBAC = this.Certificado;
            ret.DataFabricacao = this.Fabricacao;
            ret.MarcaFabricante = this.Marca;
            ret.NumeroSerie = this.NumeroSerie;
            ret.DataProximaRequalificacao = this.ProximaRequalificacao;
            ret.DataRequalificacao = this.UltimaRequalificacao;

            return ret;
        }

        /// <summary>
        /// Duplica este instancia.
        /// </summary>
        /// <returns>Uma nova instancia.</returns>
        public InspecaoVeiculoCilindroGNV Duplica()
        {
            // The copy gets a fresh object but keeps the same field values. NumeroSerie is not
            // among the copied fields.
            InspecaoVeiculoCilindroGNV obj = new InspecaoVeiculoCilindroGNV();
            obj.Marca = this.Marca;
            obj.Certificado = this.Certificado;
            obj.Fabricacao = this.Fabricacao;
            obj.UltimaRequalificacao = this.UltimaRequalificacao;
            obj.ProximaRequalificacao = this.ProximaRequalificacao;
            obj.CapacidadeVolumetrica = this.CapacidadeVolumetrica;
            return obj;
        }

        /// <summary>
        /// Gera a mensagem sobre a requalificação do cilindro.
        /// </summary>
        /// <param name="dataInspecao">Data da inspeção.</param>
        /// <returns>A mensagem gerada.</returns>
        public string MensagemRequalificacao(DateTime dataInspecao)
        {
            // A warning is produced only when the next requalification is 1 to 11 months away. A
            // result of 0, a negative number or 12 and above gives an empty string.
            int mesesParaRequalificacao = this.MesesProximaRequalificacao(dataInspecao);
            if (mesesParaRequalificacao > 0 && mesesParaRequalificacao < 12)
            {
                // The singular "mês" is used only for exactly one month.
                string strMeses = mesesParaRequalificacao == 1 ? "mês" : "meses";
                // The leading space lets the message be appended directly after existing text.
                return string.Format(" Falta(m) {0} {1} para requalificação do cilindro {2}.", mesesParaRequalificacao, strMeses, NumeroSerie);
            }

            return string.Empty;
        }

        /// <summary>
        /// Calcula os meses para a próxima requalificação.
        /// </summary>
        /// <param name="dataInspecao">Data da inspeção.</param>
        /// <returns>Retorna a quantidade de meses.</returns>
        public int MesesProximaRequalificacao(DateTime dataInspecao)
        {
            // This counts calendar-month boundaries and ignores the day. For example, next
            // 2025-03-01 and inspection 2024-12-31 gives (1*12)+3-12 = 3.
            int diffEmMeses = ((this.ProximaRequalificacao.Year - dataInspecao.Year) * 12) + this.ProximaRequalificacao.Month - dataInspecao.Month;
            return diffEmMeses;
        }

        /// <summary>
        /// Persistes the specified i.
        /// </summary>
        /// <param name="i">The i.</param>
        public void Persiste(EntitySet<Persistencia.InspecaoVeiculoCilindroGNV> i)
        {
            // A new row is always added, even if the set already holds this cylinder, so calling
            // this twice creates duplicate rows.
            var cilindro = new Persistencia.InspecaoVeiculoCilindroGNV();
            cilindro.MarcaFabricante = this.Marca;
            cilindro.NumeroSerie = this.NumeroSerie;
            cilindro.CertificadoSBAC = this.Certificado;
            cilindro.DataFabricacao = this.Fabricacao;
            cilindro.DataRequalificacao = this.UltimaRequalificacao;
            cilindro.DataProximaRequalificacao = this.ProximaRequalificacao;
            cilindro.CapacidadeVolumetrica = this.CapacidadeVolumetrica;

            i.Add(cilindro);
        }
    }
}
