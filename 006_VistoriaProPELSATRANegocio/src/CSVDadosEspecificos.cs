/*
 * Builds the vehicle characteristic list for an inspection from CSV specific data and returns it.
 * First it makes sure the inspection's stored data list exists, and copies stored details into the
 * selected items' descriptions. Then it builds a fresh list from the inspection's by-number query
 * data or from the selections. Finally it decides between the caller's vehicle list and the fresh
 * one. The caller's list is kept only if it has a non-empty detail and its codes line up with the
 * fresh list once trimmed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VistoriaPro.PELSATRA.Negocio
{
    public static class CSVDadosEspecificos
    {
        /// <summary>
        /// Use the return value. It is either the passed vehicle list, possibly shortened in place,
        /// or the newly built list.
        /// </summary>
        public static List<InspecaoVeiculoCaracteristica> PopularDadosEspecificosCSV(InspecaoCSVSerpro inspecao, List<DadoEspecificoCSV> dadosEspecificosSelecionados, List<InspecaoVeiculoCaracteristica> caracteristicasVeiculo)
        {
            var caracteristicas = new List<InspecaoVeiculoCaracteristica>();
            caracteristicas.Clear();

            // This must run before the list is built. The descriptions it copies into the
            // selections feed Detalhe when the selections are the source.
            PopularDadosEspecificos(inspecao, dadosEspecificosSelecionados);
            PopularCaracteristicas(inspecao, dadosEspecificosSelecionados, caracteristicas);
            // Both this call and the next get a list by ref, so any replacement here is what the
            // later steps see and what is returned.
            PopularCaracteristicasDoVeiculo(ref caracteristicasVeiculo, caracteristicas);
            RetirarCaracteristicasEmExcesso(ref caracteristicasVeiculo, caracteristicas);
            // Runs after trimming so the vehicle list is never longer here; a shorter list or any code
            // mismatch at a position replaces the whole vehicle list with the rebuilt one.
            ValidarCaracteristicasDivergentes(ref caracteristicasVeiculo, caracteristicas);

            return caracteristicasVeiculo;
        }

        static void ValidarCaracteristicasDivergentes(ref List<InspecaoVeiculoCaracteristica> caracteristicasVeiculo, List<InspecaoVeiculoCaracteristica> caracteristicas)
        {
            if (caracteristicasVeiculo.Count != caracteristicas.Count)
            {
                caracteristicasVeiculo = caracteristicas;
                return;
            }
            for (int i = 0; i < caracteristicasVeiculo.Count; i++)
            {
                if (caracteristicasVeiculo[i].Codigo != caracteristicas[i].Codigo)
                {
                    caracteristicasVeiculo = caracteristicas;
                    return;
                }
            }
        }

        static void RetirarCaracteristicasEmExcesso(ref List<InspecaoVeiculoCaracteristica> caracteristicasVeiculo, List<InspecaoVeiculoCaracteristica> caracteristicas)
        {
            if (caracteristicasVeiculo?.Count > caracteristicas.Count)
            {
                int excesso = caracteristicasVeiculo.Count - caracteristicas.Count;
                for (int i = 0; i < excesso; i++)
                    caracteristicasVeiculo.RemoveAt(caracteristicasVeiculo.Count - 1);
            }
        }

        static void PopularCaracteristicasDoVeiculo(ref List<InspecaoVeiculoCaracteristica> caracteristicasVeiculo, List<InspecaoVeiculoCaracteristica> caracteristicas)
        {
            // The fresh list wins when the vehicle list is null or empty. It also wins when every
            // item's Detalhe equals "", because a null Detalhe counts as filled.
            if (caracteristicasVeiculo == null || caracteristicas == null)
                caracteristicasVeiculo = caracteristicas;
            else if (caracteristicasVeiculo.FirstOrDefault(x => x.Detalhe != "") == null)
                caracteristicasVeiculo = caracteristicas;
        }

        static void PopularCaracteristicas(InspecaoCSVSerpro inspecao, List<DadoEspecificoCSV> dadosEspecificosSelecionados, List<InspecaoVeiculoCaracteristica> caracteristicas)
        {
            // The by-number query data takes priority when it has any items. A null or empty list
            // falls back to the selections.
            var dadosEspecificos = inspecao.DadosEspecificosConsultaPorNumero?.Count > 0 ? inspecao.DadosEspecificosConsultaPorNumero : dadosEspecificosSelecionados;

            foreach (var item in dadosEspecificos)
                AdicionarCaracteristica(caracteristicas, item);
        }

        static void AdicionarCaracteristica(List<InspecaoVeiculoCaracteristica> caracteristicas, DadoEspecificoCSV item)
        {
            // A description equal to the name gives an empty detail. Example: Nome "Cor" with
            // Descricao "Cor" gives "", and with "Azul" gives "Azul".
            caracteristicas.Add(new InspecaoVeiculoCaracteristica() { Codigo = item.Codigo, Caracteristica = item.Nome, Detalhe = item.Descricao != item.Nome ? item.Descricao : "" });
        }

        static void PopularDadosEspecificos(InspecaoCSVSerpro inspecao, List<DadoEspecificoCSV> dadosEspecificosSelecionados)
        {
            // Copying needs equal counts, because the items are paired by position. A newly
            // created list has zero items and so copies nothing.
            if (inspecao.DadosEspecificos == null)
                inspecao.DadosEspecificos = new List<InspecaoVeiculoCaracteristica>();
            else if (inspecao.DadosEspecificos.Count == dadosEspecificosSelecionados.Count)
                AtualizarDescricoes(inspecao, dadosEspecificosSelecionados);
        }

        static void AtualizarDescricoes(InspecaoCSVSerpro _inspecao, List<DadoEspecificoCSV> dadosEspecificosSelecionados)
        {
            for (int i = 0; i < _inspecao.DadosEspecificos.Count; i++)
                AtualizarDescricaoDadoEspecifico(_inspecao, dadosEspecificosSelecionados, i);
        }

        static void AtualizarDescricaoDadoEspecifico(InspecaoCSVSerpro inspecao, List<DadoEspecificoCSV> dadosEspecificosSelecionados, int indice)
        {
            // Only a pair with the same code at the same index is copied. This overwrites the
            // caller's selection object.
            if (inspecao.DadosEspecificos[indice].Codigo == dadosEspecificosSelecionados[indice].Codigo)
                dadosEspecificosSelecionados[indice].Descricao = inspecao.DadosEspecificos[indice].Detalhe;
        }
    }
}
