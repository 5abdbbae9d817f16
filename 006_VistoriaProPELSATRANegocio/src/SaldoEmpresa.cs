/*
 * Asks the remote service for the balance of one service code and copies the parts that apply into
 * a new SaldoEmpresa.
 */
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Negocio.Enums;
using Wcf = VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class SaldoEmpresa
    {

        public int? QuantidadeDisponivel { get; set; }
        public decimal? SaldoMatriz { get; set; }

        public static SaldoEmpresa ObterSaldoPrePago(int codigoServico)
        {
            SaldoEmpresa o = new SaldoEmpresa();

            var result = WSEnvioUGC.ObterSaldoServico(codigoServico);

            // With no reply, both properties stay null.
            if (result != null)
            {
                // QuantidadeDisponivel is filled only for prepaid billing; otherwise it stays null
                // while SaldoMatriz is still copied.
                if (result.TipoCobranca == Wcf.TipoCobranca.PrePago)
                {
                    o.QuantidadeDisponivel = result.QuantidadeDisponivel;
                }

                o.SaldoMatriz = result.SaldoMatriz;
            }

            return o;
        }
    }
}
