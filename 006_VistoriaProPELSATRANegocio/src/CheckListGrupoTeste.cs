/*
 * Copies checklist-to-group links received from the service layer into the persistence table. An
 * existing link row with the same group and checklist codes is updated, and a new one is inserted
 * when there is none.
 */
namespace VistoriaPro.PELSATRA.Negocio
{
    using VistoriaPro.PELSATRA.Servicos.UGC;
    using VistoriaPro.PELSATRA.Negocio.Persistencia;
    using System.Linq;

    public class CheckListGrupoTeste
    {
        public int CodCheckList { get; set; }

        public int CodGrupoTeste { get; set; }

        public CheckListGrupoTeste(Servicos.UGC.ChecklistGrupoTeste c)
        {
            CodCheckList = c.CodChecklist;
            CodGrupoTeste = c.CodGrupoTeste;
        }

        public CheckListGrupoTeste()
        { }

        public void Persiste(Persistencia.ChecklistGrupoTeste c)
        {
            c.CodGrupoTeste = CodGrupoTeste;
            c.CodChecklist = CodCheckList;
        }

        /// <summary>
        /// One data context serves the whole array, and changes are submitted after each element,
        /// so a pair that repeats later in the array finds the row inserted earlier and updates it.
        /// An empty array opens the context and writes nothing.
        /// </summary>
        public static void Grava(Servicos.UGC.ChecklistGrupoTeste[] grupos)
        {
            using (var ctx = new VistoriaProDataContext())
            {
                foreach (Servicos.UGC.ChecklistGrupoTeste grupo in grupos)
                {
                    var checkGrupo = new CheckListGrupoTeste(grupo);
                    var persiste = ctx.ChecklistGrupoTestes.FirstOrDefault(x => x.CodGrupoTeste == checkGrupo.CodGrupoTeste && x.CodChecklist == checkGrupo.CodCheckList);
                    if(persiste == null)
                    {
                        persiste = new VistoriaPro.PELSATRA.Negocio.Persistencia.ChecklistGrupoTeste();
                        ctx.ChecklistGrupoTestes.InsertOnSubmit(persiste);
                    }
                    checkGrupo.Persiste(persiste);
                    ctx.SubmitChanges();
                }
            }
        }
    }
}
