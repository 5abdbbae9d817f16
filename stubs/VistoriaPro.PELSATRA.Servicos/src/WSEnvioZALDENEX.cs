// Stand-in for the remote ZALDENEX web service (reports for the DAER-RS). It keeps the
// reports the program sends; the vehicle certificates it holds come from the seed file.
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Servicos.ZALDENEX;
using static VistoriaPro.PELSATRA.Servicos.Servidor;

namespace VistoriaPro.PELSATRA.Servicos
{
    public static class WSEnvioZALDENEX
    {
        /// <summary>Registers a report: the server gives it its code, number and check digit.</summary>
        public static InspecaoLITDAERRS CadastrarLITDAERRS(InspecaoLITDAERRS i, int codigoUsuario)
        {
            i.Codigo = Proximo("InspecaoLITDAERRS");
            i.Fotos = i.Fotos ?? new InspecaoFoto[0];
            i.NumeroLaudo = Proximo("LITDAERRS");
            i.DigitoVerificador = Digito(i.NumeroLaudo);
            if (i.UsuarioDigitacao == null)
                i.UsuarioDigitacao = new UsuarioPortal { Codigo = codigoUsuario };
            return Guardar(i);
        }

        public static List<InspecaoLITDAERRS> ListarLITDAERRS(string placa, string chassi, DateTime? dataInicial, DateTime? dataFinal, int? numeroLaudo)
        {
            return Ativos<InspecaoLITDAERRS>(i => Igual(Valor(i.VeiculoAtual?.Placa), placa) && Igual(Valor(i.VeiculoAtual?.Chassi), chassi)
                && Entre(i.DataInspecao, dataInicial, dataFinal) && (!numeroLaudo.HasValue || i.NumeroLaudo == numeroLaudo));
        }

        public static InspecaoLITDAERRS ObterLITDAERRS(int numeroLaudo)
        {
            return Primeiro<InspecaoLITDAERRS>(i => i.NumeroLaudo == numeroLaudo);
        }

        public static LITDAERRSBinario ObterLITDAERRSBinario(int numeroLaudo)
        {
            return ObterLITDAERRS(numeroLaudo) == null ? null : new LITDAERRSBinario();
        }

        public static void DesativarLITDAERRS(int codigo, string observacao, int codigoUsuario, MotivoCancelamentoInspecao motivo)
        {
            Cancelar<InspecaoLITDAERRS>(i => i.Codigo == codigo, (int)motivo, observacao, codigoUsuario, null);
        }

        /// <summary>A vehicle certificate the ZALDENEX server holds; null for an unknown number.</summary>
        public static InspecaoCSV ObterCSV(int numero, int digito)
        {
            return Servidor.Semente.CertificadosZALDENEX.FirstOrDefault(c => c.NumeroCSV == numero && c.DigitoVerificadorCSV == digito);
        }
    }
}
