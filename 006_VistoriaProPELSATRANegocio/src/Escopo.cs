/*
 * Keeps the scopes, each with a certificate, an optional CSV type and its test groups, in a static
 * list read from the database, and writes scopes received from the UGC service back to it.
 * BuscarTodos loads every row once, eagerly pulling the test-group links, and the private
 * constructor resolves those links against GrupoTeste.BuscarTodos. Grava maps each UGC scope
 * through the internal constructor and Persiste onto an existing or new row and adds missing
 * scope-to-group links. It commits everything in one SubmitChanges and clears the list, so the
 * next BuscarTodos rereads it.
 */
using System.Collections.Generic;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Negocio.Enums;
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class Escopo
    {
        //variáveis
        private static List<Escopo> _todos;
        
        #region[constrói Escopo]
        //cria escopo a partir do UGC
        internal Escopo(VistoriaPro.PELSATRA.Servicos.UGC.Escopo e)
        {
            Codigo = e.Codigo;
            Nome = e.Nome;
            Exigencia = e.Exigencia;
            
            // TipoCSV stays null when the UGC scope carries none.
            if (e.TipoCSV != null)
            {
                TipoCSV = (TipoCSV)e.TipoCSV.Codigo;
            }

            // The UGC value is one lower than the enum's: a UGC certificate of 0 becomes
            // (Certificado)1. GruposTeste is not set on this path and stays null.
            Certificado = (Certificado)e.Certificado + 1;            
        }
        //cria Escopo a partir da persistência
        private Escopo(Persistencia.Escopo e)
        {
            Codigo = e.CodEscopo;
            Nome = e.Nome;
            Exigencia = e.Exigencia;

            // With no stored certificate code, Certificado keeps the enum's default value.
            if (e.CodCertificado.HasValue)
                Certificado = (Certificado)e.CodCertificado.Value;

            if (e.CodTipoCSV.HasValue)
            {
                TipoCSV = (TipoCSV)e.CodTipoCSV.Value;
            }
            GruposTeste = new List<GrupoTeste>();
            // Links whose group code is not in GrupoTeste.BuscarTodos() are skipped, so
            // GruposTeste can hold fewer entries than the link rows.
            foreach (EscopoGrupoTeste item in e.EscopoGrupoTestes)
            {
                GrupoTeste g = GrupoTeste.BuscarTodos().FirstOrDefault(t => t.Codigo == item.CodGrupoTeste);
                if (g != null)
                {
                    GruposTeste.Add(g);
                }
            }
        }
        
        //grava Escopo
        private void Persiste(Persistencia.Escopo e)
        {
            e.CodEscopo = Codigo;
            e.Nome = Nome;
            e.Exigencia = Exigencia;
            // When TipoCSV is null, an existing row keeps its previous CodTipoCSV instead of
            // having it cleared.
            if (TipoCSV.HasValue)
                e.CodTipoCSV = (int)TipoCSV;
            e.CodCertificado = (int)Certificado;
        }
        #endregion

        //construtor para criar instância vazia
        public Escopo()
        {
        }

        //propriedades
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Exigencia { get; set; }
        public TipoCSV? TipoCSV { get; set; }
        public Certificado Certificado { get; set; }
        public List<GrupoTeste> GruposTeste { get; set; }

        public override string ToString()
        {
            return Nome;
        }

        #region [Busca Escopo]
        //busca escopos
        public static List<Escopo> BuscarTodos()
        {
            if (_todos == null)
            {
                // The field is assigned only after the query succeeds, so a failed load is retried
                // on the next call.
                var todos = new List<Escopo>();

                using (VistoriaProDataContext dc = new VistoriaProDataContext())
                {
                    var da = new System.Data.Linq.DataLoadOptions();
                    // The links are loaded together with the scopes, so the constructor's walk
                    // over EscopoGrupoTestes does not issue a separate query for each scope.
                    da.LoadWith<Persistencia.Escopo>(x => x.EscopoGrupoTestes);
                    da.LoadWith<Persistencia.Escopo>(x => x.EscopoEspecieTipoVeiculos);
                    dc.LoadOptions = da;
                    var query = from e in dc.Escopos
                                orderby e.Nome
                                select e;
                    
                    todos.AddRange(from item in query
                                    select new Escopo(item));
                     
                }
                _todos = todos;
            }

            // Callers share this same list instance until Grava resets it.
            return _todos;
        }
        #endregion

        #region [Grava]
        //grava os escopos
        public static void Grava(Servicos.UGC.Escopo[] escopos)
        {
            if (escopos != null)
            {
                using (VistoriaProDataContext dc = new VistoriaProDataContext())
                {
                    foreach (Servicos.UGC.Escopo item in escopos)
                    {
                        Escopo tip = new Escopo(item);
                        // Each scope is matched by code: an existing row is updated in place, and
                        // otherwise a new row is queued for insert.
                        Persistencia.Escopo e = dc.Escopos.FirstOrDefault(x => x.CodEscopo == tip.Codigo);
                        if (e == null)
                        {
                            e = new Persistencia.Escopo();
                            dc.Escopos.InsertOnSubmit(e);
                        }
                        tip.Persiste(e);

                        // Links are only added, never removed, so a group dropped from the UGC
                        // scope keeps its link row.
                        foreach (Servicos.UGC.GrupoTeste eg in item.GruposTeste)
                        {
                            Persistencia.EscopoGrupoTeste escopogrupoteste = dc.EscopoGrupoTestes.FirstOrDefault(x => x.CodEscopo == item.Codigo && x.CodGrupoTeste == eg.Codigo);
                            if (escopogrupoteste == null)
                            {
                                escopogrupoteste = new Persistencia.EscopoGrupoTeste();
                                escopogrupoteste.CodEscopo = item.Codigo;
                                escopogrupoteste.CodGrupoTeste = eg.Codigo;
                                dc.EscopoGrupoTestes.InsertOnSubmit(escopogrupoteste);
                            }
                        }
                    }
                    // The batch's updates and inserts are committed together, and the list is
                    // cleared only after that succeeds.
                    dc.SubmitChanges();
                    _todos = null;
                }
            }
        }
        #endregion
    }
}
