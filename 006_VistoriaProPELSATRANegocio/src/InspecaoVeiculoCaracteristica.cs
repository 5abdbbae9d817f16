/*
 * Holds one named vehicle characteristic with a code and a detail text. It copies these three
 * fields to and from the service types of two different services. It also builds a default list
 * from the stored characteristics for one certificate.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Servicos.UGC;
using i = VistoriaPro.PELSATRA.Negocio.Persistencia;
using p = VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class InspecaoVeiculoCaracteristica
    {
        public Servicos.UGC.InspecaoVeiculoCaracteristica ConverteUGC()
        {
            Servicos.UGC.InspecaoVeiculoCaracteristica i = new Servicos.UGC.InspecaoVeiculoCaracteristica();

            i.Codigo = Codigo;
            i.Caracteristica = Caracteristica;
            i.Detalhe = Detalhe;

            return i;
        }

        public Servicos.ZALDENEX.InspecaoVeiculoCaracteristica ConverteZALDENEX()
        {
            Servicos.ZALDENEX.InspecaoVeiculoCaracteristica i = new Servicos.ZALDENEX.InspecaoVeiculoCaracteristica();

            i.Codigo = Codigo;
            i.Caracteristica = Caracteristica;
            i.Detalhe = Detalhe;

            return i;
        }

        /// <summary>
        /// Codes are assigned 1 to n in the order that the filtered query returns, not taken from
        /// the stored entries. For example, three matching characteristics get codes 1, 2 and 3.
        /// Each detail starts empty.
        /// </summary>
        internal static List<InspecaoVeiculoCaracteristica> CaracteristicasLITDAERRS()
        {
            // Only characteristics whose Certificado equals LITDAERRS are used. If none match, the
            // result is an empty list.
            List<CaracteristicaVeiculo> caracteristicasPadrao = CaracteristicaVeiculo.BuscarTodos().Where(x=>x.Certificado==Enums.Certificado.LITDAERRS).ToList();
            List<InspecaoVeiculoCaracteristica> resultado = new List<InspecaoVeiculoCaracteristica>();
            for (int i = 0; i < caracteristicasPadrao.Count; i++)
            {
                InspecaoVeiculoCaracteristica ivc = new InspecaoVeiculoCaracteristica();
                ivc.Codigo = i + 1;
                ivc.Caracteristica = caracteristicasPadrao[i].Nome;
                ivc.Detalhe = string.Empty;
                resultado.Add(ivc);
            }
            return resultado;
        }

        #region Construtores

        public InspecaoVeiculoCaracteristica() { }

        public InspecaoVeiculoCaracteristica(Servicos.UGC.InspecaoVeiculoCaracteristica e)
        {            
            Codigo = e.Codigo;
            Caracteristica = e.Caracteristica;
            Detalhe = e.Detalhe;
        }

        /// <summary>
        /// Mirrors the constructor above for the second service's type, and copies the same three
        /// fields.
        /// </summary>
        public InspecaoVeiculoCaracteristica(Servicos.ZALDENEX.InspecaoVeiculoCaracteristica e)
        {
            Codigo = e.Codigo;
            Caracteristica = e.Caracteristica;
            Detalhe = e.Detalhe;
        }

        #endregion

        #region Getter e Setters

        public int Codigo { get; set; }
        public string Caracteristica { get; set; }
        public string Detalhe { get; set; }

        #endregion
    }
}
