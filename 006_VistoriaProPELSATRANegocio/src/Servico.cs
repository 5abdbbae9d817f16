using System.Collections.Generic;
using System.Linq;
using Dto = VistoriaPro.PELSATRA.Negocio.Persistencia;
using Wcf = VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class Servico
    {
        /// <summary>
        /// Holds only active services; Grava resets it, so the next call reloads.
        /// </summary>
        private static List<Servico> _todos = null;

        public int Codigo { get; set; }
        public string Nome { get; set; }
        public bool Ativo { get; set; }
        public bool Transferencia { get; set; }

        public Servico()
        {
        }

        Servico(Wcf.ServicoDetranBahia s)
        {
            Codigo = s.Codigo;
            Nome = s.Nome;
            Ativo = s.Ativo;
            Transferencia = s.Transferencia;
        }

        public Servico(Dto.Servico2 s)
        {
            Codigo = s.CodServico;
            Nome = s.Nome;
            Ativo = s.Ativo;
            Transferencia = s.Transferencia;
        }

        void Persiste(Dto.Servico2 s)
        {
            s.CodServico = Codigo;
            s.Nome = Nome;
            s.Ativo = Ativo;
            s.Transferencia = Transferencia;
        }

        public override string ToString()
        {
            return Nome;
        }

        public static List<Servico> Listar(Wcf.ServicoDetranBahia[] e)
        {
            // Keeps the active local services whose code appears in the given array, in name
            // order; a null array throws.
            return (from x in BuscarTodos() where (from y in e.ToList() where y.Codigo == x.Codigo select y).Any() select x).ToList();
        }

        /// <summary>
        /// Obtém todos os serviços ativos a partir do Banco Local
        /// </summary>
        /// <returns>Lista de Servicos ou Empty</returns>
        public static List<Servico> BuscarTodos()
        {
            if (_todos == null)
            {
                //Lista Vazia
                List<Servico> lista = new List<Servico>();

                using (Dto.VistoriaProDataContext db = new Dto.VistoriaProDataContext())
                {
                    //Obter todos ordenados por nome e passar para Objetos de Domínio
                    lista.AddRange(from s in db.Servico2s.Where(c => c.Ativo).OrderBy(c => c.Nome)
                                    select new Servico(s));
                }
                // The cache is assigned only after a successful load, so a failed query is retried
                // on the next call.
                _todos = lista;
            }
            return _todos;
        }

        /// <summary>
        /// Atualiza e Insere os serviços a partir do serviço
        /// </summary>
        /// <param name="servicos">Entidade</param>
        public static void Grava(Wcf.ServicoDetranBahia[] servicos)
        {
            if (servicos != null)
            {
                using (Dto.VistoriaProDataContext db = new Dto.VistoriaProDataContext())
                {
                    //Insere
                    foreach (var e in servicos)
                    {
                        //Converte para o objeto
                        Servico s = new Servico(e);

                        //Pesquisa o Entity
                        Dto.Servico2 entity = db.Servico2s.FirstOrDefault(x => x.CodServico == s.Codigo);

                        //Caso não tenha Insere
                        if (entity == null)
                        {
                            // The new entity is queued before Persiste sets its fields, which is
                            // fine because values are read only at submit time.
                            entity = new Dto.Servico2();
                            db.Servico2s.InsertOnSubmit(entity);
                        }

                        //Salva
                        s.Persiste(entity);
                    }

                    //Envia tudo ao banco de dados.
                    db.SubmitChanges();
                    _todos = null;
                }
            }
        }
    }
}
