using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using Wcf = VistoriaPro.PELSATRA.Servicos.UGC;
using Dto = VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Classe que representa as configurações dos equipamentos para produtos perigosos a serem aplicadas a cada veiculo
    /// </summary>
    public class RTQEquipamentoProdutoPerigoso
    {
        /// <summary>
        /// Cache shared by every caller for the life of the process; it is filled from the
        /// local database and Grava resets it, so rules saved later are seen on the next call.
        /// </summary>
        private static List<RTQEquipamentoProdutoPerigoso> _todos = null;

        /// <summary>
        /// Codigo do EPP
        /// </summary>
        public int Codigo { get; set; }

        /// <summary>
        /// Nome do EPP
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Generico ou Nome do Documento de Construção
        /// </summary>
        public string DocumentoConstrucao { get; set; }

        /// <summary>
        /// Generico ou Nome do Documento de Inspeção Periodica
        /// </summary>
        public string DocumentoPeriodica { get; set; }

        /// <summary>
        /// Generico ou Nome do Documento de Reforma
        /// </summary>
        public string DocumentoReforma { get; set; }

        /// <summary>
        /// Local de Construção é o renavam do OIAPP          
        /// </summary>
        public bool LocalConstrucaoOIAPP { get; set; }

        /// <summary>
        /// Indica se permite preencher o campo digito01 em nova Inspeção Periodica 
        /// </summary>
        public bool PermiteDigito01Periodica { get; set; }

        /// <summary>
        /// Lista de Grupos de Testes Aplicados em cada tipo de CIPP
        /// </summary>
        public List<RTQEquipamentoProdutoPerigosoGrupoTeste> Grupos { get; set; }

        /// <summary>
        /// Constroi RTQEquipamentoProdutoPerigoso a partir do Entity Vindo do WCF
        /// </summary>
        /// <param name="e">Entity</param>
        RTQEquipamentoProdutoPerigoso(Wcf.RTQEquipamentoProdutoPerigoso e)
        {
            // Grupos is not copied here, so this object carries only the header fields; Grava
            // reads the groups straight from the service entity.
            Codigo = e.Codigo;
            Nome = e.Nome;
            DocumentoConstrucao = e.DocumentoConstrucao;
            DocumentoPeriodica = e.DocumentoPeriodica;
            DocumentoReforma = e.DocumentoReforma;
            LocalConstrucaoOIAPP = e.LocalConstrucaoOIAPP;
            PermiteDigito01Periodica = e.PermiteDigito01Periodica;
        }

        /// <summary>
        /// Constroi RTQEquipamentoProdutoPerigoso a partir do DTO Interno
        /// </summary>
        /// <param name="e">Entity</param>
        RTQEquipamentoProdutoPerigoso(Dto.RTQEquipamentoProdutoPerigoso e)
        {
            Codigo = e.CodRTQEquipamentoProdutoPerigoso;
            Nome = e.Nome;
            DocumentoConstrucao = e.DocumentoConstrucao;
            DocumentoPeriodica = e.DocumentoPeriodica;
            DocumentoReforma = e.DocumentoReforma;
            LocalConstrucaoOIAPP = e.LocalConstrucaoOIAPP;
            PermiteDigito01Periodica = e.PermiteDigito01Periodica;
            // The list is always created, so it is empty rather than null when the record has no
            // test groups.
            Grupos = new List<RTQEquipamentoProdutoPerigosoGrupoTeste>();
            foreach (var grupo in e.RTQEquipamentoProdutoPerigosoGrupoTestes)
            {
                var g = new RTQEquipamentoProdutoPerigosoGrupoTeste();
                // The stored code is cast back as is, while Grava writes the enum value plus one;
                // a group written by Grava comes back here one member higher unless the enum is
                // defined with that offset.
                g.TipoCIPP = (TipoCIPP) grupo.CodTipoCIPP;
                // First throws if the group code is missing from the GrupoTeste list, so a group
                // row that points at an unknown test group stops the whole load.
                g.GrupoTeste = GrupoTeste.BuscarTodos().First(x => x.Codigo == grupo.CodGrupoTeste);
                Grupos.Add(g);
            }
        }

        public RTQEquipamentoProdutoPerigoso()
        {
        }
        /// <summary>
        /// Persiste a entidade em um DTO Interno
        /// </summary>
        /// <param name="e">Dto</param>
        void Persiste(Dto.RTQEquipamentoProdutoPerigoso e)
        {
            e.CodRTQEquipamentoProdutoPerigoso = Codigo;
            e.Nome = Nome;
            e.DocumentoConstrucao = DocumentoConstrucao;
            e.DocumentoPeriodica = DocumentoPeriodica;
            e.DocumentoReforma = DocumentoReforma;
            e.LocalConstrucaoOIAPP = LocalConstrucaoOIAPP;
            e.PermiteDigito01Periodica = PermiteDigito01Periodica;
        }

        public override string ToString()
        {
            return Nome;
        }

        /// <summary>
        /// Obtém todas as configurações dos equipamentos para produtos perigosos a partir do Banco Local
        /// </summary>
        /// <returns>Lista de RTQEquipamentoProdutoPerigoso</returns>
        public static List<RTQEquipamentoProdutoPerigoso> BuscarTodos()
        {

            // The list is assigned only after the query succeeds, so a call that throws leaves
            // nothing cached.
            if (_todos == null)
            {
                //Lista Vazia
                var todos = new List<RTQEquipamentoProdutoPerigoso>();

                using (Dto.VistoriaProDataContext db = new Dto.VistoriaProDataContext())
                {
                    //Obter todos ordenados por nome e passar para Objetos de Domínio
                    todos.AddRange(from rtq in db.RTQEquipamentoProdutoPerigosos.OrderBy((e) => e.Nome)
                                    select new RTQEquipamentoProdutoPerigoso(rtq)
                                    );
                }
                _todos = todos;
            }

            return _todos;

        }

        /// <summary>
        /// Atualiza e Insere as configurações dos equipamentos para produtos perigosos a partir de uma entidade do serviço
        /// </summary>
        /// <param name="rtqs">Entidade</param>
        public static void Grava(Wcf.RTQEquipamentoProdutoPerigoso[] rtqs)
        {
            if (rtqs != null)
            {
                using (Dto.VistoriaProDataContext db = new Dto.VistoriaProDataContext())
                {
                    //Insere
                    foreach (var e in rtqs)
                    {
                        //Converte para o objeto
                        RTQEquipamentoProdutoPerigoso rtq = new RTQEquipamentoProdutoPerigoso(e);

                        // Salva RTQEquipamentoProdutoPerigoso
                        Dto.RTQEquipamentoProdutoPerigoso r = db.RTQEquipamentoProdutoPerigosos.FirstOrDefault(x => x.CodRTQEquipamentoProdutoPerigoso == rtq.Codigo);
                        // The DTO is queued for insert before its fields are set; LINQ to SQL
                        // reads the values only at SubmitChanges.
                        if (r == null)
                        {
                            //Insere
                            r = new Dto.RTQEquipamentoProdutoPerigoso();
                            db.RTQEquipamentoProdutoPerigosos.InsertOnSubmit(r);
                        }
                        rtq.Persiste(r);

                        // Salva Grupos de Teste
                        foreach (var eg in e.Grupos)
                        {
                            // The service enum value is stored plus one, so the lookup must use
                            // the same offset as the insert below or every sync would add
                            // duplicate rows.
                            Dto.RTQEquipamentoProdutoPerigosoGrupoTeste grupo_teste = db.RTQEquipamentoProdutoPerigosoGrupoTestes.FirstOrDefault(x => x.CodRTQEquipamentoProdutoPerigoso == e.Codigo && x.CodTipoCIPP == (int)eg.TipoCIPP +1 && x.CodGrupoTeste == eg.GrupoTeste.Codigo);
                            if (grupo_teste == null)
                            {
                                //Insere
                                grupo_teste = new Dto.RTQEquipamentoProdutoPerigosoGrupoTeste();
                                grupo_teste.CodRTQEquipamentoProdutoPerigoso = e.Codigo;
                                grupo_teste.CodTipoCIPP = (int)eg.TipoCIPP+1;
                                grupo_teste.CodGrupoTeste = eg.GrupoTeste.Codigo;
                                db.RTQEquipamentoProdutoPerigosoGrupoTestes.InsertOnSubmit(grupo_teste);
                            }                         
                        }
                        //Envia tudo ao banco de dados.
                        db.SubmitChanges();



                    }
                }//Finaliza DataContext
                _todos = null;
            }
        }
    }
}
