namespace VistoriaPro.PELSATRA.Negocio
{
    using System.Data.Linq;

    /// <summary>
    /// Classe que representa a InspeçãoVeiculoPesos.
    /// </summary>
    public class InspecaoVeiculoPesos
    {
        #region PesosInspecao

        /// <summary>
        /// Obtém ou define quantidade eixos.
        /// </summary>
        /// <value>
        /// O quantidade eixos.
        /// </value>
        public int? QuantidadeEixos { get; set; }

        /// <summary>
        /// Obtém ou define quantidade rodas.
        /// </summary>
        /// <value>
        /// O quantidade rodas.
        /// </value>
        public int? QuantidadeRodas { get; set; }

        /// <summary>
        /// Obtém ou define eixos motrizes.
        /// </summary>
        /// <value>
        /// O eixos motrizes.
        /// </value>
        public decimal? EixosMotrizes { get; set; }

        /// <summary>
        /// Obtém ou define distancia entre eixos.
        /// </summary>
        /// <value>
        /// A distancia entre eixos.
        /// </value>
        public decimal? DistanciaEntreEixos { get; set; }

        /// <summary>
        /// Obtém ou define o comprimento total externo.
        /// </summary>
        /// <value>
        /// O comprimento total externo.
        /// </value>
        public decimal? ComprimentoTotalExterno { get; set; }

        /// <summary>
        /// Obtém ou define largura externa.
        /// </summary>
        /// <value>
        /// A largura externa.
        /// </value>
        public decimal? LarguraExterna { get; set; }

        /// <summary>
        /// Obtém ou define altura veiculo.
        /// </summary>
        /// <value>
        /// A altura veiculo.
        /// </value>
        public decimal? AlturaVeiculo { get; set; }

        /// <summary>
        /// Obtém ou define balanco dianteiro.
        /// </summary>
        /// <value>
        /// O balanco dianteiro.
        /// </value>
        public decimal? BalancoDianteiro { get; set; }

        /// <summary>
        /// Obtém ou define balanco traseiro.
        /// </summary>
        /// <value>
        /// O balanco traseiro.
        /// </value>
        public decimal? BalancoTraseiro { get; set; }

        /// <summary>
        /// Obtém ou define altura livre solo.
        /// </summary>
        public decimal? AlturaLivreSolo { get; set; }

        /// <summary>
        /// Obtém ou define a distribuicao peso por eixo.
        /// </summary>
        public string DistribuicaoPesoPorEixo { get; set; }

        /// <summary>
        /// Obtém ou define o peso admissivel por eixo.
        /// </summary>
        public string PesoAdmissivelPorEixo { get; set; }

        #endregion PesosInspecao

        /// <summary>
        /// Inicializa uma nova instância da <see cref="InspecaoVeiculoPesos"/> class.
        /// </summary>
        public InspecaoVeiculoPesos()
        {
        }

        /// <summary>
        /// Inicializa uma nova instância da <see cref="InspecaoVeiculoPesos"/> class.
        /// </summary>
        /// <param name="i">The Inspecao Veiculo Pesos.</param>
        public InspecaoVeiculoPesos(Persistencia.InspecaoVeiculoPeso i)
        {
            // A plain field-by-field copy. Nulls pass through unchanged.
            this.QuantidadeEixos = i.QuantidadeEixos;
            this.QuantidadeRodas = i.QuantidadeRodas;
            this.EixosMotrizes = i.EixosMotrizes;
            this.DistanciaEntreEixos = i.DistanciaEntreEixos;
            this.ComprimentoTotalExterno = i.ComprimentoTotalExterno;
            this.LarguraExterna = i.LarguraExterna;
            this.AlturaVeiculo = i.AlturaVeiculo;
            this.BalancoDianteiro = i.BalancoDianteiro;
            this.BalancoTraseiro = i.BalancoTraseiro;
            this.AlturaLivreSolo = i.AlturaLivreSolo;
            this.DistribuicaoPesoPorEixo = i.DistribuicaoPesoPorEixo;
            this.PesoAdmissivelPorEixo = i.PesoAdmissivelPorEixo;
        }

