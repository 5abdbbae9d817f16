/*
 * Joins all messages with no separator into one Exception and throws it. An empty list returns
 * without throwing.
 */
using System;
using System.Collections.Generic;
namespace VistoriaPro.PELSATRA.Negocio.Util
{
    public static class Utils
    {
        public static void ExibirErros(List<string> erros) {
            if (erros.Count > 0)
            {
                var errosFinal = String.Empty;
                foreach (var erro in erros)
                    errosFinal += erro;
                throw new Exception(errosFinal);
            }
        }
    }
}
