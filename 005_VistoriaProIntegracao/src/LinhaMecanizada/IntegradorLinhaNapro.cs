/*
 * Exchanges INI files with a Napro line. Importar reads numeric test results from the "Dados do
 * teste" section of the file given at construction. Exportar writes owner and vehicle data into a
 * new INI file named with a timestamp. Both directions go through IniFile, so every value travels
 * as text and numbers are parsed with the current culture.
 */
using Ini;
using System;
using System.IO;

namespace VistoriaPro.Integracao.LinhaMecanizada
{
    internal class IntegradorLinhaNapro : IIntegradorLinhaMecanizada
    {
        private string caminho;
        public IntegradorLinhaNapro(string caminho)
        {
            this.caminho = caminho;
        }

        public DadosLinhaMecanizada Importar(string placa)
        {
            var ini = new IniFile(caminho);
            // LeDecimal returns null for a missing key, because IniReadValue then yields its empty
            // default, and also for text that decimal.TryParse rejects, so callers cannot tell the
            // two cases apart. Values longer than the fixed 255-character buffer in IniReadValue
            // are cut short.
            Func<string, decimal?> LeDecimal = (chave) =>
            {
                var valorAux = ini.IniReadValue("Dados do teste", chave);
                decimal valor;
                if (decimal.TryParse(valorAux, out valor))
                    return valor;
                return null;
            };
            var dados = new DadosLinhaMecanizada();
            dados.DesalinhamentoEixo1 = LeDecimal("Alinhamento Eixo1");
            dados.DesalinhamentoEixo2 = LeDecimal("Alinhamento Eixo2");
            dados.DesalinhamentoEixo3 = LeDecimal("Alinhamento Eixo3");
            dados.DesalinhamentoEixo4 = LeDecimal("Alinhamento Eixo4");
            dados.DesalinhamentoEixo5 = LeDecimal("Alinhamento Eixo5");
            dados.DesequilibrioFreioServicoEixo1 = LeDecimal("Desequilibrio Freio Servico Eixo1");
            dados.DesequilibrioFreioServicoEixo2 = LeDecimal("Desequilibrio Freio Servico Eixo2");
            dados.DesequilibrioFreioServicoEixo3 = LeDecimal("Desequilibrio Freio Servico Eixo3");
            dados.DesequilibrioFreioServicoEixo4 = LeDecimal("Desequilibrio Freio Servico Eixo4");
            dados.DesequilibrioFreioServicoEixo5 = LeDecimal("Desequilibrio Freio Servico Eixo5");
            // The Eusama keys for axle 1 and axle 2 fill the front and rear suspension fields;
            // only two axles are read for these, while alignment and service brake imbalance cover
            // five.
            dados.DesequilibrioSuspensaoEixoDianteiro = LeDecimal("Eusama Desequilibrio Porcentagem Eixo1");
            dados.DesequilibrioSuspensaoEixoTraseiro = LeDecimal("Eusama Desequilibrio Porcentagem Eixo2");
            dados.IndiceTransferenciaPesoEixoDianteiroEsquerdo = LeDecimal("Eusama Porcentagem Eixo1 Esq");
            dados.IndiceTransferenciaPesoEixoDianteiroDireito = LeDecimal("Eusama Porcentagem Eixo1 Dir");
            dados.IndiceTransferenciaPesoEixoTraseiroEsquerdo = LeDecimal("Eusama Porcentagem Eixo2 Esq");
            dados.IndiceTransferenciaPesoEixoTraseiroDireito = LeDecimal("Eusama Porcentagem Eixo2 Dir");
            dados.EficienciaFreioEstacionamento = LeDecimal("Valor Eficiencia Freio Estacionamento");
            dados.EficienciaFreioServico = LeDecimal("Valor Eficiencia Freio Servico");

            return dados;
        }


        private string TrataTexto(string valor)
        {
            return valor ?? string.Empty;
        }


        public string Exportar(DadosLinhaMecanizada dados, string pasta, string extensao)
        {
            var PlanNome = TrataTexto(dados.Nome); // dados proprietario
            var PlanEndereco = TrataTexto(dados.Endereco);//  dados proprietario
            var PlanCidade = TrataTexto(dados.Cidade);//  dados proprietario
            var PlanTelefone = TrataTexto(dados.Telefone);//  dados proprietario
            var VeiPlaca = TrataTexto(dados.Placa);
            var VeiMarca = TrataTexto(dados.MarcaModelo);
            var VeiModelo = TrataTexto(dados.MarcaModelo);
            var VeiTipo = TrataTexto(dados.MarcaModelo);
            var VeiChassi = TrataTexto(dados.Chassi);
            // The manufacturing date is always 1 January of AnoFabricacao; if that value formats
            // as empty, for example when it is null, the key receives "01/01/".
            var VeiFabricacao = string.Format("01/01/{0}", dados.AnoFabricacao);
            var VeiObs = string.Empty;
            var IdentificacaoArquivo = string.IsNullOrEmpty(dados.Placa) ? TrataTexto(dados.Chassi) : dados.Placa;  //  dados veiculo / chassi caso placa n foi informada

            // Example: plate ABC1234, extensao ini and an inspection date give
            // ABC1234_ddMMyyyy_HHmmss.ini with that date's digits. Without DataInspecao the
            // current time is used, so repeated exports normally produce separate files.
            var nomeArquivo = string.Format("{0}_{1}.{2}", IdentificacaoArquivo, (dados.DataInspecao ?? DateTime.Now).ToString("ddMMyyyy_HHmmss"), extensao);
            var caminhoArquivo = Path.Combine(pasta, nomeArquivo);

            IniFile arquivo = new IniFile(caminhoArquivo);
            arquivo.IniWriteValue("Dados do Proprietario", "Nome", PlanNome);
            // The key names Endereço and Data Fabricação contain non-ASCII letters; IniFile
            // declares its imports with the default ANSI marshalling, so these names are written
            // in the system code page.
            arquivo.IniWriteValue("Dados do Proprietario", "Endereço", PlanEndereco);
            arquivo.IniWriteValue("Dados do Proprietario", "Cidade", PlanCidade);
            arquivo.IniWriteValue("Dados do Proprietario", "Telefone", PlanTelefone);
            arquivo.IniWriteValue("Dados do Veiculo", "Placa", VeiPlaca);
            arquivo.IniWriteValue("Dados do Veiculo", "Marca", VeiMarca);
            arquivo.IniWriteValue("Dados do Veiculo", "Modelo", VeiModelo);
            arquivo.IniWriteValue("Dados do Veiculo", "Tipo", VeiTipo);
            arquivo.IniWriteValue("Dados do Veiculo", "Chassi", VeiChassi);
            arquivo.IniWriteValue("Dados do Veiculo", "Data Fabricação", VeiFabricacao);
            arquivo.IniWriteValue("Dados do Veiculo", "Obs", VeiObs);
            return caminhoArquivo;
        }
    }
}
