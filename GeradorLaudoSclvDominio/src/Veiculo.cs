/*
 * Vehicle registration and capacity data for the report input, every member a string set and read
 * through its own property with no parsing or check. Values such as years, axle count, power and
 * capacities are therefore kept as text, in whatever format and unit the caller gives, and a new
 * instance has them all null.
 */
namespace GeradorLaudoSclvDominio
{
    public class Veiculo
    {
        private string placa;
        private string marcaModelo;
        private string tipoVeiculo;
        private string anoFabricacao;
        private string anoModelo;
        private string cor;
        private string carrocaria;
        private string especie;
        private string categoria;
        private string combustivel;
        private string numeroEixos;
        private string potencia;
        private string cilindrada;
        private string capacidadeCarga;
        private string cMT;
        private string pBT;
        private string capacidadePassageiros;
        /// <summary>
        /// Placa is stored as given; no format or length check runs here.
        /// </summary>
        public string Placa { get { return placa; } set { placa = value; } }
        public string MarcaModelo { get { return marcaModelo; } set { marcaModelo = value; } }
        public string TipoVeiculo { get { return tipoVeiculo; } set { tipoVeiculo = value; } }
        /// <summary>
        /// AnoFabricacao and AnoModelo are separate texts; nothing here compares them or requires a
        /// four-digit year.
        /// </summary>
        public string AnoFabricacao { get { return anoFabricacao; } set { anoFabricacao = value; } }
        public string AnoModelo { get { return anoModelo; } set { anoModelo = value; } }
        public string Cor { get { return cor; } set { cor = value; } }
        public string Carrocaria { get { return carrocaria; } set { carrocaria = value; } }
        public string Especie { get { return especie; } set { especie = value; } }
        public string Categoria { get { return categoria; } set { categoria = value; } }
        public string Combustivel { get { return combustivel; } set { combustivel = value; } }
        public string NumeroEixos { get { return numeroEixos; } set { numeroEixos = value; } }
        public string Potencia { get { return potencia; } set { potencia = value; } }
        public string Cilindrada { get { return cilindrada; } set { cilindrada = value; } }
        public string CapacidadeCarga { get { return capacidadeCarga; } set { capacidadeCarga = value; } }
        /// <summary>
        /// CMT and PBT are strings; nothing here converts them or compares them with
        /// CapacidadeCarga.
        /// </summary>
        public string CMT { get { return cMT; } set { cMT = value; } }
        public string PBT { get { return pBT; } set { pBT = value; } }
        public string CapacidadePassageiros { get { return capacidadePassageiros; } set { capacidadePassageiros = value; } }
    }
}
