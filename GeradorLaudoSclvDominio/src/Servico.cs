namespace GeradorLaudoSclvDominio
{
    /// <summary>
    /// One row of the services table: two columns of text.
    /// </summary>
    public class Servico
    {
        private string servicoColuna1;
        private string servicoColuna2;
        public string ServicoColuna1 { get { return servicoColuna1; } set { servicoColuna1 = value; } }
        public string ServicoColuna2 { get { return servicoColuna2; } set { servicoColuna2 = value; } }
    }
}
