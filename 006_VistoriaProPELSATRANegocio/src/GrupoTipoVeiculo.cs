/*
 * Maps vehicle-type groups between database rows, service objects and a static in-memory list.
 * BuscarTodos loads the rows ordered by Nome once and hands the same list to every caller. Grava
 * upserts service rows by Codigo through Persiste in one SubmitChanges and then clears that list.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class GrupoTipoVeiculo
    {
        /// <summary>
        /// Cache filled on the first BuscarTodos call; Grava resets it after writing, so the next
        /// call reloads and sees the new rows.
        /// </summary>
        private static List<GrupoTipoVeiculo> _todos;

        public int Codigo { get; set; }
        public string Nome { get; set; }
		public bool ValidaMotor { get; set; }

        public GrupoTipoVeiculo()
        { }

        /// <summary>
        /// Used only by the BuscarTodos projection, so every cached instance comes from a database
        /// row.
        /// </summary>
        private GrupoTipoVeiculo(Persistencia.GrupoTipoVeiculo c)
        {
            Codigo = c.CodGrupoTipoVeiculo;
            Nome = c.Nome;
			ValidaMotor = c.ValidaMotor;
        }

        public GrupoTipoVeiculo(Servicos.UGC.GrupoTipoVeiculo c)
        {
            Codigo = c.Codigo;
            Nome = c.Nome;
			ValidaMotor = c.ValidaMotor;
        }

        private void Persiste(Persistencia.GrupoTipoVeiculo c)
        {
            c.CodGrupoTipoVeiculo = Codigo;
            c.Nome = Nome;
			c.ValidaMotor = ValidaMotor;
        }

        public override string ToString()
        {
            return Nome;
        }

        public static List<GrupoTipoVeiculo> BuscarTodos()
        {
            if (_todos == null)
            {
                var todos = new List<GrupoTipoVeiculo>();
                using (VistoriaProDataContext context = new VistoriaProDataContext())
                {
                    // The query is deferred and only runs when AddRange enumerates it, which must
                    // happen before the using block disposes the context.
                    todos.AddRange(context.GrupoTipoVeiculos
                        .OrderBy(c => c.Nome)
                        .Select(item => new GrupoTipoVeiculo(item)));
                }
                _todos = todos;
            }
            // The same list instance goes to every caller, so a caller that edits it changes what
            // all others see until Grava resets it.
            return _todos;
        }

        public static void Grava(Servicos.UGC.GrupoTipoVeiculo[] gtv)
        {
            // A null array writes nothing and keeps the cache.
            if (gtv != null)
            {
                using (VistoriaProDataContext context = new VistoriaProDataContext())
                {
                    foreach (Servicos.UGC.GrupoTipoVeiculo ws in gtv)
                    {
                        GrupoTipoVeiculo grupoTipo = new GrupoTipoVeiculo(ws);
                        //Verifica se o Grupo Tipo Veiculo já existe na lista. Se não, add novo
                        Persistencia.GrupoTipoVeiculo existeGTV = context.GrupoTipoVeiculos.FirstOrDefault(x
                            => x.CodGrupoTipoVeiculo == grupoTipo.Codigo);
                        // A missing row is queued for insert empty and then filled by Persiste, so
                        // inserts and updates share one path.
                        if (existeGTV == null)
                        {
                            existeGTV = new Persistencia.GrupoTipoVeiculo();
                            context.GrupoTipoVeiculos.InsertOnSubmit(existeGTV);
                        }

                        grupoTipo.Persiste(existeGTV);
                    }
                    // Every row in the array is written in a single submit.
                    context.SubmitChanges();
                    _todos = null;
                }
            }
        }
    }
}
