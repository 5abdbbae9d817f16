/*
 * Holds the vehicle data of an inspection and moves it between a persistence row, two web-service
 * models (UGC and ZALDENEX), a flat express model and registry lookup results. Constructors and
 * copy methods write the backing fields directly. The public PBT, Tara and CapacidadeCarga setters
 * keep the three weights consistent through CalculaCapacidadeCarga and CalculaTara, and two flags
 * decide when those recalculations run. Catalog references are resolved by code through each
 * type's BuscarTodos list, giving null when nothing matches. Enum values are stored raw in the
 * database and express model but shifted by one against the service enums.
 */
using System;
using System.Data.Linq;
using System.Linq;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Uteis.exception;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Mutable vehicle record for one inspection; its weight properties and year property have side
    /// effects, while its constructors and copy methods fill state without them.
    /// </summary>
    public class InspecaoVeiculo
    {
        /// <summary>
        /// Backing field for PBT; constructors and copy methods assign it directly so that loading
        /// a vehicle never triggers CalculaCapacidadeCarga with half-filled data.
        /// </summary>
        private decimal _pbt;
        /// <summary>
        /// Propriedade para acesso ao PBT do veículo. Ao alterar o valor do PBT, os demais dados do veículo serão atualizados automaticamente.
        /// </summary>
        public decimal PBT
        {
            get { return _pbt; }
            set
            {
                _pbt = value;
                // Passes false, so there is no Tara-greater-than-PBT exception here and
                // recalculation happens only when CalcularAutomaticamenteCarga is set; e.g. Tara
                // 1200 and a new PBT of 3500 give a capacity of 2300.
                CalculaCapacidadeCarga(false);
            }
        }
        private decimal _tara;
        /// <summary>
        /// Propriedade para acesso à Tara do veículo. Ao alterar o valor da Tara, os demais dados do veículo serão atualizados automaticamente.
        /// </summary>
        public decimal Tara
        {
            get { return _tara; }
            set
            {
                _tara = value;
                // Same rule as the PBT setter; with automatic load on, PBT 3500 and a new Tara of
                // 4000 give 3500 - 4000 = -500, which is clamped to a capacity of 0 rather than
                // rejected.
                CalculaCapacidadeCarga(false);
            }
        }
        private decimal _capacidadeCarga;
        /// <summary>
        /// Propriedade para acesso a Capacidade de Carga do veículo. Ao alterar o valor da capacidade de carga, os demais dados do veículo serão atualizados automaticamente.
        /// </summary>
        public decimal CapacidadeCarga
        {
            get { return _capacidadeCarga; }
            set
            {
                _capacidadeCarga = value;
                // CalculaTara changes nothing unless CalcularAutomaticamenteTara is set, and it
                // writes _tara directly, so it never re-enters CalculaCapacidadeCarga and the two
                // setters cannot loop into each other.
                CalculaTara();
            }
        }

        private int _anoFabricacao;
        public int AnoFabricacao
        {
            get { return _anoFabricacao; }
            set 
            {
                _anoFabricacao = value;
                
                // The callbacks run after the field is updated, so they read the new year; each is
                // checked separately because either may be left unassigned.
                if (MetodoAnoFabricacao != null)
                {
                    /// chama método setado pela tela
                    MetodoAnoFabricacao();
                }

                if (MetodoAnoFabricacaoInterface != null)
                {
                    /// chama método setado pela tela
                    MetodoAnoFabricacaoInterface();
                }
            }
        }
        /// <summary>
        /// NumeroPlaca converts to and from string, which the casts and String.IsNullOrEmpty checks
        /// in this class rely on.
        /// </summary>
        public NumeroPlaca Placa { get; set; }
        public string Chassi { get; set; }
        public MarcaModelo Marca { get; set; }
        public TipoVeiculo Tipo { get; set; }
        public Especie Especie { get; set; }
        public Cor Cor { get; set; }
        public Combustivel Combustivel { get; set; }
        public Carrocaria Carrocaria { get; set; }
        public int Potencia { get; set; }
        public int Cilindradas { get; set; }
        public decimal CMT { get; set; }
        /// <summary>
        /// Capacidade de passageiros. São considerados passageiros os motociclistas (dos ciclos moto e ciclomotor) e os ocupantes do ônibus (lembrando que nem todos os ocupantes de ônibus são passageiros).
        /// </summary>
        public int CapacidadePassageiros { get; set; }
        public int AnoModelo { get; set; }
        /// <summary>
        /// Reads false whenever Classificacao is null; assigning false is ignored, so clearing the
        /// choice requires setting Classificacao to null.
        /// </summary>
        public bool Passeio
        {
            get { return Classificacao == ClassificacaoVeiculo.Passeio; }
            set { if (value) Classificacao = ClassificacaoVeiculo.Passeio; }
        }
        /// <summary>
        /// Mirrors Passeio for the commercial value; setting both to true leaves whichever was
        /// assigned last.
        /// </summary>
        public bool Comercial
        {
            get { return Classificacao == ClassificacaoVeiculo.Comercial; }
            set { if (value) Classificacao = ClassificacaoVeiculo.Comercial; }
        }
        public UF UF { get; set; }
        /// <summary>
        /// Nullable so that an unclassified vehicle persists as a null code; converters skip it
        /// when null.
        /// </summary>
        public ClassificacaoVeiculo? Classificacao { get; set; }
        public string NumeroNF { get; set; }
        /// <summary>
        /// When true, PBT and Tara edits recompute CapacidadeCarga.
        /// </summary>
        public bool CalcularAutomaticamenteCarga { get; set; }
        /// <summary>
        /// When true, CapacidadeCarga edits recompute Tara; the constructors turn it on only for
        /// TipoDadosVeiculo.Anteriores.
        /// </summary>
        public bool CalcularAutomaticamenteTara { get; set; }
        /// <summary>
        /// Stored raw in persistence and the express model, but shifted by one against the UGC and
        /// ZALDENEX enums.
        /// </summary>
        public TipoDadosVeiculo TipoDado { get; set; }
        public CategoriaVeiculo Categoria { get; set; }
        public int NumeroEixos { get; set; }
        public string CarroceriaOnibus { get; set; }
        public string Motor { get; set; }
        public int? Quilometragem { get; set; }
        public Municipio Municipio { get; set; }
        public string MotivoDivergenciaBIN { get; set; }
        /// <summary>
        /// Public callback invoked after every AnoFabricacao assignment through the property; it is
        /// not invoked when constructors or copy methods write _anoFabricacao.
        /// </summary>
        public Action MetodoAnoFabricacao;
        /// <summary>
        /// Second callback slot, invoked right after MetodoAnoFabricacao, so two listeners can
        /// react to a year change independently.
        /// </summary>
        public Action MetodoAnoFabricacaoInterface;

        /// <summary>
        /// Starts with both automatic recalculations off, so the weight setters only store values
        /// until a caller enables a flag.
        /// </summary>
        public InspecaoVeiculo()
        {
            CalcularAutomaticamenteCarga = false;
            CalcularAutomaticamenteTara = false;
        }

        /// <summary>
        /// Rebuilds the domain object from a stored row; enum codes are cast with no offset because
        /// Persiste writes them the same way.
        /// </summary>
        public InspecaoVeiculo(Persistencia.InspecaoVeiculo i)
        {
            CalcularAutomaticamenteCarga = false;
            Placa = i.Placa;
            Chassi = i.Chassi;
            // When the row has no brand code the lookup is skipped and Marca stays null; the same
            // pattern applies to Carrocaria, Municipio and the other optional codes.
            if (i.CodMarcaModelo != null)
                Marca = MarcaModelo.BuscarTodos().FirstOrDefault(m => m.Codigo == i.CodMarcaModelo);
            Tipo = TipoVeiculo.BuscarTodos().FirstOrDefault(t => t.Codigo == i.CodTipoVeiculo);
            Especie = Negocio.Especie.BuscarTodos().FirstOrDefault(e => e.Codigo == i.CodEspecie);
            Cor = Negocio.Cor.BuscarTodos().FirstOrDefault(c => c.Codigo == i.CodCor);
            Combustivel = Negocio.Combustivel.BuscarTodos().FirstOrDefault(c => c.Codigo == i.CodCombustivel);
            if (i.CodCarrocaria != null)
                Carrocaria = Negocio.Carrocaria.BuscarTodos().FirstOrDefault(c => c.Codigo == i.CodCarrocaria);
            Potencia = i.Potencia;
            Cilindradas = i.Cilindradas;
            CMT = i.CMT;
            // The weights go to backing fields so the stored triple is restored exactly as saved,
            // without any clamping or derivation.
            _pbt = i.PBT;
            _tara = i.Tara;
            _capacidadeCarga = i.CapacidadeCarga;
            if (i.CapacidadePassageiros != null)
                CapacidadePassageiros = (int)i.CapacidadePassageiros;
            // Written to the field so loading does not fire the year callbacks.
            _anoFabricacao = i.AnoFabricacao;
            AnoModelo = i.AnoModelo;
            UF = Negocio.UF.BuscarTodos().FirstOrDefault(u => u.Sigla == i.SiglaUF);
            if (i.CodClassificacaoVeiculo != null)
                Classificacao = (ClassificacaoVeiculo)i.CodClassificacaoVeiculo;
            NumeroNF = i.NumeroNF;
            TipoDado = (TipoDadosVeiculo)i.CodTipoDadosVeiculo;
            // Only this data type enables automatic Tara; any other keeps both flags off, so the
            // loaded weights stay fixed until a caller changes the flags.
            if (TipoDado == TipoDadosVeiculo.Anteriores)
            {
                CalcularAutomaticamenteCarga = false;
                CalcularAutomaticamenteTara = true;
            }
            if (i.CategoriaVeiculo != null)
                Categoria = Negocio.CategoriaVeiculo.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CodCategoriaVeiculo);
            if (i.NumeroEixos != null)
                NumeroEixos = (int)i.NumeroEixos;
            CarroceriaOnibus = i.CarroceriaOnibus;
            Motor = i.Motor;
            Quilometragem = i.Quilometragem;
            // The municipality is fetched individually by code instead of through a BuscarTodos
            // list.
            if (i.CodMunicipio != null)
                Municipio = Negocio.Municipio.Obter((int)i.CodMunicipio);
            MotivoDivergenciaBIN = i.MotivoDivergenciaBIN;
        }

        /// <summary>
        /// Builds the domain object from the UGC service model; it writes default instances back
        /// into the caller's object for missing nested references.
        /// </summary>
        internal InspecaoVeiculo(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculo i)
        {
            CalcularAutomaticamenteCarga = false;
            if (i.Placa != null)
                Placa = i.Placa.Valor;
            Chassi = i.Chassi.Valor;
            // Replacing a null reference with an empty instance lets the lookup run without a null
            // check; the match then uses that instance's default Codigo, and the caller sees the
            // added object afterwards.
            if (i.Marca == null)
                i.Marca = new VistoriaPro.PELSATRA.Servicos.UGC.MarcaModelo();
            Marca = MarcaModelo.BuscarTodos().FirstOrDefault(m => m.Codigo == i.Marca.Codigo);
            if (i.Tipo == null)
                i.Tipo = new VistoriaPro.PELSATRA.Servicos.UGC.TipoVeiculo();
            Tipo = TipoVeiculo.BuscarTodos().FirstOrDefault(t => t.Codigo == i.Tipo.Codigo);
            if (i.Especie == null)
                i.Especie = new VistoriaPro.PELSATRA.Servicos.UGC.Especie();
            Especie = Negocio.Especie.BuscarTodos().FirstOrDefault(e => e.Codigo == i.Especie.Codigo);
            if (i.Cor == null)
                i.Cor = new VistoriaPro.PELSATRA.Servicos.UGC.Cor();
            Cor = Negocio.Cor.BuscarTodos().FirstOrDefault(c => c.Codigo == i.Cor.Codigo);
            if (i.Combustivel == null)
                i.Combustivel = new VistoriaPro.PELSATRA.Servicos.UGC.Combustivel();
            Combustivel = Negocio.Combustivel.BuscarTodos().FirstOrDefault(c => c.Codigo == i.Combustivel.Codigo);
            if (i.Carrocaria == null)
                i.Carrocaria = new VistoriaPro.PELSATRA.Servicos.UGC.Carrocaria();
            Carrocaria = Negocio.Carrocaria.BuscarTodos().FirstOrDefault(c => c.Codigo == i.Carrocaria.Codigo);
            if (i.CategoriaVeiculo == null)
                i.CategoriaVeiculo = new VistoriaPro.PELSATRA.Servicos.UGC.CategoriaVeiculo();
            Categoria = Negocio.CategoriaVeiculo.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CategoriaVeiculo.Codigo);

            Potencia = i.Potencia;
            Cilindradas = i.Cilindradas;
            CMT = i.CMT;
            _pbt = i.PBT;
            _tara = i.Tara;
            _capacidadeCarga = i.CapacidadeCarga;
            CapacidadePassageiros = i.CapacidadePassageiros;
            _anoFabricacao = i.AnoFabricacao;
            AnoModelo = i.AnoModelo;
            if (i.UF != null)
                UF = Negocio.UF.BuscarTodos().FirstOrDefault(u => u.Sigla == i.UF.Sigla);
            if (i.Classificacao != null)
                Classificacao = (ClassificacaoVeiculo)(i.Classificacao.Value + 1);
            NumeroNF = i.NumeroNF;
            // TipoDado is not nullable on the service side, so it is always shifted, unlike
            // Classificacao.
            TipoDado = (TipoDadosVeiculo)(i.TipoDado + 1);
            if (TipoDado == TipoDadosVeiculo.Anteriores)
            {
                CalcularAutomaticamenteCarga = false;
                CalcularAutomaticamenteTara = true;
            }
            if (i.Eixos != null)
                NumeroEixos = (int)i.Eixos;
            CarroceriaOnibus = i.CarroceriaOnibus;
            Motor = i.Motor;
            Quilometragem = i.Quilometragem;
            MotivoDivergenciaBIN = i.MotivoDivergenciaBIN;
            if (i.Cidade != null)
                Municipio = Negocio.Municipio.Obter(i.Cidade.Codigo);
        }

        /// <summary>
        /// Same mapping as the UGC constructor, but its default objects mix types: Cor and
        /// Combustivel use ZALDENEX classes, while the other nested references use UGC classes.
        /// </summary>
        internal InspecaoVeiculo(VistoriaPro.PELSATRA.Servicos.ZALDENEX.InspecaoVeiculo i)
        {
            CalcularAutomaticamenteCarga = false;
            if (i.Placa != null)
                Placa = i.Placa.Valor;
            Chassi = i.Chassi.Valor;
            if (i.Marca == null)
                i.Marca = new VistoriaPro.PELSATRA.Servicos.UGC.MarcaModelo();
            Marca = MarcaModelo.BuscarTodos().FirstOrDefault(m => m.Codigo == i.Marca.Codigo);
            if (i.Tipo == null)
                i.Tipo = new VistoriaPro.PELSATRA.Servicos.UGC.TipoVeiculo();
            Tipo = TipoVeiculo.BuscarTodos().FirstOrDefault(t => t.Codigo == i.Tipo.Codigo);
            if (i.Especie == null)
                i.Especie = new VistoriaPro.PELSATRA.Servicos.UGC.Especie();
            Especie = Negocio.Especie.BuscarTodos().FirstOrDefault(e => e.Codigo == i.Especie.Codigo);
            if (i.Cor == null)
                i.Cor = new VistoriaPro.PELSATRA.Servicos.ZALDENEX.Cor();
            Cor = Negocio.Cor.BuscarTodos().FirstOrDefault(c => c.Codigo == i.Cor.Codigo);
            if (i.Combustivel == null)
                i.Combustivel = new VistoriaPro.PELSATRA.Servicos.ZALDENEX.Combustivel();
            Combustivel = Negocio.Combustivel.BuscarTodos().FirstOrDefault(c => c.Codigo == i.Combustivel.Codigo);
            if (i.Carrocaria == null)
                i.Carrocaria = new VistoriaPro.PELSATRA.Servicos.UGC.Carrocaria();
            Carrocaria = Negocio.Carrocaria.BuscarTodos().FirstOrDefault(c => c.Codigo == i.Carrocaria.Codigo);
            if (i.CategoriaVeiculo == null)
                i.CategoriaVeiculo = new VistoriaPro.PELSATRA.Servicos.UGC.CategoriaVeiculo();
            Categoria = Negocio.CategoriaVeiculo.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CategoriaVeiculo.Codigo);

            Potencia = i.Potencia;
            Cilindradas = i.Cilindradas;
            CMT = i.CMT;
            _pbt = i.PBT;
            _tara = i.Tara;
            _capacidadeCarga = i.CapacidadeCarga;
            CapacidadePassageiros = i.CapacidadePassageiros;
            _anoFabricacao = i.AnoFabricacao;
            AnoModelo = i.AnoModelo;
            if (i.UF != null)
                UF = Negocio.UF.BuscarTodos().FirstOrDefault(u => u.Sigla == i.UF.Sigla);
            if (i.Classificacao != null)
                Classificacao = (ClassificacaoVeiculo)(i.Classificacao.Value + 1);
            NumeroNF = i.NumeroNF;
            TipoDado = (TipoDadosVeiculo)(i.TipoDado + 1);
            if (TipoDado == TipoDadosVeiculo.Anteriores)
            {
                CalcularAutomaticamenteCarga = false;
                CalcularAutomaticamenteTara = true;
            }
            if (i.Eixos != null)
                NumeroEixos = (int)i.Eixos;
            CarroceriaOnibus = i.CarroceriaOnibus;
            Motor = i.Motor;
            Quilometragem = i.Quilometragem;
            MotivoDivergenciaBIN = i.MotivoDivergenciaBIN;
            if (i.Cidade != null)
                Municipio = Negocio.Municipio.Obter(i.Cidade.Codigo);
        }

        /// <summary>
        /// Derives CapacidadeCarga as PBT minus Tara; forcar both overrides the
        /// CalcularAutomaticamenteCarga flag and turns an impossible weight pair into an exception
        /// instead of a silent zero.
        /// </summary>
        public void CalculaCapacidadeCarga(bool forcar)
        {
            // Validation happens only when forced, e.g. Tara 4000 against PBT 3500 throws a
            // NegocioException; the property setters pass false and never reach it.
            if (forcar && Tara > _pbt)
            {
                throw new NegocioException("Tara maior que o PBT!");
            }
            if (CalcularAutomaticamenteCarga || forcar)
            {
                decimal capacidadeCarga = _pbt - Tara;
                // A negative result becomes 0, so capacity never goes below zero through this
                // path.
                if (capacidadeCarga < 0)
                    capacidadeCarga = 0;
                _capacidadeCarga = capacidadeCarga;
            }
        }

        /// <summary>
        /// Inverse of CalculaCapacidadeCarga: Tara = PBT - CapacidadeCarga, clamped at 0, e.g. PBT
        /// 3500 and capacity 2300 give 1200; it never throws and does nothing when the flag is off.
        /// </summary>
        public void CalculaTara()
        {
            if (CalcularAutomaticamenteTara)
            {
                decimal tara = _pbt - _capacidadeCarga;
                if (tara < 0)
                    tara = 0;
                _tara = tara;
            }
        }

        /// <summary>
        /// Builds a vehicle from a registry lookup result, starting as original data with both
        /// automatic recalculations off.
        /// </summary>
        internal InspecaoVeiculo(VistoriaPro.PELSATRA.Servicos.UGC.ConsultaVeiculo e)
        {
            _pbt = e.PBT;
            _capacidadeCarga = e.CapacidadeCarga;
            // Tara is derived here instead of read from the result and is not clamped: PBT 3500
            // with capacity 2300 gives 1200, but capacity 4000 would give -500.
            _tara = _pbt - _capacidadeCarga;
            _anoFabricacao = e.AnoFabricacao;

            if (e.Placa != null)
            {
                Placa = e.Placa.Valor;
            }

            if (e.Chassi != null)
            {
                Chassi = e.Chassi;
            }

            if (e.MarcaModelo != null)
            { 
                Marca = Negocio.MarcaModelo.BuscarTodos().FirstOrDefault(x => x.Codigo == e.MarcaModelo.Codigo);
                // A brand code unknown to the local catalog but carrying a non-blank name is
                // registered through MarcaModelo.Gravar, and Marca takes the returned entry; a
                // blank name leaves Marca null.
                if(Marca == null && !string.IsNullOrWhiteSpace(e.MarcaModelo.Nome))
                {
                    Marca = MarcaModelo.Gravar(e.MarcaModelo);
                }
            }

            if (e.Tipo != null)
            {
                Tipo = Negocio.TipoVeiculo.BuscarTodos().FirstOrDefault(x=> x.Codigo == e.Tipo.Codigo);
            }

            if (e.Especie != null)
            {
                Especie = Negocio.Especie.BuscarTodos().FirstOrDefault(x=> x.Codigo == e.Especie.Codigo);
            }

            if (e.Cor != null)
            {
                Cor = Negocio.Cor.BuscarTodos().FirstOrDefault(x => x.Codigo == e.Cor.Codigo);
            }

            if (e.Combustivel != null)
            {
                Combustivel = Negocio.Combustivel.BuscarTodos().FirstOrDefault(x => x.Codigo == e.Combustivel.Codigo);
            }

            if (e.Carrocaria != null)
            {
                Carrocaria = Negocio.Carrocaria.BuscarTodos().FirstOrDefault(x => x.Codigo == e.Carrocaria.Codigo);
            }

            if (e.Categoria != null)
            {
                Categoria = Negocio.CategoriaVeiculo.BuscarTodos().FirstOrDefault(x => x.Codigo == e.Categoria.Codigo);
            }

            Potencia = e.Potencia;
            Cilindradas = e.Cilindrada;
            CMT = e.CMT;
            CapacidadePassageiros = e.CapacidadePassageiros;
            AnoModelo = e.AnoModelo;
            if (e.UF != null)
                UF = Negocio.UF.BuscarTodos().FirstOrDefault(u => u.Sigla == e.UF.Sigla);
            // Only the load flag is set explicitly; CalcularAutomaticamenteTara keeps its default
            // of false.
            CalcularAutomaticamenteCarga = false;
            TipoDado = Negocio.Enums.TipoDadosVeiculo.Originais;
            // A missing axle count becomes 0 instead of staying unknown.
            NumeroEixos = e.QuantidadeEixos ?? 0;
            if (e.Cidade != null)
            {
                Municipio = Negocio.Municipio.Obter(e.Cidade.Codigo);
            }
        }

        /// <summary>
        /// Maps this object to a new persistence row and attaches it to the given EntitySet; with
        /// LINQ to SQL the row is written only when the owning DataContext submits its changes.
        /// </summary>
        public void Persiste(EntitySet<Persistencia.InspecaoVeiculo> e)
        {
            Persistencia.InspecaoVeiculo i = new Persistencia.InspecaoVeiculo();
            i.Placa = (string)Placa;
            i.Chassi = Chassi;
            // Missing references in these four columns are stored as code 0, while Marca,
            // Carrocaria, UF, Categoria and Municipio leave their columns unset when null.
            i.CodTipoVeiculo = Tipo != null ? Tipo.Codigo : 0;
            i.CodEspecie = Especie != null ? Especie.Codigo : 0;
            i.CodCor = Cor != null ? Cor.Codigo : 0;
            i.CodCombustivel = Combustivel != null ? Combustivel.Codigo : 0;
            i.Potencia = Potencia;
            i.Cilindradas = Cilindradas;
            i.CMT = CMT;
            i.PBT = _pbt;
            i.Tara = _tara;
            i.CapacidadeCarga = _capacidadeCarga;
            i.CapacidadePassageiros = CapacidadePassageiros;
            i.AnoFabricacao = _anoFabricacao;
            i.AnoModelo = AnoModelo;
            // Set to null before the check so a missing classification is stored as null; the enum
            // is stored without offset, matching the persistence constructor.
            i.CodClassificacaoVeiculo = null;
            if (Classificacao != null)
                i.CodClassificacaoVeiculo = (int)Classificacao;
            i.NumeroNF = NumeroNF;
            i.CodTipoDadosVeiculo = (int)TipoDado;
            if (Marca != null)
                i.CodMarcaModelo = Marca.Codigo;
            if (Carrocaria != null)
                i.CodCarrocaria = Carrocaria.Codigo;

            if (UF != null)
                i.SiglaUF = UF.Sigla;
            if (Categoria != null)
                i.CodCategoriaVeiculo = Categoria.Codigo;
            i.NumeroEixos = NumeroEixos;
            i.CarroceriaOnibus = CarroceriaOnibus;
            i.Motor = Motor;
            i.Quilometragem = Quilometragem;
            i.MotivoDivergenciaBIN = MotivoDivergenciaBIN;
            if (Municipio != null)
                i.CodMunicipio = Municipio.Codigo;
            // Each call adds a new row, so calling it twice on the same object adds two rows.
            e.Add(i);
        }

        /// <summary>
        /// Maps to the UGC service model: empty plate or chassi strings are omitted, and nested
        /// references are converted only when present.
        /// </summary>
        public VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculo ConverteUGC()
        {
            VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculo i = new VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculo();
            i.PBT = _pbt;
            i.Tara = _tara;
            i.AnoFabricacao = _anoFabricacao;
            if (!String.IsNullOrEmpty(Placa))
                i.Placa = new VistoriaPro.PELSATRA.Servicos.UGC.NumeroPlaca() { Valor = Placa };
            if (!String.IsNullOrEmpty(Chassi))
                i.Chassi = new VistoriaPro.PELSATRA.Servicos.UGC.NumeroChassi() { Valor = Chassi };
            if (Marca != null)
                i.Marca = Marca.ConverteUGC();
            if (Tipo != null)
                i.Tipo = Tipo.ConverteUGC();
            if (Especie != null)
                i.Especie = Especie.ConverteUGC();
            if (Cor != null)
                i.Cor = Cor.ConverteUGC();
            if (Combustivel != null)
                i.Combustivel = Combustivel.ConverteUGC();
            if (Carrocaria != null)
                i.Carrocaria = Carrocaria.ConverteUGC();
            i.Potencia = Potencia;
            i.Cilindradas = Cilindradas;
            i.CMT = CMT;
            i.CapacidadeCarga = _capacidadeCarga;
            i.CapacidadePassageiros = CapacidadePassageiros;
            i.AnoModelo = AnoModelo;
            if (UF != null)
                i.UF = UF.MapearUGC();
            if (Classificacao != null)
                i.Classificacao = (VistoriaPro.PELSATRA.Servicos.UGC.ClassificacaoVeiculo)((int)Classificacao - 1);
            i.NumeroNF = NumeroNF;
            // Always shifted, so TipoDado must hold a value at least 1 for the result to be a
            // non-negative service value.
            i.TipoDado = (VistoriaPro.PELSATRA.Servicos.UGC.TipoDadosVeiculo)((int)TipoDado - 1);
            i.Eixos = NumeroEixos;
            if (Categoria != null)
                i.CategoriaVeiculo = Categoria.ConverteUGC();
            i.CarroceriaOnibus = CarroceriaOnibus;
            i.Motor = Motor;
            i.Quilometragem = Quilometragem;
            i.MotivoDivergenciaBIN = MotivoDivergenciaBIN;
            if (Municipio != null)
                i.Cidade = new VistoriaPro.PELSATRA.Servicos.UGC.Cidade() { Codigo = Municipio.Codigo };
            return i;
        }

        /// <summary>
        /// Same mapping as ConverteUGC into the ZALDENEX model; only Cor, Combustivel and UF use
        /// ZALDENEX converters, and every other nested object stays a UGC type.
        /// </summary>
        public VistoriaPro.PELSATRA.Servicos.ZALDENEX.InspecaoVeiculo ConverteZALDENEX()
        {
            VistoriaPro.PELSATRA.Servicos.ZALDENEX.InspecaoVeiculo i = new VistoriaPro.PELSATRA.Servicos.ZALDENEX.InspecaoVeiculo();
            i.PBT = _pbt;
            i.Tara = _tara;
            i.AnoFabricacao = _anoFabricacao;
            if (!String.IsNullOrEmpty(Placa))
                i.Placa = new VistoriaPro.PELSATRA.Servicos.UGC.NumeroPlaca() { Valor = Placa };
            if (!String.IsNullOrEmpty(Chassi))
                i.Chassi = new VistoriaPro.PELSATRA.Servicos.UGC.NumeroChassi() { Valor = Chassi };
            if (Marca != null)
                i.Marca = Marca.ConverteUGC();
            if (Tipo != null)
                i.Tipo = Tipo.ConverteUGC();
            if (Especie != null)
                i.Especie = Especie.ConverteUGC();
            if (Cor != null)
                i.Cor = Cor.ConverteZALDENEX();
            if (Combustivel != null)
                i.Combustivel = Combustivel.ConverteZALDENEX();
            if (Carrocaria != null)
                i.Carrocaria = Carrocaria.ConverteUGC();
            i.Potencia = Potencia;
            i.Cilindradas = Cilindradas;
            i.CMT = CMT;
            i.CapacidadeCarga = _capacidadeCarga;
            i.CapacidadePassageiros = CapacidadePassageiros;
            i.AnoModelo = AnoModelo;
            if (UF != null)
                i.UF = UF.MapearZALDENEX();
            if (Classificacao != null)
                i.Classificacao = (VistoriaPro.PELSATRA.Servicos.UGC.ClassificacaoVeiculo)((int)Classificacao - 1);
            i.NumeroNF = NumeroNF;
            i.TipoDado = (VistoriaPro.PELSATRA.Servicos.UGC.TipoDadosVeiculo)((int)TipoDado - 1);
            i.Eixos = NumeroEixos;
            if (Categoria != null)
                i.CategoriaVeiculo = Categoria.ConverteUGC();
            i.CarroceriaOnibus = CarroceriaOnibus;
            i.Motor = Motor;
            i.Quilometragem = Quilometragem;
            i.MotivoDivergenciaBIN = MotivoDivergenciaBIN;
            if (Municipio != null)
                i.Cidade = new VistoriaPro.PELSATRA.Servicos.UGC.Cidade() { Codigo = Municipio.Codigo };
            return i;
        }

        /// <summary>
        /// Flattens the vehicle into the express model, sending codes and plain strings instead of
        /// nested objects.
        /// </summary>
        public VistoriaPro.PELSATRA.Servicos.UGC.EntradaInspecaoVeiculoExpress ConverteUGCExpress()
        {
            VistoriaPro.PELSATRA.Servicos.UGC.EntradaInspecaoVeiculoExpress verificacaoVeiculo = new VistoriaPro.PELSATRA.Servicos.UGC.EntradaInspecaoVeiculoExpress();
            verificacaoVeiculo.PBT = _pbt;
            // Only Tara is rounded, to two decimals, using Math.Round's default to-even rule at
            // the midpoint: 1234.567 becomes 1234.57 and 1234.565 becomes 1234.56.
            verificacaoVeiculo.Tara = Math.Round(_tara, 2);
            verificacaoVeiculo.AnoFabricacao = _anoFabricacao;
            if (!String.IsNullOrEmpty(Placa))
                verificacaoVeiculo.Placa = Placa;
            if (!String.IsNullOrEmpty(Chassi))
                verificacaoVeiculo.Chassi = Chassi;
            if (Marca != null)
                verificacaoVeiculo.CodigoMarcaModelo = Marca.Codigo;
            if (Tipo != null)
                verificacaoVeiculo.CodigoTipoVeiculo = Tipo.Codigo;
            if (Especie != null)
                verificacaoVeiculo.CodigoEspecie = Especie.Codigo;
            if (Cor != null)
                verificacaoVeiculo.CodigoCor = Cor.Codigo;
            if (Combustivel != null)
                verificacaoVeiculo.CodigoCombustivel = Combustivel.Codigo;
            if (Carrocaria != null)
                verificacaoVeiculo.CodigoCarrocaria = Carrocaria.Codigo;
            if (Categoria != null)
                verificacaoVeiculo.CodigoCategoria = Categoria.Codigo;
            if (Municipio != null)
                verificacaoVeiculo.CodigoCidade = Municipio.Codigo;
            if (UF != null)
                verificacaoVeiculo.SiglaUF = UF.Sigla;
            if (Classificacao != null)
                verificacaoVeiculo.CodigoClassificacao = (int)Classificacao;
            // Codes are sent raw here, without the one-step offset used for the nested service
            // models.
            verificacaoVeiculo.CodigoTipoDado = (int)TipoDado;
            verificacaoVeiculo.Potencia = Potencia;
            verificacaoVeiculo.Cilindradas = Cilindradas;
            verificacaoVeiculo.CMT = CMT;
            verificacaoVeiculo.CapacidadeCarga = _capacidadeCarga;
            verificacaoVeiculo.CapacidadePassageiros = CapacidadePassageiros;
            verificacaoVeiculo.AnoModelo = AnoModelo;
            verificacaoVeiculo.NumeroNF = NumeroNF;
            verificacaoVeiculo.NumeroEixos = NumeroEixos;
            verificacaoVeiculo.CarroceriaOnibus = CarroceriaOnibus;
            verificacaoVeiculo.Motor = Motor;
            verificacaoVeiculo.Quilometragem = Quilometragem;
            verificacaoVeiculo.MotivoDivergenciaBIN = MotivoDivergenciaBIN;
            return verificacaoVeiculo;
        }

        /// <summary>
        /// Replaces the vehicle data with a registry lookup result, writing fields directly so no
        /// recalculation or year callback runs. A nested MarcaModelo, Tipo, Especie, Cor,
        /// Combustivel or Carrocaria that the result lacks leaves that field empty.
        /// </summary>
        public void CopiarBINSITL(VistoriaPro.PELSATRA.Servicos.UGC.ConsultaVeiculo bin)
        {
            _pbt = bin.PBT;
            _anoFabricacao = bin.AnoFabricacao;
            
            // Clears the previous plate first, so a lookup result without a plate leaves Placa
            // null instead of keeping the old value.
            Placa = (NumeroPlaca)(string)null;
            
            if (bin.Placa != null)
            {
                Placa = bin.Placa.Valor;
            }

            Chassi = bin.Chassi;
            
            Marca = Negocio.MarcaModelo.BuscarTodos().FirstOrDefault(x => x.Codigo == bin.MarcaModelo?.Codigo); 
          
            Tipo = Negocio.TipoVeiculo.BuscarTodos().FirstOrDefault(x=> x.Codigo == bin.Tipo?.Codigo);
              
            Especie = Negocio.Especie.BuscarTodos().FirstOrDefault(x=> x.Codigo == bin.Especie?.Codigo);

            Cor = Negocio.Cor.BuscarTodos().FirstOrDefault(x => x.Codigo == bin.Cor?.Codigo);
                 
            Combustivel = Negocio.Combustivel.BuscarTodos().FirstOrDefault(x => x.Codigo == bin.Combustivel?.Codigo);

            Carrocaria = Negocio.Carrocaria.BuscarTodos().FirstOrDefault(x => x.Codigo == bin.Carrocaria?.Codigo);
              
            // Unlike the catalog fields above, a missing UF keeps the current value; Categoria,
            // Municipio, NumeroEixos, Motor and TipoDado are not touched at all.
            if (bin.UF != null)
            {
                UF = Negocio.UF.BuscarTodos().FirstOrDefault(x => x.Sigla == bin.UF.Sigla);
            }
            Potencia = bin.Potencia;
            Cilindradas = bin.Cilindrada;
            CMT = bin.CMT;

            // Capacity is taken from the result and Tara derived from it without clamping, as in
            // the ConsultaVeiculo constructor.
            _capacidadeCarga = bin.CapacidadeCarga;
            _tara = _pbt - _capacidadeCarga;
            CapacidadePassageiros = bin.CapacidadePassageiros;
            AnoModelo = bin.AnoModelo;
            // Classification and invoice number are cleared because the lookup result does not
            // supply them.
            Classificacao = null;
            NumeroNF = null;
        }

        /// <summary>
        /// Copies this object's data into the argument, not the other way round; weights and year
        /// go straight to the target's fields, so the target runs no recalculation or year
        /// callback.
        /// </summary>
        public void Copiar(InspecaoVeiculo veiculo)
        {
            veiculo.Placa = Placa;
            veiculo.Chassi = Chassi;
            veiculo.Marca = Marca;
            veiculo.Tipo = Tipo;
            veiculo.Especie = Especie;
            veiculo.Cor = Cor;
            veiculo.Combustivel = Combustivel;
            veiculo.Carrocaria = Carrocaria;
            veiculo.Potencia = Potencia;
            veiculo.Cilindradas = Cilindradas;
            veiculo.CMT = CMT;
            // Reading through the getters is equivalent to reading the fields, since they return
            // the backing values unchanged.
            veiculo._pbt = PBT;
            veiculo._tara = Tara;
            veiculo._capacidadeCarga = CapacidadeCarga;
            veiculo.CapacidadePassageiros = CapacidadePassageiros;
            // Classificacao, NumeroNF, TipoDado, Quilometragem, the two flags and the callbacks
            // are not copied, so the target keeps its own values for them.
            veiculo._anoFabricacao = AnoFabricacao;
            veiculo.AnoModelo = AnoModelo;
            veiculo.UF = UF;
            veiculo.NumeroEixos = NumeroEixos;
            veiculo.Categoria = Categoria;
            veiculo.CarroceriaOnibus = CarroceriaOnibus;
            veiculo.Motor = Motor;
            veiculo.Municipio = Municipio;
            veiculo.MotivoDivergenciaBIN = MotivoDivergenciaBIN;
        }


        /// <summary>
        /// Applies the UGC constructor's mapping to an existing object, including filling the
        /// caller's null nested references with empty instances.
        /// </summary>
        public void CopiarDadosVeiculo(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoVeiculo i)
        {
            CalcularAutomaticamenteCarga = false;
            
            // Optional sources (plate, UF, classification, axles, city) leave the current value in
            // place when absent, unlike the catalog lookups, which overwrite even with null.
            if (i.Placa != null)
                Placa = i.Placa.Valor;
            
            Chassi = i.Chassi.Valor;
            
            if (i.Marca == null)
                i.Marca = new VistoriaPro.PELSATRA.Servicos.UGC.MarcaModelo();
            Marca = MarcaModelo.BuscarTodos().FirstOrDefault(m => m.Codigo == i.Marca.Codigo);
            
            if (i.Tipo == null)
                i.Tipo = new VistoriaPro.PELSATRA.Servicos.UGC.TipoVeiculo();
            Tipo = TipoVeiculo.BuscarTodos().FirstOrDefault(t => t.Codigo == i.Tipo.Codigo);
            
            if (i.Especie == null)
                i.Especie = new VistoriaPro.PELSATRA.Servicos.UGC.Especie();
            Especie = Negocio.Especie.BuscarTodos().FirstOrDefault(e => e.Codigo == i.Especie.Codigo);
            
            if (i.Cor == null)
                i.Cor = new VistoriaPro.PELSATRA.Servicos.UGC.Cor();
            Cor = Negocio.Cor.BuscarTodos().FirstOrDefault(c => c.Codigo == i.Cor.Codigo);
            
            if (i.Combustivel == null)
                i.Combustivel = new VistoriaPro.PELSATRA.Servicos.UGC.Combustivel();
            Combustivel = Negocio.Combustivel.BuscarTodos().FirstOrDefault(c => c.Codigo == i.Combustivel.Codigo);
            
            if (i.Carrocaria == null)
                i.Carrocaria = new VistoriaPro.PELSATRA.Servicos.UGC.Carrocaria();
            Carrocaria = Negocio.Carrocaria.BuscarTodos().FirstOrDefault(c => c.Codigo == i.Carrocaria.Codigo);
            
            if (i.CategoriaVeiculo == null)
                i.CategoriaVeiculo = new VistoriaPro.PELSATRA.Servicos.UGC.CategoriaVeiculo();
            Categoria = Negocio.CategoriaVeiculo.BuscarTodos().FirstOrDefault(x => x.Codigo == i.CategoriaVeiculo.Codigo);

            Potencia = i.Potencia;
            Cilindradas = i.Cilindradas;
            CMT = i.CMT;
            _pbt = i.PBT;
            _tara = i.Tara;
            _capacidadeCarga = i.CapacidadeCarga;
            CapacidadePassageiros = i.CapacidadePassageiros;
            _anoFabricacao = i.AnoFabricacao;
            AnoModelo = i.AnoModelo;
            
            if (i.UF != null)
                UF = Negocio.UF.BuscarTodos().FirstOrDefault(u => u.Sigla == i.UF.Sigla);
            
            if (i.Classificacao != null)
                Classificacao = (ClassificacaoVeiculo)(i.Classificacao.Value + 1);
            
            NumeroNF = i.NumeroNF;
            TipoDado = (TipoDadosVeiculo)(i.TipoDado + 1);
            
            // Only Anteriores changes CalcularAutomaticamenteTara; any other data type leaves it
            // as it was before this call.
            if (TipoDado == TipoDadosVeiculo.Anteriores)
            {
                CalcularAutomaticamenteCarga = false;
                CalcularAutomaticamenteTara = true;
            }          
            if (i.Eixos != null)
                NumeroEixos = (int)i.Eixos;
            
            CarroceriaOnibus = i.CarroceriaOnibus;
            Motor = i.Motor;
            Quilometragem = i.Quilometragem;
            MotivoDivergenciaBIN = i.MotivoDivergenciaBIN;
            
            if (i.Cidade != null)
                Municipio = Negocio.Municipio.Obter(i.Cidade.Codigo);
        }


        /// <summary>
        /// Converts plate and chassi to strings and forwards them to the UGC service lookup.
        /// </summary>
        public static VistoriaPro.PELSATRA.Servicos.UGC.ConsultaVeiculo ObterConsultaBINCSV(NumeroPlaca placa, NumeroChassi chassi)
        {
            return Servicos.WSEnvioUGC.ObterConsultaBINCSV((string)placa, (string)chassi);
        }

        /// <summary>
        /// Forwards company, user, identifiers, scopes, owner document and state to the newer UGC
        /// lookup call.
        /// </summary>
        public static VistoriaPro.PELSATRA.Servicos.UGC.ConsultaVeiculo ObterConsultaBINCSV(int codEmpresa, int codUsuarioPortal, string placa, string chassi, string renavam, long[] escopos, string documentoProprietario, string uf)
        {
            return Servicos.WSEnvioUGC.ObterConsultaBINCSVNovo(codEmpresa, codUsuarioPortal, placa, chassi,renavam, escopos, documentoProprietario, uf);
        }

        /// <summary>
        /// Looks up a vehicle by chassi alone through the UGC prototype lookup call.
        /// </summary>
        public static VistoriaPro.PELSATRA.Servicos.UGC.ConsultaVeiculo ObterConsultaBINCSVNovoPrototipo(int codEmpresa, int codUsuarioPortal, string chassi)
        {
            return Servicos.WSEnvioUGC.ObterConsultaBINCSVNovoPrototipo(codEmpresa, codUsuarioPortal, chassi);
        }

    }
}
