/*
 * Maps a CSV specific-data record from three sources into Codigo, Nome and Descricao: the UGC
 * service entity, the persistence row, and the nested item of InspecaoCSVSerproDadosEspecificos.
 * Grava upserts service records into the local table by code. ObterDadoEspecificoCSV reads the
 * records linked to one scope through the link table, and BuscarTodos reads every row. Each of
 * these methods opens and disposes its own data context.
 */
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Uteis;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Classe para manipular os dados do DadoEspecificoCSV
    /// </summary>
    public class DadoEspecificoCSV
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Descricao { get; set; }


        /// <summary>
        /// Contrutor Padrão
        /// </summary>
        public DadoEspecificoCSV() { }

        /// <summary>
        /// Construtor que recebe os dados  para setar as propriedades da própria interação
        /// </summary>
        /// <param name="dadoEspecifico">entidade UGC</param>
        public DadoEspecificoCSV(Servicos.UGC.DadosEspecificoCSV dadoEspecifico)
        {
            // Copies the three values as they are; dadoEspecifico must not be null.
            this.Codigo = dadoEspecifico.Codigo;
            this.Descricao = dadoEspecifico.Descricao;
            this.Nome = dadoEspecifico.Nome;
        }

        /// <summary>
        /// Construtor que recebe os dados  para setar as propriedades da própria interação
        /// </summary>
        /// <param name="dadoEspecifico">entidade Persistencia</param>
        public DadoEspecificoCSV(Negocio.Persistencia.DadosEspecificoCSV dadoEspecifico)
        {
            // The persistence row keeps the code in CodDadosEspecificoCSV, which becomes Codigo
            // here.
            this.Codigo = dadoEspecifico.CodDadosEspecificoCSV;
            this.Descricao = dadoEspecifico.Descricao;
            this.Nome = dadoEspecifico.Nome;
        }

        public DadoEspecificoCSV(InspecaoCSVSerproDadosEspecificos dadoEspecifico)
        {
            // Reads through the nested DadosEspecifico, which must be set or this throws a
            // NullReferenceException.
            this.Codigo = dadoEspecifico.DadosEspecifico.Codigo;
            this.Descricao = dadoEspecifico.DadosEspecifico.Descricao;
            this.Nome = dadoEspecifico.DadosEspecifico.Nome;
        }

        /// <summary>
        /// Recebe e grava os dados em do DadoEspecificoCSV na base de dados do portal 
        /// </summary>
        /// <param name="dadosEspecificosUGC">Dados UGC que serão insertido ou atualizados na base de dados</param>
        public static void Grava(Servicos.UGC.DadosEspecificoCSV[] dadosEspecificosUGC)
        {
            // A null array does nothing; an empty one opens a context and writes nothing.
            if (dadosEspecificosUGC != null)
            {
                using (var _contexto = new Negocio.Persistencia.VistoriaProDataContext())
                {
                    foreach (Servicos.UGC.DadosEspecificoCSV ugcDadoEspecifico in dadosEspecificosUGC)
                    {
                        // Looks up by code; a code not found is inserted, while a found one keeps
                        // its code and has Nome and Descricao overwritten.
                        var dadoEspecifico = _contexto.DadosEspecificoCSVs.FirstOrDefault(x => x.CodDadosEspecificoCSV == ugcDadoEspecifico.Codigo);
                        if (dadoEspecifico == null)
                        {
                            var _dadoEspecifico = new Negocio.Persistencia.DadosEspecificoCSV
                            {
                                CodDadosEspecificoCSV = ugcDadoEspecifico.Codigo,
                                Descricao = ugcDadoEspecifico.Descricao,
                                Nome = ugcDadoEspecifico.Nome
                            };
                            _contexto.DadosEspecificoCSVs.InsertOnSubmit(_dadoEspecifico);
                        }
                        else
                        {
                            dadoEspecifico.Descricao = ugcDadoEspecifico.Descricao;
                            dadoEspecifico.Nome = ugcDadoEspecifico.Nome;
                        }
                        // Submitting inside the loop saves each record on its own, so records
                        // before a failing one stay saved. A code repeated in the array is found
                        // on its second pass and updated rather than inserted twice.
                        _contexto.SubmitChanges();
                    }
                }
            }
        }

        public static List<DadoEspecificoCSV> ObterDadoEspecificoCSV(int codEscopoCSV)
        {
            using (var _contexto = new Negocio.Persistencia.VistoriaProDataContext())
            {
                // Inner join from the scope link table to the data table on the data code,
                // filtered by scope. A scope with no links gives an empty list, and a link row
                // present twice gives the data row twice.
                var resultado = _contexto.EscopoDadosEspecificoCSVs.Join(_contexto.DadosEspecificoCSVs,
                    escoposDadosEspecificos => escoposDadosEspecificos.CodDadosEspecificoCSV,
                    dados => dados.CodDadosEspecificoCSV,
                    (escoposDadosEspecificos, dados) => new { escoposDadosEspecificos, dados })
                    .Where(h => h.escoposDadosEspecificos.CodEscopoCSV == codEscopoCSV)
                    .Select(h => new DadoEspecificoCSV
                    {
                        Codigo = h.dados.CodDadosEspecificoCSV,
                        Nome = h.dados.Nome,
                        Descricao = h.dados.Descricao,
                    }).ToList();
                // ToList above runs the query before the context is disposed at the end of the
                // using block.
                return resultado;
            }
        }

        public static List<DadoEspecificoCSV> BuscarTodos()
        {
            using (var _contexto = new Negocio.Persistencia.VistoriaProDataContext())
            {
                // Builds each item through the persistence-row constructor and materializes the
                // list before the context is disposed.
                return _contexto.DadosEspecificoCSVs.Select(x => new DadoEspecificoCSV(x)).ToList();
            }
        }

        public override string ToString()
        {
            // Returns Nome, which is null for an instance made with the empty constructor and
            // never filled.
            return this.Nome;
        }
    }
}
