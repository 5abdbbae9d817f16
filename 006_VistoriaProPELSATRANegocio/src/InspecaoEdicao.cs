/*
 * Holds one edit record for an inspection: a timestamp, two flags, a detail text and a note. The
 * five values are copied field by field to and from the matching service type, so a record
 * converted out with MapearUGC and read back through the second constructor carries the same
 * values.
 */
using System;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Uteis;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class InspecaoEdicao
    {
        public InspecaoEdicao()
        {
        }

        public InspecaoEdicao(Servicos.UGC.InspecaoEdicao e)
        {
            DataHora = e.DataHora;
            Correcao = e.Correcao;
            Acrescimo = e.Acrescimo;
            Detalhamento = e.Detalhamento;
            Observacao = e.Observacao;
        }

        /// <summary>
        /// Builds a new service object on every call, so later changes to this instance do not
        /// reach an object already returned.
        /// </summary>
        public Servicos.UGC.InspecaoEdicao MapearUGC()
        {
            Servicos.UGC.InspecaoEdicao e = new Servicos.UGC.InspecaoEdicao();
            e.DataHora = DataHora;
            e.Correcao = Correcao;
            e.Acrescimo = Acrescimo;
            e.Detalhamento = Detalhamento;
            e.Observacao = Observacao;
            return e;
        }

        public DateTime DataHora
        {
            get;
            set;
        }

        public bool Correcao
        {
            get;
            set;
        }

        public bool Acrescimo
        {
            get;
            set;
        }

        public string Detalhamento
        {
            get;
            set;
        }

        public string Observacao
        {
            get;
            set;
        }
    }
}
