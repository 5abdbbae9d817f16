/*
 * Builds the business-side models for service orders and vehicle pre-reports from the web-service
 * contract types in Servicos.UGC and Servicos.OCCHIO. OrdemServico copies a UGC order into its own
 * properties and resolves the city, inspector, vehicle category and make/model against local
 * lookup lists by Codigo. Its static methods call WSEnvioUGC and wrap each result. Reference lists
 * are fetched once into static fields and shared by every caller for the life of the process.
 * OrdemServicoListagem flattens an OrdemServico into a row for listings. PreLaudo is built either
 * from inspection data or from an OCCHIO contract; CarregarAnalise adds the evaluation results,
 * and Mapear converts the descriptive data back to the contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.OCCHIO;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Service order on the business side, filled either by hand through the parameterless
    /// constructor or from a Servicos.UGC.OrdemServico. The formatted number depends on the global
    /// Parametro settings at the moment it is read.
    /// </summary>
    public class OrdemServico
    {
        public int Numero { get; set; }
        public int NumeroMensal { get; set; }
        public DateTime Data { get; set; }
        public SituacaoOrdemServico Situacao { get; set; }
        public Usuario Inspetor { get; set; }
        public string Procedimentos { get; set; }
        public string DocumentosReferencia { get; set; }
        public string NumeroNF { get; set; }

        public string NomeCondutor { get; set; }
        public string NomeProprietario { get; set; }
        public string CPFProprietario { get; set; }
        public string CNPJProprietario { get; set; }
        public string CEPProprietario { get; set; }
        public string EnderecoProprietario { get; set; }
        public string NumeroEnderecoProprietario { get; set; }
        public string ComplementoEnderecoProprietario { get; set; }
        public string BairroProprietario { get; set; }
        public string TelefoneProprietario { get; set; }
        public string FaxProprietario { get; set; }
        public string CelularProprietario { get; set; }
        public string EmailProprietario { get; set; }
        public DateTime? DataNascimentoProprietario { get; set; }
        public Municipio CidadeProprietario { get; set; }

        public string Placa { get; set; }
        public string Chassi { get; set; }
        public MarcaModelo MarcaModelo { get; set; }
        public CategoriaVeiculo CategoriaVeiculo { get; set; }


        /// <summary>
        /// Per-process caches filled on first use by the matching Listar methods; nothing in this
        /// class clears them, so later changes on the service side are not seen until the program
        /// restarts.
        /// </summary>
        private static List<Servicos.UGC.Pessoa> _captadores = null;
        private static List<Servicos.UGC.Servico> _servicos = null;
        private static List<Servicos.UGC.PessoaEmpresaServico> _precos = null;
        private static List<Servicos.UGC.Banco> _bancos;
        private static List<Servicos.UGC.BandeiraCartao> _bandeiras;
        private static List<Servicos.UGC.Caixa> _caixas;
        private static List<Servicos.UGC.FormaPagamento> _formas;

        public string NumeroMensalFormatado 
        {
            get
            {
                // Six digits of year and month followed by NumeroMensal padded to five digits, so
                // 42 yields yyyyMM plus "00042". PadLeft never truncates, so values above 99999
                // produce a longer string.
                return string.Format("{0}{1}", Data.ToString("yyyyMM"), NumeroMensal.ToString().PadLeft(5, '0'));
            }
        }

        public string NumeroAnualFormatado
        {
            get
            {
                // Uses NumeroMensal, not Numero, padded to seven digits after the four-digit year:
                // 42 yields yyyy plus "0000042".
                return string.Format("{0}{1}", Data.ToString("yyyy"), NumeroMensal.ToString().PadLeft(7, '0'));
            }
        }

        public string NumeroFormatado
        {
            get 
            {
                // The annual sequence wins when both flags are on. Only when neither flag is set
                // does the plain Numero appear, e.g. "1234" rather than a date-prefixed form.
                string numero = Parametro.Instancia.UsarSequenciaAnualNumeroOS
                    ? NumeroAnualFormatado
                    : Parametro.Instancia.UsarSequenciaMensalNumeroOS
                        ? NumeroMensalFormatado
                        : Numero.ToString();

                string sufixo = string.IsNullOrEmpty(Parametro.Instancia.SufixoNumeroOS)
                    ? string.Empty
                    : Parametro.Instancia.SufixoNumeroOS;

                // The configured suffix is appended to whichever numbering was chosen, e.g. "1234"
                // plus suffix "-A" gives "1234-A".
                return string.Format("{0}{1}", numero, sufixo);
            }
        }

        public string DescricaoSituacao
        {
            get 
            {
                // Looks up the label for Situacao in the map returned by
                // Enums.SituacoesOrdemServico, which is rebuilt or fetched on every read.
                return Enums.Enums.SituacoesOrdemServico()[Situacao];
            }
        }

        public OrdemServico() { }

        /// <summary>
        /// Copies the contract's scalar fields and replaces each referenced entity with the
        /// matching local instance. Each lookup calls BuscarTodos, so building a list of orders
        /// repeats these lookups once per element.
        /// </summary>
        public OrdemServico(Servicos.UGC.OrdemServico e)
        {
            Numero = e.Numero;
            NumeroMensal = e.NumeroMensal;
            Data = e.Data;
            // The service enum is offset by one from the local enum: service value 0 becomes local
            // value 1.
            Situacao = (SituacaoOrdemServico)(e.Situacao + 1);

            NomeProprietario = e.NomeProprietario;
            CPFProprietario = e.CPFProprietario;
            CNPJProprietario = e.CNPJProprietario;
            CEPProprietario = e.CEPProprietario;
            EnderecoProprietario = e.EnderecoProprietario;
            NumeroEnderecoProprietario = e.NumeroEnderecoProprietario;
            ComplementoEnderecoProprietario = e.ComplementoEnderecoProprietario;
            BairroProprietario = e.BairroProprietario;
            TelefoneProprietario = e.TelefoneProprietario;
            FaxProprietario = e.FaxProprietario;
            CelularProprietario = e.CelularProprietario;
            EmailProprietario = e.EmailProprietario;
            DataNascimentoProprietario = e.DataNascimentoProprietario;

            if (e.CidadeProprietario != null)
            {
                // When no local municipality has that Codigo, FirstOrDefault leaves
                // CidadeProprietario null. The same holds for the inspector, category and
                // make/model below.
                CidadeProprietario = Municipio.BuscarTodos().FirstOrDefault(x => x.Codigo == e.CidadeProprietario.Codigo);
            }

            if (e.InspetorPortal != null)
            {
                Inspetor = Usuario.BuscarTodos().FirstOrDefault(x => x.Codigo == e.InspetorPortal.Codigo);               
            }

            if (e.CategoriaVeiculo != null)
            {
                CategoriaVeiculo = Negocio.CategoriaVeiculo.BuscarTodos().FirstOrDefault(x => x.Codigo == e.CategoriaVeiculo.Codigo);
            }

            if (e.MarcaModelo != null)
            {
                MarcaModelo = Negocio.MarcaModelo.BuscarTodos().FirstOrDefault(x => x.Codigo == e.MarcaModelo.Codigo);
            }

            // Placa and Chassi are only assigned when the contract carries them; otherwise they
            // keep their default of null.
            if (e.Placa != null)
                Placa = e.Placa;

            if (e.Chassi != null)
                Chassi = e.Chassi;

            Procedimentos = e.Procedimentos;

            DocumentosReferencia = e.DocumentosReferencia;

            // The contract's NotaFiscal feeds NumeroNF. NomeCondutor is not filled by this
            // constructor.
            NumeroNF = e.NotaFiscal;
        }

        #region Métodos Estáticos

        /// <summary>
        /// Plate and chassis value types are converted to string explicitly for the service call;
        /// every returned contract is wrapped through the mapping constructor.
        /// </summary>
        public static List<OrdemServico> ListarOrdemServicoVeiculo(NumeroPlaca placa, NumeroChassi chassi, bool concluidas)
        {
            var lista = WSEnvioUGC.ListarOrdemServicoVeiculo((string)placa, (string)chassi, concluidas);

            return lista.Select(x => new OrdemServico(x)).ToList();
        }

        /// <summary>
        /// Passes the date and the optional order number straight to the recent-orders service call
        /// and wraps each result.
        /// </summary>
        public static List<OrdemServico> ListarUltimasOS(DateTime data, int? numero)
        {
            var lista = WSEnvioUGC.ListarOrdemServicoRecente(data, numero);

            return lista.Select(x => new OrdemServico(x)).ToList();
        }

        public static OrdemServico GravarOrdemServicoVeiculo(NumeroPlaca placa, NumeroChassi chassi, Certificado certificado)
        {
            // Inverse of the Situacao offset in the constructor: local certificate value 1 is sent
            // as service value 0.
            Servicos.UGC.Certificado servicoCertificado = (Servicos.UGC.Certificado)(certificado-1);

            // The order is recorded against the portal user code of the running Programa instance.
            var os = WSEnvioUGC.GravarOrdemServicoVeiculo((string)placa, (string)chassi, 
                Programa.Instancia.CodigoUsuarioPortal, servicoCertificado);

            return new OrdemServico(os);
        }

        /// <summary>
        /// Assembles an express order contract from loose values and returns the service's raw
        /// result without wrapping it in OrdemServico.
        /// </summary>
        public static Servicos.UGC.OrdemServicoExpressa GravarOrdemServicoExpressa(NumeroPlaca placa, NumeroChassi chassi, int codigoServico,
            int codigoCaptador, decimal valor, decimal valorRetorno, int forma, int? caixa, int? bandeira, int? banco, DateTime dataVcto,
            string emitenteCheque, string numeroCheque)
        {
            var os = new Servicos.UGC.OrdemServicoExpressa();

            // Plate and chassis are sent only when non-empty; otherwise the contract fields stay
            // null.
            if (!string.IsNullOrEmpty((string)placa))
                os.Placa = new Servicos.UGC.NumeroPlaca{ Valor = (string)placa };

            if (!string.IsNullOrEmpty((string)chassi))
                os.Chassi = new Servicos.UGC.NumeroChassi { Valor = (string)chassi };

            // Captador, service and payment form are sent as stub objects carrying only Codigo;
            // the service resolves them.
            os.Captador = new Servicos.UGC.Pessoa { Codigo = codigoCaptador };
            os.Servico = new Servicos.UGC.Servico { Codigo = codigoServico };
            os.UsuarioCriador = new Servicos.UGC.UsuarioPortal { Codigo = Programa.Instancia.CodigoUsuarioPortal };
            os.Valor = valor;
            os.ValorRetorno = valorRetorno;
            os.FormaPagamento = new Servicos.UGC.FormaPagamento { Codigo = forma };
            // Cash register, card brand and bank are optional and only attached when a value is
            // given. Due date and cheque details are always sent, whatever the payment form.
            if (caixa.HasValue)
                os.Caixa = new Servicos.UGC.Caixa { Codigo = caixa.Value };
            if (bandeira.HasValue)
                os.Bandeira = new Servicos.UGC.BandeiraCartao { Codigo = bandeira.Value };
            if (banco.HasValue)
                os.Banco = new Servicos.UGC.Banco { Codigo = banco.Value };
            os.DataVencimento = dataVcto;
            os.EmitenteCheque = emitenteCheque;
            os.NumeroCheque = numeroCheque;

            var retorno = WSEnvioUGC.GravarOrdemServicoExpressa(os);

            return retorno;

        }

        /// <summary>
        /// Returns null when the service finds no order with that number, instead of wrapping a
        /// null contract.
        /// </summary>
        public static OrdemServico ObterOS(int numeroOS)
        {
            Servicos.UGC.OrdemServico os = WSEnvioUGC.ObterOS(numeroOS);

            if (os == null)
                return null;

            return new OrdemServico(os);
        }

        public static List<Servicos.UGC.Pessoa> ListarCaptador()
        {
            // Lazy cache: the first call hits the service, and later calls return the same list
            // instance, so a caller that modifies it changes it for everyone. If the service
            // returns null, the next call asks again.
            return _captadores ?? (_captadores = WSEnvioUGC.ListarCaptador());
        }

        public static List<Servicos.UGC.Servico> ListarServico()
        {
            return _servicos ?? (_servicos = WSEnvioUGC.ListarServico());            
        }

        public static List<Servicos.UGC.PessoaEmpresaServico> ListarCaptadorPreco()
        {
            return _precos ?? (_precos = WSEnvioUGC.ListarCaptadorPreco());
        }

        public static List<Servicos.UGC.Banco> ListarBanco()
        {
            return _bancos ?? (_bancos = WSEnvioUGC.ListarBanco());
        }

        public static List<Servicos.UGC.BandeiraCartao> ListarBandeira()
        {
            return _bandeiras ?? (_bandeiras = WSEnvioUGC.ListarBandeira());
        }

        public static List<Servicos.UGC.Caixa> ListarCaixa()
        {
            // Only cash registers that are open at the moment of the first load are cached.
            // Registers opened or closed later do not change the cached list.
            return _caixas ?? (_caixas = WSEnvioUGC.ListarCaixa().Where(x => x.Aberto).ToList());
        }

        public static List<Servicos.UGC.FormaPagamento> ListarFormaPagamento()
        {
            // Same lazy caching as the other reference lists.
            return _formas ??(_formas = WSEnvioUGC.ListarFormaPagamento());
        }

        #endregion

    }

    /// <summary>
    /// Flat snapshot of an OrdemServico for grid display. Values are copied once, so later changes
    /// to the order are not reflected.
    /// </summary>
    public class OrdemServicoListagem
    {
        public OrdemServicoListagem(OrdemServico os)
        {
            Numero = os.Numero;
            // Chooses only between annual and monthly formats and adds no suffix. This can differ
            // from NumeroFormatado: with both flags off, it still shows the monthly form instead
            // of the plain Numero.
            NumeroMensalFormatado = Parametro.Instancia.UsarSequenciaAnualNumeroOS ? os.NumeroAnualFormatado : os.NumeroMensalFormatado;
            Data = os.Data;
            NomeProprietario = os.NomeProprietario;
            CPFProprietario = os.CPFProprietario;
            CNPJProprietario = os.CNPJProprietario;
            DescricaoSituacao = os.DescricaoSituacao;
            Procedimentos = os.Procedimentos;
            DocumentosReferencia = os.DocumentosReferencia;
            DataNascimentoProprietario = os.DataNascimentoProprietario;
        }

        public int Numero { get; set; }
        public string NumeroMensalFormatado { get; set; }
        public DateTime Data { get; set; }

        public string NomeProprietario { get; set; }
        public string CPFProprietario { get; set; }
        public string CNPJProprietario { get; set; }
        public string DescricaoSituacao { get; set; }
        public string Procedimentos { get; set; }
        public string DocumentosReferencia { get; set; }
        public DateTime? DataNascimentoProprietario { get; set; }
    }

    /// <summary>
    /// Pre-report of a vehicle inspection: identification data, three photos and, once analysed,
    /// the evaluations for the rear, engine and chassis.
    /// </summary>
    public class PreLaudo
    {
        public int Codigo { get; set; }
        public NumeroPlaca Placa { get; set; }
        public int CodigoMarcaModelo { get; set; }
        public string MarcaModelo { get; set; }
        public int AnoFabricacao { get; set; }
        public int AnoModelo { get; set; }
        public int CodigoEspecie { get; set; }
        public string Especie { get; set; }
        public int CodigoTipoVeiculo { get; set; }
        public string TipoVeiculo { get; set; }
        public int CodigoCor { get; set; }
        public string Cor { get; set; }
        public int CodigoCombustivel { get; set; }
        public string Combustivel { get; set; }
        public int Passageiros { get; set; }
        public decimal CapacidadeCarga { get; set; }
        public int Potencia { get; set; }
        public int Cilindradas { get; set; }
        public string NumeroChassi { get; set; }
        public string NumeroMotor { get; set; }
        public byte[] FotoTraseira { get; set; }
        public byte[] FotoMotor { get; set; }
        public byte[] FotoChassi { get; set; }
        public string RENAVAM { get; set; }
        public DateTime DataHoraCriacao { get; set; }
        public string NomeUsuarioECV { get; set; }
        public bool Analisado { get; set; }
        public DateTime? DataHoraAnalise { get; set; }
        /// <summary>
        /// "Sim" once analysed, otherwise "Em Andamento".
        /// </summary>
        public string Situacao
        {
            get 
            {
                return Analisado ? "Sim" : "Em Andamento";
            }
        }

        public List<string> AvaliacoesTraseira { get; set; }
        public List<string> AvaliacoesChassi { get; set; }
        public List<string> AvaliacoesMotor { get; set; }
        public bool? Aprovado { get; set; }
        public bool? AprovadoTraseira { get; set; }
        public bool? AprovadoMotor { get; set; }
        public bool? AprovadoChassi { get; set; }
        public string ResultadoTraseira { get; set; }
        public string ResultadoMotor { get; set; }
        public string ResultadoChassi { get; set; }
        

        /// <summary>
        /// Builds a new, unanalysed pre-report from a vehicle inspection plus its mobile photos.
        /// Every missing reference becomes code 0 and name "N/I", and empty chassis or engine
        /// numbers become "N/I".
        /// </summary>
        public PreLaudo(InspecaoVeiculo inspecao, InspecaoMovelLaudo inspecaoMovel, int numero, string renavam)
        {
            // Placeholder image used when the engine or chassis photo is absent.
            var sem_sinal = Properties.Resources.sem_sinal;

            Codigo = numero;
            Placa = inspecao.Placa;
            CodigoMarcaModelo = inspecao.Marca == null ? 0 : inspecao.Marca.Codigo;
            MarcaModelo = inspecao.Marca == null ? "N/I" : inspecao.Marca.Nome;
            AnoFabricacao = inspecao.AnoFabricacao;
            AnoModelo = inspecao.AnoModelo;
            CodigoEspecie = inspecao.Especie == null ? 0 : inspecao.Especie.Codigo;
            Especie = inspecao.Especie == null ? "N/I" : inspecao.Especie.Nome;
            CodigoTipoVeiculo = inspecao.Tipo == null ? 0 : inspecao.Tipo.Codigo;
            TipoVeiculo = inspecao.Tipo == null ? "N/I" : inspecao.Tipo.Nome;
            CodigoCor = inspecao.Cor == null ? 0 : inspecao.Cor.Codigo;
            Cor = inspecao.Cor == null ? "N/I" : inspecao.Cor.Nome;
            CodigoCombustivel = inspecao.Combustivel == null ? 0 : inspecao.Combustivel.Codigo;
            Combustivel = inspecao.Combustivel == null ? "N/I" : inspecao.Combustivel.Nome;
            Passageiros = inspecao.CapacidadePassageiros;
            CapacidadeCarga = inspecao.CapacidadeCarga;
            Potencia = inspecao.Potencia;
            Cilindradas = inspecao.Cilindradas;
            NumeroChassi = string.IsNullOrEmpty(inspecao.Chassi) ? "N/I" : inspecao.Chassi;
            NumeroMotor = string.IsNullOrEmpty(inspecao.Motor) ? "N/I" : inspecao.Motor;
            // The rear photo is converted as is; only the engine and chassis photos fall back to
            // the placeholder.
            FotoTraseira = Uteis.Imagem.ImageToBytes(inspecaoMovel.FotoTraseira);
            FotoMotor = Uteis.Imagem.ImageToBytes(inspecaoMovel.FotoMotor ?? sem_sinal);
            FotoChassi = Uteis.Imagem.ImageToBytes(inspecaoMovel.FotoChassi ?? sem_sinal);
            // An empty RENAVAM is replaced by NumeroRENAVAM.Padrao11Digitos.
            RENAVAM = string.IsNullOrEmpty(renavam) ? NumeroRENAVAM.Padrao11Digitos : renavam;
            // Creation time is the local clock when the object is built, and the author is the
            // current portal user name.
            DataHoraCriacao = DateTime.Now;
            NomeUsuarioECV = Programa.Instancia.NomeUsuarioPortal;
            Analisado = false;
            AvaliacoesTraseira = new List<string>();
            AvaliacoesChassi = new List<string>();
            AvaliacoesMotor = new List<string>();
        }

        /// <summary>
        /// Same construction from an InspecaoLaudo, whose numeric fields are nullable and collapse
        /// to 0 when absent, e.g. a null CapacidadeCarga becomes 0.
        /// </summary>
        public PreLaudo(InspecaoLaudo inspecao, int numero)
        {
            var sem_sinal = Properties.Resources.sem_sinal;

            Codigo = numero;
            Placa = inspecao.Placa;
            CodigoMarcaModelo = inspecao.Marca == null ? 0 : inspecao.Marca.Codigo;
            MarcaModelo = inspecao.Marca == null ? "N/I" : inspecao.Marca.Nome;
            AnoFabricacao = inspecao.AnoFabricacao ?? 0;
            AnoModelo = inspecao.AnoModelo ?? 0;
            CodigoEspecie = inspecao.Especie == null ? 0 : inspecao.Especie.Codigo;
            Especie = inspecao.Especie == null ? "N/I" : inspecao.Especie.Nome;
            CodigoTipoVeiculo = inspecao.Tipo == null ? 0 : inspecao.Tipo.Codigo;
            TipoVeiculo = inspecao.Tipo == null ? "N/I" : inspecao.Tipo.Nome;
            CodigoCor = inspecao.Cor == null ? 0 : inspecao.Cor.Codigo;
            Cor = inspecao.Cor == null ? "N/I" : inspecao.Cor.Nome;
            CodigoCombustivel = inspecao.Combustivel == null ? 0 : inspecao.Combustivel.Codigo;
            Combustivel = inspecao.Combustivel == null ? "N/I" : inspecao.Combustivel.Nome;
            Passageiros = inspecao.CapacidadePassageiros ?? 0;
            CapacidadeCarga = inspecao.CapacidadeCarga ?? decimal.Zero;
            Potencia = inspecao.Potencia ?? 0;
            Cilindradas = inspecao.Cilindrada ?? 0;
            // The chassis wrapper is cast to string only for the emptiness test; otherwise its
            // Valor is read. RENAVAM below follows the same pattern.
            NumeroChassi = string.IsNullOrEmpty((string)inspecao.Chassi) ? "N/I" : inspecao.Chassi.Valor;
            NumeroMotor = string.IsNullOrEmpty(inspecao.Motor) ? "N/I" : inspecao.Motor;
            // Photos come from the inspection's nested InspecaoMovelLaudo, with the same
            // placeholder rule as the other constructor.
            FotoTraseira = Uteis.Imagem.ImageToBytes(inspecao.InspecaoMovelLaudo.FotoTraseira);
            FotoMotor = Uteis.Imagem.ImageToBytes(inspecao.InspecaoMovelLaudo.FotoMotor ?? sem_sinal);
            FotoChassi = Uteis.Imagem.ImageToBytes(inspecao.InspecaoMovelLaudo.FotoChassi ?? sem_sinal);
            RENAVAM = string.IsNullOrEmpty((string)inspecao.Renavam) ? NumeroRENAVAM.Padrao11Digitos : inspecao.Renavam.Valor;
            DataHoraCriacao = DateTime.Now;
            NomeUsuarioECV = Programa.Instancia.NomeUsuarioPortal;
            Analisado = false;
            AvaliacoesTraseira = new List<string>();
            AvaliacoesChassi = new List<string>();
            AvaliacoesMotor = new List<string>();
        }

        /// <summary>
        /// Rebuilds a pre-report from the OCCHIO contract. The evaluation lists are created empty
        /// first, so they are non-null even when no analysis exists, and then CarregarAnalise fills
        /// them.
        /// </summary>
        public PreLaudo(Servicos.OCCHIO.PreLaudo e)
        {
            Codigo = e.Codigo;
            Placa = (NumeroPlaca)e.Placa.Valor;
            CodigoMarcaModelo = e.CodigoMarcaModelo;
            MarcaModelo = e.MarcaModelo;
            AnoFabricacao = e.AnoFabricacao;
            AnoModelo = e.AnoModelo;
            CodigoEspecie = e.CodigoEspecie;
            Especie = e.Especie;
            CodigoTipoVeiculo = e.CodigoTipoVeiculo;
            TipoVeiculo = e.TipoVeiculo;
            CodigoCor = e.CodigoCor;
            Cor = e.Cor;
            CodigoCombustivel = e.CodigoCombustivel;
            Combustivel = e.Combustivel;
            Passageiros = e.Passageiros;
            CapacidadeCarga = e.CapacidadeCarga;
            Potencia = e.Potencia;
            Cilindradas = e.Cilindradas;
            NumeroChassi = e.NumeroChassi;
            NumeroMotor = e.NumeroMotor;
            FotoTraseira = e.FotoTraseira;
            FotoMotor = e.FotoMotor;
            FotoChassi = e.FotoChassi;
            RENAVAM = e.RENAVAM;
            DataHoraCriacao = e.DataHoraCriacao;
            NomeUsuarioECV = e.NomeUsuarioECV;
            AvaliacoesTraseira = new List<string>();
            AvaliacoesChassi = new List<string>();
            AvaliacoesMotor = new List<string>();

            CarregarAnalise(e);
        }

        /// <summary>
        /// Always copies Analisado and DataHoraAnalise. The evaluations and the Aprovado and
        /// Resultado values are only recomputed when DataHoraAnalise has a value; otherwise they
        /// keep whatever they held before. Example: two Motor evaluations and no others give
        /// AprovadoMotor false ("Com Restrições"), the rear and chassis "Aprovado", and Aprovado
        /// false.
        /// </summary>
        public void CarregarAnalise(Servicos.OCCHIO.PreLaudo e)
        {
            Analisado = e.Analisado;
            DataHoraAnalise = e.DataHoraAnalise;

            if (e.DataHoraAnalise.HasValue)
            {
                AvaliacoesTraseira = Avaliacoes(e.Avaliacoes, Objeto.Traseira);
                AvaliacoesMotor = Avaliacoes(e.Avaliacoes, Objeto.Motor);
                AvaliacoesChassi = Avaliacoes(e.Avaliacoes, Objeto.Chassi);
                // A part counts as approved exactly when it has no evaluations.
                AprovadoTraseira = AvaliacoesTraseira.Count == 0;
                AprovadoMotor = AvaliacoesMotor.Count == 0;
                AprovadoChassi = AvaliacoesChassi.Count == 0;
                ResultadoTraseira = AprovadoTraseira.Value ? "Aprovado" : "Com Restrições";
                ResultadoMotor = AprovadoMotor.Value ? "Aprovado" : "Com Restrições";
                ResultadoChassi = AprovadoChassi.Value ? "Aprovado" : "Com Restrições";
                // The overall verdict looks at every evaluation in the array, including any whose
                // Objeto is not one of the three parts. It is true only when the array is null or
                // empty.
                Aprovado = e.Avaliacoes == null || !e.Avaliacoes.Any();
            }
        }


        /// <summary>
        /// Filters the evaluations for one part, sorts them by description and returns only the
        /// descriptions, keeping duplicates. A null array yields an empty list.
        /// </summary>
        private List<string> Avaliacoes(PreLaudoAvaliacao[] avaliacoes, Objeto objeto)
        {
            if (avaliacoes == null)
                return new List<string>();

            return avaliacoes.Where(x => x.Objeto == objeto).OrderBy(x => x.Avaliacao.Descricao).Select(x => x.Avaliacao.Descricao).ToList();
        }

        /// <summary>
        /// Copies the descriptive fields and photos into a new OCCHIO contract. Analisado,
        /// DataHoraAnalise and the evaluations are not set and keep the contract's defaults.
        /// </summary>
        public Servicos.OCCHIO.PreLaudo Mapear()
        {
            Servicos.OCCHIO.PreLaudo e = new Servicos.OCCHIO.PreLaudo();

            e.Codigo = Codigo;
            e.Placa = new Servicos.OCCHIO.NumeroPlaca { Valor = (string)Placa };
            e.CodigoMarcaModelo = CodigoMarcaModelo;
            e.MarcaModelo = MarcaModelo;
            e.AnoFabricacao = AnoFabricacao;
            e.AnoModelo = AnoModelo;
            e.CodigoEspecie = CodigoEspecie;
            e.Especie = Especie;
            e.CodigoTipoVeiculo = CodigoTipoVeiculo;
            e.TipoVeiculo = TipoVeiculo;
            e.CodigoCor = CodigoCor;
            e.Cor = Cor;
            e.CodigoCombustivel = CodigoCombustivel;
            e.Combustivel = Combustivel;
            e.Passageiros = Passageiros;
            e.CapacidadeCarga = CapacidadeCarga;
            e.Potencia = Potencia;
            e.Cilindradas = Cilindradas;
            e.NumeroChassi = NumeroChassi;
            e.NumeroMotor = NumeroMotor;
            e.FotoTraseira = FotoTraseira;
            e.FotoMotor = FotoMotor;
            e.FotoChassi = FotoChassi;
            e.RENAVAM = RENAVAM;
            e.DataHoraCriacao = DataHoraCriacao;
            e.NomeUsuarioECV = NomeUsuarioECV;

            return e;
        }
    }
}
