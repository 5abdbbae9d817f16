/*
 * Two overloads with the same logic for scope types from two namespaces. The flag picks the test:
 * true asks whether the code is present, false asks whether it is absent. Example: codes {3,5}
 * with code 5 and false gives false.
 */
using System.Collections.Generic;
using System.Linq;
namespace VistoriaPro.PELSATRA.Negocio.Util
{
    public static class EscopoUtil
    {
        public static bool ContemEscopo(List<EscopoCSV> escopos, int codigoEscopo, bool contem)
        {
            return contem ? escopos.FirstOrDefault(x => x.Codigo == codigoEscopo) != null :
                escopos.FirstOrDefault(x => x.Codigo == codigoEscopo) == null;
        }

        public static bool ContemEscopo(List<VistoriaPro.PELSATRA.Servicos.UGC.EscopoCSV> escopos, int codigoEscopo, bool contem)
        {
            return contem ? escopos.FirstOrDefault(x => x.Codigo == codigoEscopo) != null :
                escopos.FirstOrDefault(x => x.Codigo == codigoEscopo) == null;
        }
    }
}
