using System;
using System.Collections.Generic;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Manipula os objetos para Declaração/Inspeção Aprovada GNV
    /// </summary>
    public class DeclaracaoSeloGNV
    {
        /// <summary>
        /// Dados da Declaração/Inspeção Aprovada GNV
        /// </summary>
        public Int32 Codigo { get; set; }
        /// <summary>
        /// Only Codigo has a summary; these fields mirror the service declaration one to one.
        /// </summary>
        public String NomeCondutor { get; set; }
        public String CPFCondutor { get; set; }
        public String Placa { get; set; }
        public String Chassi { get; set; }
        public String MarcaModelo { get; set; }
        public String NumeroInspecao { get; set; }
        public String Motivo { get; set; }
        public DateTime Data { get; set; }

        /// <summary>
        /// Filled by Carregar and sent back by Atualizar, so a declaration to update should come
        /// from Carregar.
        /// </summary>
        public Int32 CodUsuarioPortal { get; set; }

        /// <summary>
        /// Inserir uma nova Declaração/Inspeção Aprovada GNV
        /// </summary>
        /// <param name="NomeCondutor">Nome do Condutor</param>
        /// <param name="CPF">CPF do Condutor</param>
        /// <param name="Placa">Placa do Veículo</param>
        /// <param name="Chassi">Chassi do Veículo</param>
        /// <param name="MarcaModelo">Marca Modelo do Veículo</param>
        /// <param name="NumeroInspecao">Númerop da Inspeção</param>
        /// <param name="Data">Data da Solicitação</param>
        /// <param name="Motivo">Motivo da Solicitação</param>
        /// <param name="codigoUsuario">Código do Usuário que está solicitando</param>
        public static void Inserir(String NomeCondutor, String CPF, String Placa, String Chassi, String MarcaModelo, String NumeroInspecao, DateTime Data, String Motivo, Int32 codigoUsuario)
        {
            // The user is sent as a portal user holding only its code; the service gets no other
            // user data from here.
            Servicos.UGC.DeclaracaoSeloGNV declaracao = new Servicos.UGC.DeclaracaoSeloGNV()
            {
                Chassi = Chassi,
                Placa = Placa,
                CPFCondutor = CPF,
                Data = Data,
                MarcaModelo = MarcaModelo,
                Motivo = Motivo,
                NomeCondutor = NomeCondutor,
                NumeroInspecao = NumeroInspecao,
                Usuario = new Servicos.UGC.UsuarioPortal()
                {
                    Codigo = codigoUsuario
                }
            };
            // The service reply is kept in a local and never read, so this method reports nothing
            // to the caller beyond exceptions.
            Object retorno = WSEnvioUGC.CadastrarDeclaracaoSeloGNV(declaracao);
        }

        /// <summary>
        /// Carrega uma Declaração/Inspeção Aprovada GNV
        /// </summary>
        /// <param name="codigo">Código do Declaração/Inspeção Aprovada GNV</param>
        public void Carregar(Int32 codigo)
        {
            // Every field is read from the service result, so an unknown code must not give a null
            // declaration or Usuario.
            Servicos.UGC.DeclaracaoSeloGNV declaracao = WSEnvioUGC.ObterDeclaracao(codigo);

            this.Codigo = declaracao.Codigo;
            this.Chassi = declaracao.Chassi;
            this.Placa = declaracao.Placa;
            this.CPFCondutor = declaracao.CPFCondutor;
            this.Data = declaracao.Data;
            this.MarcaModelo = declaracao.MarcaModelo;
            this.Motivo = declaracao.Motivo;
            this.NomeCondutor = declaracao.NomeCondutor;
            this.NumeroInspecao = declaracao.NumeroInspecao;
            // The list from Lista leaves this at zero, so pass an object from Carregar to
            // Atualizar.
            this.CodUsuarioPortal = declaracao.Usuario.Codigo;
        }

        /// <summary>
        /// Retorna uma lista de Declaração/Inspeção Aprovada GNV do usuário logado
        /// </summary>        
        /// <param name="Placa">Placa do veículo</param>
        /// <param name="Chassi">Chassi do veículo</param>
        /// <param name="NumeroInspecao">Númerop da Inspeção</param>
        /// <param name="dataInicial">Data Inicial</param>
        /// <param name="dataFinal">Data Final</param>
        public static List<DeclaracaoSeloGNV> Lista(String Placa, String Chassi, String NumeroInspecao, DateTime dataInicial, DateTime dataFinal)
        {
            List<DeclaracaoSeloGNV> lista = new List<DeclaracaoSeloGNV>();
            // The filters go to the service unchanged; any filtering by the logged-in user happens
            // there.
            List<Servicos.UGC.DeclaracaoSeloGNV> retorno = WSEnvioUGC.ListarDeclaracaoSeloGNV(Placa, Chassi, NumeroInspecao, dataInicial, dataFinal);

            // A null list from the service would throw here; an empty one gives an empty list.
            foreach (Servicos.UGC.DeclaracaoSeloGNV declaracao in retorno)
            {
                DeclaracaoSeloGNV declaracaoMapeada = new DeclaracaoSeloGNV()
                {
                    Codigo = declaracao.Codigo,
                    Chassi = declaracao.Chassi,
                    Placa = declaracao.Placa,
                    CPFCondutor = declaracao.CPFCondutor,
                    Data = declaracao.Data,
                    MarcaModelo = declaracao.MarcaModelo,
                    Motivo = declaracao.Motivo,
                    NomeCondutor = declaracao.NomeCondutor,
                    NumeroInspecao = declaracao.NumeroInspecao
                };
                lista.Add(declaracaoMapeada);
            }
            return lista;
        }

        /// <summary>
        /// Atualizar uma Declaração/Inspeção Aprovada GNV
        /// </summary>
        /// <param name="_declaracao">Declaração/Inspeção Aprovada GNV</param>
        public static void Atualizar(DeclaracaoSeloGNV _declaracao)
        {
            // Codigo picks the declaration to change, and all other fields are sent as they stand,
            // so unset fields go as null or default.
            Servicos.UGC.DeclaracaoSeloGNV declaracao = new Servicos.UGC.DeclaracaoSeloGNV()
           {
               Codigo = _declaracao.Codigo,
               Chassi = _declaracao.Chassi,
               Placa = _declaracao.Placa,
               CPFCondutor = _declaracao.CPFCondutor,
               Data = _declaracao.Data,
               MarcaModelo = _declaracao.MarcaModelo,
               Motivo = _declaracao.Motivo,
               NomeCondutor = _declaracao.NomeCondutor,
               NumeroInspecao = _declaracao.NumeroInspecao,
               Usuario = new Servicos.UGC.UsuarioPortal()
               {
                   Codigo = _declaracao.CodUsuarioPortal
               }
           };

            // The reply is not checked, just as in Inserir.
            Object retorno = WSEnvioUGC.AtualizarDeclaracaoSeloGNV(declaracao);
        }
    }
}