        /// <summary>
        /// Inicializa uma nova instância da <see cref="InspecaoVeiculoPesos"/> class.
        /// </summary>
        /// <param name="i">The Inspecao Veiculo Pesos.</param>
        public InspecaoVeiculoPesos(Servicos.UGC.InspecaoVeiculoPesos i)
        {
            this.QuantidadeEixos = i.QuantidadeEixos;
            this.QuantidadeRodas = i.QuantidadeRodas;
            this.EixosMotrizes = i.EixosMotrizes;
            this.DistanciaEntreEixos = i.DistanciaEntreEixos;
            this.ComprimentoTotalExterno = i.ComprimentoTotalExterno;
            this.LarguraExterna = i.LarguraExterna;
            this.AlturaVeiculo = i.AlturaVeiculo;
            this.BalancoDianteiro = i.BalancoDianteiro;
            this.BalancoTraseiro = i.BalancoTraseiro;
            this.AlturaLivreSolo = i.AlturaLivreSolo;
            this.DistribuicaoPesoPorEixo = i.DistribuicaoPesoPorEixo;
            // The UGC model names this field PesosAdmissiveisPorEixo, plural, while the stored
            // record and this class use PesoAdmissivelPorEixo.
            this.PesoAdmissivelPorEixo = i.PesosAdmissiveisPorEixo;
        }

        /// <summary>
        /// Converte para UGC.
        /// </summary>
        /// <returns>Uma classe InspecaoVeiculoPesos tipo UGC.</returns>
        public Servicos.UGC.InspecaoVeiculoPesos ConverteUGC()
        {
            Servicos.UGC.InspecaoVeiculoPesos ret = new Servicos.UGC.InspecaoVeiculoPesos();
            ret.QuantidadeEixos = this.QuantidadeEixos;
            ret.QuantidadeRodas = this.QuantidadeRodas;
            ret.EixosMotrizes = this.EixosMotrizes;
            ret.DistanciaEntreEixos = this.DistanciaEntreEixos;
            ret.ComprimentoTotalExterno = this.ComprimentoTotalExterno;
            ret.LarguraExterna = this.LarguraExterna;
            ret.AlturaVeiculo = this.AlturaVeiculo;
            ret.BalancoDianteiro = this.BalancoDianteiro;
            ret.BalancoTraseiro = this.BalancoTraseiro;
            ret.AlturaLivreSolo = this.AlturaLivreSolo;

            ret.DistribuicaoPesoPorEixo = this.DistribuicaoPesoPorEixo;
            // This is the same singular to plural name mapping as in the UGC constructor.
            ret.PesosAdmissiveisPorEixo = this.PesoAdmissivelPorEixo;
            return ret;
        }

        /// <summary>
        /// Persistes the specified i.
        /// </summary>
        /// <param name="i">The i.</param>
        public void Persiste(Persistencia.InspecaoVeiculoPeso i)
        {
            // Every field is overwritten, including with null, so values cleared here also clear
            // the stored record.
            i.QuantidadeEixos = this.QuantidadeEixos;
            i.QuantidadeRodas = this.QuantidadeRodas;
            i.EixosMotrizes = this.EixosMotrizes;
            i.DistanciaEntreEixos = this.DistanciaEntreEixos;
            i.ComprimentoTotalExterno = this.ComprimentoTotalExterno;
            i.LarguraExterna = this.LarguraExterna;
            i.AlturaVeiculo = this.AlturaVeiculo;
            i.BalancoDianteiro = this.BalancoDianteiro;
            i.BalancoTraseiro = this.BalancoTraseiro;
            i.AlturaLivreSolo = this.AlturaLivreSolo;

            i.DistribuicaoPesoPorEixo = this.DistribuicaoPesoPorEixo;
            i.PesoAdmissivelPorEixo = this.PesoAdmissivelPorEixo;
        }
    }
}
