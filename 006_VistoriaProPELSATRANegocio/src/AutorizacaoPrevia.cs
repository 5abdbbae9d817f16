/*
 * Flattens a UGC prior-authorization record into display strings. Only the first scope is kept,
 * and when no authorized modification is present, the species, vehicle type, body, fuel and
 * capacity fields stay null.
 */
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class AutorizacaoPrevia
    {
        public string Numero { get; set; }
        public string Descricao { get; set; }
        public string Escopo { get; set; }
        public string Especie { get; set; }
        public string TipoVeiculo { get; set; }
        public string Carroceria { get; set; }
        public string Combustivel { get; set; }
        public string Lotacao { get; set; }

        public AutorizacaoPrevia() { }
        
        public AutorizacaoPrevia(Servicos.UGC.AutorizacaoPreviaCSV e)
        {
            // An authorization with no scopes leaves Escopo null.
            var escopo = e.EscoposCSV.FirstOrDefault();
            if (escopo != null)
            {
                Escopo = escopo.Nome;
            }
            Numero = e.NumeroAutorizacao;
            Descricao = e.Observacao;
            if (e.ModificacaoAutorizada != null)
            {
                Especie = e.ModificacaoAutorizada.Especie.Nome;
                TipoVeiculo = e.ModificacaoAutorizada.TipoVeiculo.Nome;
                Carroceria = e.ModificacaoAutorizada.Carrocaria.Nome;
                Combustivel = e.ModificacaoAutorizada.Combustivel.Nome;
                Lotacao = e.ModificacaoAutorizada.Lotacao.ToString();
            }
        }
    }
}
