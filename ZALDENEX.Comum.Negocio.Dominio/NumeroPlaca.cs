using System;
using System.Text.RegularExpressions;

namespace ZALDENEX.Comum.Negocio.Dominio
{
    /// <summary>
    /// Vehicle plate rule shared by the equipment readers: three letters then four letters or
    /// digits ("ABC1234", "ABC1D23"); blank or null is not a plate.
    /// </summary>
    public struct NumeroPlaca
    {
        public static bool Validar(string placa)
        {
            if (!String.IsNullOrWhiteSpace(placa))
            {
                return Regex.IsMatch(placa, "^[A-Z]{3}[0-9A-Z]{4}$");
            }
            return false;
        }
    }
}
