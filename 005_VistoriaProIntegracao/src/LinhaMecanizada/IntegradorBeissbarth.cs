/*
 * Connects the mechanized line to a Beissbarth result file. Importar copies the values exposed by
 * LeitorArquivoBeissbarth into a new DadosLinhaMecanizada and then renames the source file using
 * the vehicle identifier and a timestamp. Exportar passes the order data to
 * EscritorArquivoBeissbarth. The only state is the file path given at construction, which Importar
 * reads before it renames the file.
 */
using System;
using System.IO;

namespace VistoriaPro.Integracao.LinhaMecanizada
{
    internal class IntegradorBeissbarth : IIntegradorLinhaMecanizada
    {
        private string caminho;
        public IntegradorBeissbarth(string caminho)
        {
            this.caminho = caminho;
        }

        public DadosLinhaMecanizada Importar(string placa)
        {
            var leitor = new LeitorArquivoBeissbarth(this.caminho);
            var dados = new DadosLinhaMecanizada();
            dados.DesalinhamentoEixo1 = leitor.AlinhamentoEixo1;
            dados.DesalinhamentoEixo2 = leitor.AlinhamentoEixo2;
            // The reader's Aderencia value for each wheel is stored in the matching
            // IndiceTransferenciaPeso field.
            dados.IndiceTransferenciaPesoEixoDianteiroDireito = leitor.AderenciaEixoDianteiroDireita;
            dados.IndiceTransferenciaPesoEixoDianteiroEsquerdo = leitor.AderenciaEixoDianteiroEsquerda;
            dados.IndiceTransferenciaPesoEixoTraseiroDireito = leitor.AderenciaEixoTraseiroDireita;
            dados.IndiceTransferenciaPesoEixoTraseiroEsquerdo = leitor.AderenciaEixoTraseiroEsquerda;
            dados.DesequilibrioSuspensaoEixoDianteiro = leitor.DesequilibrioSuspensaoEixoDianteiro;
            dados.DesequilibrioSuspensaoEixoTraseiro = leitor.DesequilibrioSuspensaoEixoTraseiro;
            dados.ForcaMaximaFrenagemEstacionamentoEixoEsq2 = leitor.ForcaMaximaFrenagemEstacionamentoEixoEsq2;
            dados.ForcaMaximaFrenagemEstacionamentoEixoDir2 = leitor.ForcaMaximaFrenagemEstacionamentoEixoDir2;
            dados.EficienciaFreioEstacionamento = leitor.EficienciaTotalFreioEstacionamento;
            dados.ForcaMaximaFrenagemEixoEsq1 = leitor.ForcaMaximaFrenagemEixoEsq1;
            dados.ForcaMaximaFrenagemEixoDir1 = leitor.ForcaMaximaFrenagemEixoDir1;
            dados.ForcaMaximaFrenagemEixoEsq2 = leitor.ForcaMaximaFrenagemEixoEsq2;
            dados.ForcaMaximaFrenagemEixoDir2 = leitor.ForcaMaximaFrenagemEixoDir2;
            dados.PesoEixo1 = leitor.PesoEixo1;
            dados.PesoEixo2 = leitor.PesoEixo2;
            dados.NumeroOS = leitor.NumeroOS;
            dados.DataInspecao = leitor.DataInspecao;
            dados.Inspetor = leitor.Inspetor;
            dados.Placa = leitor.Placa;
            dados.Chassi = leitor.Chassi;
            dados.MarcaModelo = leitor.MarcaModelo;
            dados.Categoria = leitor.Categoria;
            dados.NumeroNF = leitor.NumeroNF;
            dados.Quilometragem = leitor.Quilometragem;

            // The new name is the plate, or the chassis when the plate is empty, or an empty
            // string, followed by the current time. Replace swaps every occurrence of the old file
            // name in the full path. Example: C:\lm\result.txt for plate ABC1234 becomes
            // C:\lm\ABC1234_ddMMyyyy_HHmmss.txt, with the current date and time filled in.
            var nomeArquivo = Path.GetFileNameWithoutExtension(this.caminho);
            var placaAux = string.IsNullOrEmpty(leitor.Placa) ? leitor.Chassi ?? string.Empty : leitor.Placa;
            var nomeArquivoSalvo = string.Format("{0}_{1}", placaAux, DateTime.Now.ToString("ddMMyyyy_HHmmss"));
            var novoCaminho = this.caminho.Replace(nomeArquivo, nomeArquivoSalvo);
            // When a file with the new name already exists, the move is skipped, yet
            // CaminhoArquivo below still points at novoCaminho.
            if(!File.Exists(novoCaminho))
              File.Move(this.caminho, novoCaminho);

            dados.CaminhoArquivo = novoCaminho;
            return dados;
        }
        
        public string Exportar(DadosLinhaMecanizada entrada, string caminho, string extensao)
        {
            EscritorArquivoBeissbarth escritor = new EscritorArquivoBeissbarth();
            return escritor.Escrever(entrada, caminho, extensao);
        }
    }
}
