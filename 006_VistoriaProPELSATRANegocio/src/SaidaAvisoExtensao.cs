/*
 * Formats a notice as its registration date and 24-hour time in day/month/year form inside
 * brackets, then a newline, then the message.
 */
using VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class SaidaAvisoExtensao
    {
        public SaidaAviso Aviso;

        public override string ToString()
        {
            return $"[{this.Aviso.DataHoraCadastro.ToString("dd/MM/yyyy HH:mm")}]\n{ this.Aviso.Mensagem}";
        }
    }
}
