/*
 * Wraps the result of a remote vehicle validation lookup in a local object that carries the
 * queried plate and chassis, the consultation time and two flags. Each static factory calls the
 * WSEnvioUGC client and passes the returned record to the mapping constructor. That constructor
 * copies DataConsulta, TemRNC and TemBloqueado from the record.
 */
using System;
using UGC.Comum.Negocio.Dominio;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;
using NumeroChassi = UGC.Comum.Negocio.Dominio.NumeroChassi;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class ValidacaoNCVistoria
    {
        public NumeroPlaca Placa { get; set; }
        public NumeroChassi Chassi { get; set; }
        public DateTime DataHora { get; set; }
        public bool TemNaoConformidade { get; set; }
        public bool TemBloqueado { get; set; }
        /// <summary>
        /// Both Descricao properties turn their flag into "Sim" or "Não" text. They are computed on
        /// every read, so they reflect any later change to the flags.
        /// </summary>
        public string DescricaoTemNaoConformidade { get { return TemNaoConformidade ? "Sim" : "Não"; } }
        public string DescricaoTemBloqueado { get { return TemBloqueado ? "Sim" : "Não"; } }

        public ValidacaoNCVistoria() { }

        public ValidacaoNCVistoria(ConsultaValidacaoVistoria x, NumeroPlaca placa, NumeroChassi chassi)
        {
            Placa = placa;
            Chassi = chassi;

            DataHora = x.DataConsulta;
            TemNaoConformidade = x.TemRNC;
            TemBloqueado = x.TemBloqueado;
        }

        public static ValidacaoNCVistoria ObterValidacao(NumeroPlaca placa)
        {
            ConsultaValidacaoVistoria retVal = WSEnvioUGC.ObterValidacaoVistoria(placa);

            // The (string) cast gives the null literal a type, so the string-to-NumeroChassi
            // conversion is used; this plate-only lookup takes no chassis.
            return new ValidacaoNCVistoria(retVal, placa, (NumeroChassi)(string)null);
        }

        public static ValidacaoNCVistoria ObterValidacaoSCLV(NumeroPlaca placa, NumeroChassi chassi)
        {
            ConsultaValidacaoVistoria retVal = WSEnvioUGC.ObterValidacaoVistoriaSCLV(placa, chassi);

            return new ValidacaoNCVistoria(retVal, placa, chassi);
        }
    }
}
