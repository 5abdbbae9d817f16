using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Integracao.Tests
{
    /// <summary>
    /// The readers parse numbers in the current culture: a test runs inside the culture its file
    /// format needs, in a fresh folder of its own.
    /// </summary>
    internal sealed class Cenario : IDisposable
    {
        private readonly CultureInfo anterior = Thread.CurrentThread.CurrentCulture;
        public readonly string Pasta = Path.Combine(Path.GetTempPath(), "integracao-" + Guid.NewGuid().ToString("N"));

        public Cenario(string cultura)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(cultura);
            Directory.CreateDirectory(Pasta);
        }

        public string Arquivo(string nome, string conteudo)
        {
            var caminho = Path.Combine(Pasta, nome);
            File.WriteAllText(caminho, conteudo);
            return caminho;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = anterior;
            Directory.Delete(Pasta, true);
        }
    }
}
