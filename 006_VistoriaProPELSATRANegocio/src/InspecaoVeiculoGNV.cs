namespace VistoriaPro.PELSATRA.Negocio
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Linq;
    using System.Text;
    using VistoriaPro.PELSATRA.Servicos.UGC;

    /// <summary>
    /// Classe que representa a InspeçãoVeiculoGNV.
    /// </summary>
    public class InspecaoVeiculoGNV
    {
        /// <summary>
        /// Obtém ou define o número selo.
        /// </summary>
        /// <value>
        /// O número selo.
        /// </value>
        public string NumeroSelo { get; set; }

        /// <summary>
        /// Obtém ou define o número cagn.
        /// </summary>
        /// <value>
        /// O número cagn.
        /// </value>
        public string NumeroCAGN { get; set; }

        /// <summary>
        /// Obtém ou define o kit cagn.
        /// </summary>
        public string KitCAGN { get; set; }

        /// <summary>
        /// Obtém ou define o ano cagn.
        /// </summary>
        public string AnoCAGN { get; set; }

        /// <summary>
        /// Obtém ou define o empresa detentora cagn.
        /// </summary>
        public string EmpresaDetentoraCAGN { get; set; }

        /// <summary>
        /// Obtém ou define o marca redutor.
        /// </summary>
        public string MarcaRedutor { get; set; }

        /// <summary>
        /// Obtém ou define o numero serie redutor.
        /// </summary>
        public string NumeroSerieRedutor { get; set; }

        /// <summary>
        /// Obtém ou define o instalador.
        /// </summary>
        public string Instalador { get; set; }

        /// <summary>
        /// Obtém ou define o atestado qualidade.
        /// </summary>
        public string AtestadoQualidade { get; set; }

        /// <summary>
        /// Obtém ou define o certificados componentes.
        /// </summary>
        public string CertificadosComponentes { get; set; }

        /// <summary>
        /// Obtém ou define o data proxima inspecao.
        /// </summary>
        public DateTime? DataProximaInspecao { get; set; }

        /// <summary>
        /// Obtém ou define o cilindros.
        /// </summary>
        /// <value>
        /// O cilindros.
        /// </value>
        public List<InspecaoVeiculoCilindroGNV> Cilindros { get; set; }

        /// <summary>
        /// Obtém ou define o componentes.
        /// </summary>
        /// <value>
        /// O componentes.
        /// </value>
        public List<InspecaoVeiculoComponenteGNV> Componentes { get; set; }

        /// <summary>
        /// Obtém ou define o adicionar observacao requalificacao cilindros.
        /// </summary>
        public bool AdicionarObservacaoRequalificacaoCilindros { get; set; }

        /// <summary>
        /// Obtém ou define o validar proxima requalificacao cilindros.
        /// </summary>
        public bool ValidarProximaRequalificacaoCilindros { get; set; }

        /// <summary>
        /// Obtém o número de série dos cilindros concatenados.
        /// </summary>
        public string NumeroSerieCilindros
        {
            // Serial numbers are comma-joined in list order. An empty list gives an empty string,
            // and a null list throws.
            get { return string.Join(",", this.Cilindros.Select(item => item.NumeroSerie).ToArray()); }
        }

        /// <summary>
        /// Inicializa uma nova instância da <see cref="InspecaoVeiculoGNV" /> class.
        /// </summary>
        public InspecaoVeiculoGNV()
        {
            // Both lists start empty rather than null, and both observation flags default to true.
            this.Cilindros = new List<InspecaoVeiculoCilindroGNV>();
            this.Componentes = new List<InspecaoVeiculoComponenteGNV>();
            this.AdicionarObservacaoRequalificacaoCilindros = true;
            this.ValidarProximaRequalificacaoCilindros = true;
        }

        /// <summary>
        /// Inicializa uma nova instância da <see cref="InspecaoVeiculoGNV" /> class.
        /// </summary>
        /// <param name="i">The Inspecao Veiculo GNV.</param>
        public InspecaoVeiculoGNV(Servicos.UGC.InspecaoVeiculoGNV i)
        {
            this.NumeroSelo = i.NumeroSelo;
            this.NumeroCAGN = i.NumeroCAGN;
            this.KitCAGN = i.KitCAGN;
            this.EmpresaDetentoraCAGN = i.EmpresaDetentoraCAGN;
            this.MarcaRedutor = i.MarcaFabricanteRedutor;
            this.NumeroSerieRedutor = i.NumeroSerieRedutor;
            this.Instalador = i.InstaladorRegistradoInmetro;
            this.AtestadoQualidade = i.NumeroAtestadoQualidade;
            this.CertificadosComponentes = i.CertificadosComponentes;
            this.DataProximaInspecao = i.DataProximaInspecao;
            // i.Cilindros must not be null, but i.Componentes may be null, which leaves an empty
            // list. AnoCAGN and the two flags are not set by this constructor, so the flags stay
            // false here.
            this.Cilindros = i.Cilindros.Select(x => new InspecaoVeiculoCilindroGNV(x)).ToList();
            this.Componentes = new List<InspecaoVeiculoComponenteGNV>();
            if (i.Componentes != null)
                this.Componentes = i.Componentes.Select(x => new InspecaoVeiculoComponenteGNV(x)).ToList();
        }

        /// <summary>
        /// Inicializa uma nova instância da <see cref="InspecaoVeiculoGNV" /> class.
        /// </summary>
        /// <param name="i">The Inspecao Veiculo GNV.</param>
        public InspecaoVeiculoGNV(Persistencia.InspecaoVeiculoGNV i)
        {
            this.NumeroSelo = i.NumeroSelo;
            this.NumeroCAGN = i.NumeroCAGN;
            this.KitCAGN = i.KitCAGN;
            this.EmpresaDetentoraCAGN = i.EmpresaDetentoraCAGN;
            this.MarcaRedutor = i.MarcaFabricanteRedutorPressao;
            this.NumeroSerieRedutor = i.NumeroSerieRedutor;
            this.Instalador = i.InstaladorRegistradoInmetro;
            this.AtestadoQualidade = i.NumeroAtestadoQualidade;
            this.CertificadosComponentes = i.CertificadosComponentes;
            this.DataProximaInspecao = i.DataProximaInspecao;
            
            // Cylinders and components are rebuilt from the stored child sets. Unlike the UGC
            // constructor, this one sets both flags to true.
            this.Cilindros = new List<InspecaoVeiculoCilindroGNV>();
            foreach (var item in i.InspecaoVeiculoCilindroGNVs)
            {
                this.Cilindros.Add(new InspecaoVeiculoCilindroGNV(item));
            }

            this.Componentes = new List<InspecaoVeiculoComponenteGNV>();
            if (i.InspecaoVeiculoComponenteGNVs != null)
            {
                foreach (var componente in i.InspecaoVeiculoComponenteGNVs)
                {
                    this.Componentes.Add(new InspecaoVeiculoComponenteGNV(componente));
                }
            }

            this.AdicionarObservacaoRequalificacaoCilindros = true;
            this.ValidarProximaRequalificacaoCilindros = true;
        }

        /// <summary>
        /// Converte para UGC.
        /// </summary>
        /// <returns>Uma classe do tipo UGC.</returns>
        public Servicos.UGC.InspecaoVeiculoGNV ConverteUGC()
        {
            var ret = new Servicos.UGC.InspecaoVeiculoGNV();
            ret.NumeroAtestadoQualidade = this.AtestadoQualidade;
            ret.CertificadosComponentes = this.CertificadosComponentes;
            ret.DataProximaInspecao = this.DataProximaInspecao;
            ret.EmpresaDetentoraCAGN = this.EmpresaDetentoraCAGN;
            ret.InstaladorRegistradoInmetro = this.Instalador;
            ret.KitCAGN = this.KitCAGN;
            ret.MarcaFabricanteRedutor = this.MarcaRedutor;
            ret.NumeroCAGN = this.NumeroCAGN;
            ret.NumeroSelo = this.NumeroSelo;
            ret.NumeroSerieRedutor = this.NumeroSerieRedutor;
            // Cilindros must not be null here. Null Componentes leaves ret.Componentes unset.
            ret.Cilindros = this.Cilindros.Select(item => item.ConverteUGC()).ToArray();
            if (this.Componentes != null)
                ret.Componentes = this.Componentes.Select(item => item.ConverteUGC()).ToArray();
            return ret;
        }

        /// <summary>
        /// Copiars the kit gnv.
        /// </summary>
        /// <param name="codigo">O codigo.</param>
        public void CopiarKitGNV(int codigo)
        {
            // The bare code is kept when no kit matches. When a kit matches, the number becomes
            // "code/year", for example 123/2019, and the other fields are filled from the kit.
            this.NumeroCAGN = codigo.ToString();

            var kit = KitCagn.BuscarTodos().FirstOrDefault(k => k.Codigo == codigo); 
            if (kit != null)
            {
                this.NumeroCAGN = string.Format("{0}/{1}", codigo, kit.Ano);
                this.KitCAGN = kit.NomeKit;
                this.EmpresaDetentoraCAGN = kit.Empresa;
                this.MarcaRedutor = kit.FabricanteRedutorPressao;
                this.AnoCAGN = kit.Ano.ToString();
            }
        }

        /// <summary>
        /// Copiars the instalador.
        /// </summary>
        /// <param name="numeroRegistro">O numero registro.</param>
        public void CopiarInstalador(int numeroRegistro)
        {
            // With a matching installer the value is "number name", for example "45 Name". Without
            // a match it is only the number.
            var instalador = InstaladorGNV.BuscarTodos().FirstOrDefault(i => i.NumeroRegistro == numeroRegistro);
            this.Instalador = instalador != null ? string.Format("{0} {1}", numeroRegistro, instalador.Nome) : numeroRegistro.ToString();
        }

        /// <summary>
        /// Duplicars the cilindro.
        /// </summary>
        /// <param name="cilindro">O cilindro.</param>
        public void DuplicarCilindro(InspecaoVeiculoCilindroGNV cilindro)
        {
            // The copy is appended at the end of the list, and the original instance is left
            // untouched.
            this.Cilindros.Add(cilindro.Duplica());
        }

        /// <summary>
        /// Persistes the specified i.
        /// </summary>
        /// <param name="i">The i.</param>
        public void Persiste(Persistencia.InspecaoVeiculoGNV i)
        {
            i.NumeroSelo = this.NumeroSelo;
            i.NumeroCAGN = this.NumeroCAGN;
            i.KitCAGN = this.KitCAGN;
            i.EmpresaDetentoraCAGN = this.EmpresaDetentoraCAGN;
            i.MarcaFabricanteRedutorPressao = this.MarcaRedutor;
            i.NumeroSerieRedutor = this.NumeroSerieRedutor;
            i.InstaladorRegistradoInmetro = this.Instalador;
            i.NumeroAtestadoQualidade = this.AtestadoQualidade;
            i.CertificadosComponentes = this.CertificadosComponentes;
            i.DataProximaInspecao = this.DataProximaInspecao;

            // Each cylinder and component adds a new row to the child sets. Existing rows are not
            // cleared or matched, so persisting an already loaded record adds to its children.
            foreach (var cilindro in this.Cilindros)
            {
                cilindro.Persiste(i.InspecaoVeiculoCilindroGNVs);
            }

            if (this.Componentes != null)
            {
                foreach (var item in this.Componentes)
                {
                    item.Persiste(i.InspecaoVeiculoComponenteGNVs);
                }
            }
        }

        /// <summary>
        /// Obtém a mensagem sobre a requalificacao dos cilindros.
        /// </summary>
        /// <param name="dataInspecao">A data.</param>
        /// <param name="observacao">A observacao atual.</param>
        /// <returns>
        /// Uma mensagem caso insira no observacao.
        /// </returns>
        public string ObservacaoRequalificacaoCilindros(DateTime dataInspecao, string observacao)
        {
            // The flag set to false, or a null list, yields an empty string.
            if (this.AdicionarObservacaoRequalificacaoCilindros && this.Cilindros != null)
            {
                var sb = new StringBuilder();
                foreach (var item in this.Cilindros)
                {
                    // Cylinders not yet within the warning window return an empty message.
                    var msg = item.MensagemRequalificacao(dataInspecao);

                    // A message already contained in the current observation is skipped, so
                    // repeated calls do not duplicate it. An empty msg is always contained in a
                    // non-blank observation, so it is skipped there. With a blank observation it
                    // is appended as a bare line break.
                    if (string.IsNullOrWhiteSpace(observacao) || !observacao.Contains(msg))
                    {
                        sb.AppendLine(msg);
                    }
                }

                // Each message is followed by a line break, including the last one.
                return sb.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Acrescenta os componentes padrões.
        /// </summary>
        public void AdicionarComponentesPadrao()
        {
            // Numbering continues after the existing components. For example, with 3 existing
            // components the defaults take sequence 4 to 10.
            int sequencia = this.Componentes.Count + 1;
            this.Componentes.Add(new InspecaoVeiculoComponenteGNV(sequencia++, "Válvula do cilindro", "ND", "ND", "ND"));
            this.Componentes.Add(new InspecaoVeiculoComponenteGNV(sequencia++, "Válvula de abastecimento", "ND", "ND", "ND"));
            this.Componentes.Add(new InspecaoVeiculoComponenteGNV(sequencia++, "Indicador de pressão", "ND", "ND", "ND"));
            this.Componentes.Add(new InspecaoVeiculoComponenteGNV(sequencia++, "Sistema de ventilação", "ND", "ND", "ND"));
            this.Componentes.Add(new InspecaoVeiculoComponenteGNV(sequencia++, "Linha de alta pressão", "ND", "ND", "ND"));
            this.Componentes.Add(new InspecaoVeiculoComponenteGNV(sequencia++, "Linha de baixa pressão", "ND", "ND", "ND"));
            // The last item uses sequencia without incrementing, so the counter ends on the last
            // number actually assigned.
            this.Componentes.Add(new InspecaoVeiculoComponenteGNV(sequencia, "Suporte do cilindro", "ND", "ND", "ND"));
        }
    }
}
