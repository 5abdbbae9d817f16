namespace VistoriaPro.PELSATRA.Negocio
{
    using System;
    using System.Linq;

    using VistoriaPro.Integracao;
    using VistoriaPro.Integracao.LinhaMecanizada;
    using VistoriaPro.PELSATRA.Negocio.Persistencia;

    /// <summary>
    /// Define uma vistoria da linha mecanizada.
    /// </summary>
    public class InspecaoLinhaMecanizada
    {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o equipamento onde foi realizada a inspeção.
        /// </summary>
        public string Equipamento { get; set; }

        /// <summary>
        /// Obtém ou define a eficiência do freio de estacionamento.
        /// </summary>
        public decimal? EficienciaFreioEstacionamento { get; set; }

        /// <summary>
        /// Obtém ou define o desalinhamento do eixo 1.
        /// </summary>
        public decimal? DesalinhamentoEixo1 { get; set; }

        /// <summary>
        /// Obtém ou define o desalinhamento do eixo 2.
        /// </summary>
        public decimal? DesalinhamentoEixo2 { get; set; }

        /// <summary>
        /// Obtém ou define o desequilíbrio do freio de serviço do eixo 1.
        /// </summary>
        public decimal? DesequilibrioFreioServicoEixo1 { get; set; }

        /// <summary>
        /// Obtém ou define o desequilíbrio do freio de serviço do eixo 2.
        /// </summary>
        public decimal? DesequilibrioFreioServicoEixo2 { get; set; }

        /// <summary>
        /// Obtém ou define o desequilíbrio do freio de serviço do eixo 3.
        /// </summary>
        public decimal? DesequilibrioFreioServicoEixo3 { get; set; }

        /// <summary>
        /// Obtém ou define o desequilíbrio do freio de serviço do eixo 4.
        /// </summary>
        public decimal? DesequilibrioFreioServicoEixo4 { get; set; }             

        /// <summary>
        /// Obtém ou define o desequilíbrio do freio de serviço do eixo 5.
        /// </summary>
        public decimal? DesequilibrioFreioServicoEixo5 { get; set; }

        /// <summary>
        /// Obtém ou define a eficiência do freio de serviço.
        /// </summary>
        public decimal? EficienciaFreioServico { get; set; }

        /// <summary>
        /// Obtém ou define o desequilíbrio da suspensão do eixo dianteiro.
        /// </summary>
        public decimal? DesequilibrioSuspensaoEixoDianteiro { get; set; }

        /// <summary>
        /// Obtém ou define o desequilíbrio da suspensão do eixo traseiro.
        /// </summary>
        public decimal? DesequilibrioSuspensaoEixoTraseiro { get; set; }

        /// <summary>
        /// Obtém ou define o índice de transferência de peso do eixo dianteiro esquerdo.
        /// </summary>
        public decimal? IndiceTransferenciaPesoEixoDianteiroEsquerdo { get; set; }

        /// <summary>
        /// Obtém ou define o índice de transferência de peso do eixo dianteiro direito.
        /// </summary>
        public decimal? IndiceTransferenciaPesoEixoDianteiroDireito { get; set; }

        /// <summary>
        /// Obtém ou define o índice de transferência de peso do eixo traseiro esquerdo.
        /// </summary>
        public decimal? IndiceTransferenciaPesoEixoTraseiroEsquerdo { get; set; }

        /// <summary>
        /// Obtém ou define o índice de transferência de peso do eixo traseiro direito.
        /// </summary>
        public decimal? IndiceTransferenciaPesoEixoTraseiroDireito { get; set; }

        /// <summary>
        /// Obtém ou define o índice de transferência de peso do eixo 3 esquerdo.
        /// </summary>
        public decimal? IndiceTransferenciaPesoEixo3Esquerdo { get; set; }

        /// <summary>
        /// Obtém ou define o índice de transferência de peso do eixo 3 direito.
        /// </summary>
        public decimal? IndiceTransferenciaPesoEixo3Direito { get; set; }

        /// <summary>
        /// Obtém ou define o índice de transferência de peso do eixo 4 esquerdo.
        /// </summary>
        public decimal? IndiceTransferenciaPesoEixo4Esquerdo { get; set; }

        /// <summary>
        /// Obtém ou define o índice de transferência de peso do eixo 4 direito.
        /// </summary>
        public decimal? IndiceTransferenciaPesoEixo4Direito { get; set; }

        /// <summary>
        /// Obtém ou define o índice de transferência de peso do eixo 5 esquerdo.
        /// </summary>
        public decimal? IndiceTransferenciaPesoEixo5Esquerdo { get; set; }

        /// <summary>
        /// Obtém ou define o índice de transferência de peso do eixo 5 direito.
        /// </summary>
        public decimal? IndiceTransferenciaPesoEixo5Direito { get; set; }

        /// <summary>
        /// Obtém ou define se a inspeção foi aprovada.
        /// </summary>
        public bool Aprovado { get; set; }

        /// <summary>
        /// Obtém ou define o peso da tara do veículo.
        /// </summary>
        public decimal? Tara { get; set; }

        /// <summary>
        /// Obtém ou define se a inspeção foi reprovada.
        /// </summary>
        public bool Reprovado
        {
            // Reprovado is not stored on its own: it is always the negation of Aprovado, so the
            // two can never disagree.
            get
            {
                return !Aprovado;
            }
            set
            {
                // Setting Reprovado to false leaves Aprovado unchanged, so it cannot turn a failed
                // inspection back into a passed one; only true has an effect.
                if (value) Aprovado = false;
            }
        }

        /// <summary>
        /// Obtém o resultado da inspeção.
        /// </summary>
        public string Resultado
        {
            get 
            {
                // The text follows only Aprovado, so a freshly built instance with no readings
                // reads "Aprovado".
                return Aprovado ? "Aprovado" : "Reprovado";
            }
        }


        #endregion
        #region Construtores

        /// <summary>
        /// Inicializa uma nova instância da classe VistoriaPro.PELSATRA.Negocio.InspecaoLinhaMecanizada.
        /// </summary>
        public InspecaoLinhaMecanizada()
        {
            // A new inspection starts as approved; an import or the caller must set Aprovado to
            // false for it to fail.
            this.Aprovado = true;
        }

        /// <summary>
        /// Inicializa uma nova instância da classe VistoriaPro.PELSATRA.Negocio.InspecaoLinhaMecanizada com base em uma inspeção de linha
        /// mecanizada da persistência.
        /// </summary>
        /// <param name="i">Definição da inspeção.</param>
        public InspecaoLinhaMecanizada(Persistencia.InspecaoLinhaMecanizada i)
        {
            // Copies every reading field by field; a field added to the class must be added here,
            // in the UGC constructor, in ConverteUGC and in Persiste, or it is silently dropped on
            // that path.
            this.Equipamento = i.Equipamento;
            this.EficienciaFreioEstacionamento = i.EficienciaFreioEstacionamento;
            this.DesalinhamentoEixo1 = i.DesalinhamentoEixo1;
            this.DesalinhamentoEixo2 = i.DesalinhamentoEixo2;
            this.DesequilibrioFreioServicoEixo1 = i.DesequilibrioFreioServicoEixo1;
            this.DesequilibrioFreioServicoEixo2 = i.DesequilibrioFreioServicoEixo2;
            this.DesequilibrioFreioServicoEixo3 = i.DesequilibrioFreioServicoEixo3;
            this.DesequilibrioFreioServicoEixo4 = i.DesequilibrioFreioServicoEixo4;
            this.DesequilibrioFreioServicoEixo5 = i.DesequilibrioFreioServicoEixo5;
            this.EficienciaFreioServico = i.EficienciaFreioServico;
            this.DesequilibrioSuspensaoEixoDianteiro = i.DesequilibrioSuspensaoEixoDianteiro;
            this.DesequilibrioSuspensaoEixoTraseiro = i.DesequilibrioSuspensaoEixoTraseiro;
            this.IndiceTransferenciaPesoEixoDianteiroEsquerdo = i.IndiceTransferenciaPesoEixoDianteiroEsquerdo;
            this.IndiceTransferenciaPesoEixoDianteiroDireito = i.IndiceTransferenciaPesoEixoDianteiroDireito;
            this.IndiceTransferenciaPesoEixoTraseiroEsquerdo = i.IndiceTransferenciaPesoEixoTraseiroEsquerdo;
            this.IndiceTransferenciaPesoEixoTraseiroDireito = i.IndiceTransferenciaPesoEixoTraseiroDireito;
            this.IndiceTransferenciaPesoEixo3Esquerdo = i.IndiceTransferenciaPesoEixo3Esquerdo;
            this.IndiceTransferenciaPesoEixo3Direito = i.IndiceTransferenciaPesoEixo3Direito;
            this.IndiceTransferenciaPesoEixo4Esquerdo = i.IndiceTransferenciaPesoEixo4Esquerdo;
            this.IndiceTransferenciaPesoEixo4Direito = i.IndiceTransferenciaPesoEixo4Direito;
            this.IndiceTransferenciaPesoEixo5Esquerdo = i.IndiceTransferenciaPesoEixo5Esquerdo;
            this.IndiceTransferenciaPesoEixo5Direito = i.IndiceTransferenciaPesoEixo5Direito;
            this.Aprovado = i.Aprovado;
            this.Tara = i.Tara;
        }

        /// <summary>
        /// Inicializa uma nova instância da classe VistoriaPro.PELSATRA.Negocio.InspecaoLinhaMecanizada com base em uma inspeção de linha
        /// mecanizada da UGC online.
        /// </summary>
        /// <param name="i">Definição da inspeção da UGC online.</param>
        public InspecaoLinhaMecanizada(Servicos.UGC.InspecaoLinhaMecanizada i)
        {
            this.Equipamento = i.Equipamento;
            this.EficienciaFreioEstacionamento = i.EficienciaFreioEstacionamento;
            this.DesalinhamentoEixo1 = i.DesalinhamentoEixo1;
            this.DesalinhamentoEixo2 = i.DesalinhamentoEixo2;
            this.DesequilibrioFreioServicoEixo1 = i.DesequilibrioFreioServicoEixo1;
            this.DesequilibrioFreioServicoEixo2 = i.DesequilibrioFreioServicoEixo2;
            this.DesequilibrioFreioServicoEixo3 = i.DesequilibrioFreioServicoEixo3;
            this.DesequilibrioFreioServicoEixo4 = i.DesequilibrioFreioServicoEixo4;
            this.DesequilibrioFreioServicoEixo5 = i.DesequilibrioFreioServicoEixo5;
            this.EficienciaFreioServico = i.EficienciaFreioServico;
            this.DesequilibrioSuspensaoEixoDianteiro = i.DesequilibrioSuspensaoEixoDianteiro;
            this.DesequilibrioSuspensaoEixoTraseiro = i.DesequilibrioSuspensaoEixoTraseiro;
            this.IndiceTransferenciaPesoEixoDianteiroEsquerdo = i.IndiceTransferenciaPesoEixoDianteiroEsquerdo;
            this.IndiceTransferenciaPesoEixoDianteiroDireito = i.IndiceTransferenciaPesoEixoDianteiroDireito;
            this.IndiceTransferenciaPesoEixoTraseiroEsquerdo = i.IndiceTransferenciaPesoEixoTraseiroEsquerdo;
            this.IndiceTransferenciaPesoEixoTraseiroDireito = i.IndiceTransferenciaPesoEixoTraseiroDireito;
            this.IndiceTransferenciaPesoEixo3Esquerdo = i.IndiceTransferenciaPesoEixo3Esquerdo;
            this.IndiceTransferenciaPesoEixo3Direito = i.IndiceTransferenciaPesoEixo3Direito;
            this.IndiceTransferenciaPesoEixo4Esquerdo = i.IndiceTransferenciaPesoEixo4Esquerdo;
            this.IndiceTransferenciaPesoEixo4Direito = i.IndiceTransferenciaPesoEixo4Direito;
            this.IndiceTransferenciaPesoEixo5Esquerdo = i.IndiceTransferenciaPesoEixo5Esquerdo;
            this.IndiceTransferenciaPesoEixo5Direito = i.IndiceTransferenciaPesoEixo5Direito;
            this.Aprovado = i.Aprovado;
            // Tara from the UGC is assigned to a decimal? here, while ConverteUGC sends it back as
            // an int?, so a round trip through the UGC keeps at most the whole part.
            this.Tara = i.Tara == null ? (decimal?)null : i.Tara;            
        }

        /// <summary>
        /// Builds the UGC transfer object from this inspection; every field passes through
        /// unchanged except Tara.
        /// </summary>
        public Servicos.UGC.InspecaoLinhaMecanizada ConverteUGC()
        {
            Servicos.UGC.InspecaoLinhaMecanizada _inspecaoUGC = new Servicos.UGC.InspecaoLinhaMecanizada();
            _inspecaoUGC.Equipamento = Equipamento;
            _inspecaoUGC.EficienciaFreioEstacionamento = EficienciaFreioEstacionamento;
            _inspecaoUGC.DesalinhamentoEixo1 = DesalinhamentoEixo1;
            _inspecaoUGC.DesalinhamentoEixo2 = DesalinhamentoEixo2;
            _inspecaoUGC.DesequilibrioFreioServicoEixo1 = DesequilibrioFreioServicoEixo1;
            _inspecaoUGC.DesequilibrioFreioServicoEixo2 = DesequilibrioFreioServicoEixo2;
            _inspecaoUGC.DesequilibrioFreioServicoEixo3 = DesequilibrioFreioServicoEixo3;
            _inspecaoUGC.DesequilibrioFreioServicoEixo4 = DesequilibrioFreioServicoEixo4;
            _inspecaoUGC.DesequilibrioFreioServicoEixo5 = DesequilibrioFreioServicoEixo5;
            _inspecaoUGC.EficienciaFreioServico = EficienciaFreioServico;
            _inspecaoUGC.DesequilibrioSuspensaoEixoDianteiro = DesequilibrioSuspensaoEixoDianteiro;
            _inspecaoUGC.DesequilibrioSuspensaoEixoTraseiro = DesequilibrioSuspensaoEixoTraseiro;
            _inspecaoUGC.IndiceTransferenciaPesoEixoDianteiroEsquerdo = IndiceTransferenciaPesoEixoDianteiroEsquerdo;
            _inspecaoUGC.IndiceTransferenciaPesoEixoDianteiroDireito = IndiceTransferenciaPesoEixoDianteiroDireito;
            _inspecaoUGC.IndiceTransferenciaPesoEixoTraseiroEsquerdo = IndiceTransferenciaPesoEixoTraseiroEsquerdo;
            _inspecaoUGC.IndiceTransferenciaPesoEixoTraseiroDireito = IndiceTransferenciaPesoEixoTraseiroDireito;
            _inspecaoUGC.IndiceTransferenciaPesoEixo3Esquerdo = IndiceTransferenciaPesoEixo3Esquerdo;
            _inspecaoUGC.IndiceTransferenciaPesoEixo3Direito = IndiceTransferenciaPesoEixo3Direito;
            _inspecaoUGC.IndiceTransferenciaPesoEixo4Esquerdo = IndiceTransferenciaPesoEixo4Esquerdo;
            _inspecaoUGC.IndiceTransferenciaPesoEixo4Direito = IndiceTransferenciaPesoEixo4Direito;
            _inspecaoUGC.IndiceTransferenciaPesoEixo5Esquerdo = IndiceTransferenciaPesoEixo5Esquerdo;
            _inspecaoUGC.IndiceTransferenciaPesoEixo5Direito = IndiceTransferenciaPesoEixo5Direito;
            _inspecaoUGC.Aprovado = Aprovado;
            // Only the whole part of Tara is sent. For example 1250,75 becomes 1250.
            _inspecaoUGC.Tara = Tara == null ? (int?)null :
                                 (int)Tara.Value;

            return _inspecaoUGC;
        }

        #endregion
        #region Método

        /// <summary>
        /// Persiste a vistoria.
        /// </summary>
        /// <param name="i">Definição da inspeção da linha mecanizada.</param>
        public void Persiste(Persistencia.InspecaoLinhaMecanizada i)
        {
            i.Equipamento = this.Equipamento;
            i.EficienciaFreioEstacionamento = this.EficienciaFreioEstacionamento;
            i.DesalinhamentoEixo1 = this.DesalinhamentoEixo1;
            i.DesalinhamentoEixo2 = this.DesalinhamentoEixo2;
            i.DesequilibrioFreioServicoEixo1 = this.DesequilibrioFreioServicoEixo1;
            i.DesequilibrioFreioServicoEixo2 = this.DesequilibrioFreioServicoEixo2;
            i.DesequilibrioFreioServicoEixo3 = this.DesequilibrioFreioServicoEixo3;
            i.DesequilibrioFreioServicoEixo4 = this.DesequilibrioFreioServicoEixo4;
            i.DesequilibrioFreioServicoEixo5 = this.DesequilibrioFreioServicoEixo5;
            i.EficienciaFreioServico = this.EficienciaFreioServico;
            i.DesequilibrioSuspensaoEixoDianteiro = this.DesequilibrioSuspensaoEixoDianteiro;
            i.DesequilibrioSuspensaoEixoTraseiro = this.DesequilibrioSuspensaoEixoTraseiro;
            i.IndiceTransferenciaPesoEixoDianteiroEsquerdo = this.IndiceTransferenciaPesoEixoDianteiroEsquerdo;
            i.IndiceTransferenciaPesoEixoDianteiroDireito = this.IndiceTransferenciaPesoEixoDianteiroDireito;
            i.IndiceTransferenciaPesoEixoTraseiroEsquerdo = this.IndiceTransferenciaPesoEixoTraseiroEsquerdo;
            i.IndiceTransferenciaPesoEixoTraseiroDireito = this.IndiceTransferenciaPesoEixoTraseiroDireito;
            i.IndiceTransferenciaPesoEixo3Esquerdo = this.IndiceTransferenciaPesoEixo3Esquerdo;
            i.IndiceTransferenciaPesoEixo3Direito = this.IndiceTransferenciaPesoEixo3Direito;
            i.IndiceTransferenciaPesoEixo4Esquerdo = this.IndiceTransferenciaPesoEixo4Esquerdo;
            i.IndiceTransferenciaPesoEixo4Direito = this.IndiceTransferenciaPesoEixo4Direito;
            i.IndiceTransferenciaPesoEixo5Esquerdo = this.IndiceTransferenciaPesoEixo5Esquerdo;
            i.IndiceTransferenciaPesoEixo5Direito = this.IndiceTransferenciaPesoEixo5Direito;
            i.Aprovado = this.Aprovado;
            // The stored Tara is never null: a missing tare is written as 0, so reading it back
            // with the persistence constructor gives 0, not null.
            i.Tara = Tara.HasValue ? Tara.Value : 0;
        }
        #endregion

        #region Importadores

        #region BeissmBarth
        /// <summary>
        /// Returns null instead of throwing when the text is empty, null or not a number in the
        /// current culture, so an unreadable field in the report becomes a missing reading.
        /// </summary>
        private decimal? ParseDecimal(string valor)
        {
            decimal dc;
            return decimal.TryParse(valor, out dc) ? (decimal?)dc : null;
        }

        /// <summary>
        /// Maps a report that holds text fields. Axle 5 service-brake imbalance is always cleared.
        /// Equipamento, Aprovado, Tara and the axle 3 to 5 weight transfer indices are never
        /// touched here and keep their earlier values.
        /// </summary>
        private void Mapear(RelatorioLinha e)
        {
            // The parking-brake efficiency is read from the report's FE total braking efficiency
            // field.
            EficienciaFreioEstacionamento = ParseDecimal(e.FEEficienciaTotalFrenagem);
            DesalinhamentoEixo1 = ParseDecimal(e.AlinhamentoEixo1);
            DesalinhamentoEixo2 = ParseDecimal(e.AlinhamentoEixo2);
            DesequilibrioFreioServicoEixo1 = ParseDecimal(e.FSDesequilibrioFreioServicoEixo1);
            DesequilibrioFreioServicoEixo2 = ParseDecimal(e.FSDesequilibrioFreioServicoEixo2);
            DesequilibrioFreioServicoEixo3 = ParseDecimal(e.FSDesequilibrioFreioServicoEixo3);
            DesequilibrioFreioServicoEixo4 = ParseDecimal(e.FSDesequilibrioFreioServicoEixo4);
            DesequilibrioFreioServicoEixo5 = null;
            EficienciaFreioServico = ParseDecimal(e.FSEficienciaTotalFrenagem);
            DesequilibrioSuspensaoEixoDianteiro = ParseDecimal(e.SDesequilibrioEixo1);
            DesequilibrioSuspensaoEixoTraseiro = ParseDecimal(e.SDesequilibrioEixo2);
            // The report's suspension efficiency per side is stored as the weight transfer index
            // of the same axle and side.
            IndiceTransferenciaPesoEixoDianteiroEsquerdo = ParseDecimal(e.SEficienciaEixoEsq1);
            IndiceTransferenciaPesoEixoDianteiroDireito = ParseDecimal(e.SEficienciaEixoDir1);
            IndiceTransferenciaPesoEixoTraseiroEsquerdo = ParseDecimal(e.SEficienciaEixoEsq2);
            IndiceTransferenciaPesoEixoTraseiroDireito = ParseDecimal(e.SEficienciaEixoDir2);
        }
        #endregion

        #region Napro
        /// <summary>
        /// Maps already-typed values, including axle 5 brake imbalance. Equipamento, Aprovado, Tara
        /// and the axle 3 to 5 weight transfer indices are left as they were.
        /// </summary>
        private void Mapear(DadosLinhaMecanizada e)
        {
            this.EficienciaFreioEstacionamento = e.EficienciaFreioEstacionamento;
            this.DesalinhamentoEixo1 = e.DesalinhamentoEixo1;
            this.DesalinhamentoEixo2 = e.DesalinhamentoEixo2;
            this.DesequilibrioFreioServicoEixo1 = e.DesequilibrioFreioServicoEixo1;
            this.DesequilibrioFreioServicoEixo2 = e.DesequilibrioFreioServicoEixo2;
            this.DesequilibrioFreioServicoEixo3 = e.DesequilibrioFreioServicoEixo3;
            this.DesequilibrioFreioServicoEixo4 = e.DesequilibrioFreioServicoEixo4;
            this.DesequilibrioFreioServicoEixo5 = e.DesequilibrioFreioServicoEixo5;
            this.EficienciaFreioServico = e.EficienciaFreioServico;
            this.DesequilibrioSuspensaoEixoDianteiro = e.DesequilibrioSuspensaoEixoDianteiro;
            this.DesequilibrioSuspensaoEixoTraseiro = e.DesequilibrioSuspensaoEixoTraseiro;
            this.IndiceTransferenciaPesoEixoDianteiroEsquerdo = e.IndiceTransferenciaPesoEixoDianteiroEsquerdo;
            this.IndiceTransferenciaPesoEixoDianteiroDireito = e.IndiceTransferenciaPesoEixoDianteiroDireito;
            this.IndiceTransferenciaPesoEixoTraseiroEsquerdo = e.IndiceTransferenciaPesoEixoTraseiroEsquerdo;
            this.IndiceTransferenciaPesoEixoTraseiroDireito = e.IndiceTransferenciaPesoEixoTraseiroDireito;
        }

        /// <summary>
        /// Reads the Napro file at the given path and overwrites the mapped readings. Errors from
        /// the integrator propagate to the caller, and in that case nothing is mapped.
        /// </summary>
        public void ImportarNapro(string caminho)
        {
            IIntegradorLinhaMecanizada integrador = VistoriaPro.Integracao.FabricaIntegracao.CriaIntegracaoLinhaMecanizada(SistemaIntegracaoLinhaMecanizada.Napro, caminho);
            // The integrator takes its source from the factory call, so an empty string is passed
            // here.
            DadosLinhaMecanizada dados = integrador.Importar(String.Empty);
            Mapear(dados);
        }
        #endregion

        #region Beissbarth
        /// <summary>
        /// Parses the Beissbarth report at the given path into text fields and then maps them
        /// through ParseDecimal, so a bad value becomes null instead of failing the import.
        /// </summary>
        public void ImportarBeissbarth(string caminho)
        {
            RelatorioLinha relatorio = new RelatorioLinha();
            relatorio.ImportarBeissbarth(caminho);
            Mapear(relatorio);
        }
        #endregion

        #region Universal
        /// <summary>
        /// Same flow as the Napro import, but through the Universal integrator.
        /// </summary>
        public void ImportarUniversal(string caminho)
        {
            IIntegradorLinhaMecanizada integrador = FabricaIntegracao.CriaIntegracaoLinhaMecanizada(SistemaIntegracaoLinhaMecanizada.Universal, caminho);
            var dados = integrador.Importar(String.Empty);
            Mapear(dados);
        }

        #endregion
        #endregion
    }
}
