/*
 * Maps a bool to Portuguese text: true to Sim, false to Não.
 */
namespace VistoriaPro.PELSATRA.Uteis
{
    public static class Formatador
    {
        public static string BoolParaString(bool valor)
        {
            return valor ? "Sim" : "Não";
        }
    }
}
