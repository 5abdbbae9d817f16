/*
 * Client-side model of one remote inspection analysis for a plate, kept in step with the OCCHIO
 * service through Servicos.WSEnvioOcchio. Codigo 0 means the analysis does not yet exist remotely.
 * The Analisar overloads create it on first use and then send a pre-report, which moves the state
 * to NaoIniciada. RecebeVistoriaAtualizada is meant to be called repeatedly to pull new chat
 * messages and state changes. Two callbacks report to the caller: one receives a timestamped state
 * text and whether a new pre-report may be sent, the other receives each chat line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Servicos.OCCHIO;
using SituacaoAnaliseVistoria = VistoriaPro.PELSATRA.Negocio.Enums.SituacaoAnaliseVistoria;
using RemetenteMensagemAnalise = VistoriaPro.PELSATRA.Negocio.Enums.RemetenteMensagemAnalise;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class Vistoria
    {        
        /// <summary>
        /// Receives this object, the state text and PodeEnviarPreLaudo; it is invoked on every
        /// state change, construction included.
        /// </summary>
        private readonly Action<Vistoria, string, bool> _atualizarSituacao;
        private readonly Action<string> _escreveChat;
        /// <summary>
        /// Local time of construction or of the last non-null poll, sent as the lower bound of the
        /// next poll.
        /// </summary>
        private DateTime _ultimaAtualizacao;

        #region Campos/Propriedades publicas
        public int Codigo { get; set; }
        public NumeroPlaca Placa { get; set; }
        public SituacaoAnaliseVistoria Situacao { get; set; }
        public List<PreLaudo> PreLaudos { get; set; }
        public List<MensagemAnalise> Mensagens { get; set; }
        public bool PodeEnviarPreLaudo { get { return Situacao == SituacaoAnaliseVistoria.Finalizada || Situacao == SituacaoAnaliseVistoria.SemLaudo; } }
        /// <summary>
        /// Lightweight rows for display, newest Codigo first.
        /// </summary>
        public IEnumerable PreLaudosCabecalho
        {
            get
            {
                return
                    (from x in PreLaudos
                     select new { Codigo = x.Codigo, DataHoraCriacao = x.DataHoraCriacao, Situacao = x.Situacao })
                     .OrderByDescending(x => x.Codigo)
                     .ToList();
            }
        }

        public bool? Aprovado
        {
            get {
                if (PreLaudos == null || PreLaudos.Count == 0)
                    return null;
                // The latest pre-report is the one with the highest Codigo, not the last one
                // added.
                var preLaudo = PreLaudos.OrderBy(x => x.Codigo).Last();
                return preLaudo.Aprovado;
            }            
        }

        public string Resultado
        {
            // Gives empty text when there is no pre-report or no verdict yet.
            get { return Aprovado.HasValue ? (Aprovado.Value ? "Aprovado" : "Com Restrição") : string.Empty; }
        }

        #endregion       

        public Vistoria(Action<Vistoria, string, bool> atualizarSituacao, Action<string> escreveChat)
        {
            this.Codigo = 0;
            this.Situacao = SituacaoAnaliseVistoria.SemLaudo;
            this.PreLaudos = new List<PreLaudo>();
            this.Mensagens = new List<MensagemAnalise>();
            _atualizarSituacao = atualizarSituacao;
            _escreveChat = escreveChat;
            _ultimaAtualizacao = DateTime.Now;
            // Fires the state callback at once, so both callbacks must be non-null and ready
            // before construction. A new object reports SemLaudo, which allows sending a
            // pre-report.
            AlteraSituacao();
        }

        public Vistoria(Servicos.OCCHIO.Vistoria e, Action<Vistoria, string, bool> atualizarSituacao, Action<string> escreveChat)
        {
            this.Codigo = e.Codigo;
            // The remote state is mapped to the local enum by numeric value.
            this.Situacao = (SituacaoAnaliseVistoria)e.Situacao;
            this.PreLaudos = e.PreLaudos.Select(x => new PreLaudo(x)).ToList();
            this.Mensagens = e.Mensagens.Select(x => new MensagemAnalise(x)).ToList();
            _atualizarSituacao = atualizarSituacao;
            _escreveChat = escreveChat;
            _ultimaAtualizacao = DateTime.Now;
            AlteraSituacao();
            // Replays the stored message history into the chat callback.
            EscreveHistoricoChat();
        }

        #region métodos privados

        private void SolicitarVistoria()
        {
            Servicos.OCCHIO.Vistoria vis = Servicos.WSEnvioOcchio.CriarVistoria(Orgao.Instancia.CNPJ, (string)this.Placa);
            this.Codigo = vis.Codigo;
        }

        private void EnviarPreLaudo(InspecaoLaudo laudo)
        {
            // Sequence number for the new pre-report: with two already held, it is 3.
            int indice = this.PreLaudos.Count + 1;
            PreLaudo pLaudo = new PreLaudo(laudo, indice);

            Servicos.OCCHIO.PreLaudo prLaudoRetorno = Servicos.WSEnvioOcchio.CriarPreLaudo(Orgao.Instancia.CNPJ, this.Codigo, pLaudo.Mapear());
            // Keeps the copy the service returns, not pLaudo.
            PreLaudos.Add(new PreLaudo(prLaudoRetorno));
            this.Situacao = SituacaoAnaliseVistoria.NaoIniciada;
            AlteraSituacao();
        }
        
        private void EnviarPreLaudo(InspecaoVeiculo laudo, InspecaoMovelLaudo inspecaoMovel, string renavam)
        {
            int indice = this.PreLaudos.Count + 1;
            PreLaudo pLaudo = new PreLaudo(laudo, inspecaoMovel, indice, renavam);

            Servicos.OCCHIO.PreLaudo prLaudoRetorno = Servicos.WSEnvioOcchio.CriarPreLaudo(Orgao.Instancia.CNPJ, this.Codigo, pLaudo.Mapear());
            PreLaudos.Add(new PreLaudo(prLaudoRetorno));
            this.Situacao = SituacaoAnaliseVistoria.NaoIniciada;
            AlteraSituacao();
        }


        #endregion

        #region métodos publicos
        public void Analisar(InspecaoLaudo laudo)
        {
            this.Placa = laudo.Placa;
            // Only the first analysis creates the remote vistoria; later calls add pre-reports to
            // the same Codigo.
            if (Codigo == 0)
                SolicitarVistoria();
            EnviarPreLaudo(laudo);            
        }

        public void Analisar(InspecaoVeiculo laudo, InspecaoMovelLaudo inspecaoMovel, string renavam)
        {
            this.Placa = laudo.Placa;
            if (Codigo == 0)
                SolicitarVistoria();
            EnviarPreLaudo(laudo, inspecaoMovel, renavam);
        }

        public void EnviaMensagem(string texto, InspecaoLaudo laudo)
        {
            // Sending a message when no remote vistoria exists first creates one and submits laudo
            // as a pre-report.
            if (Codigo == 0)
                Analisar(laudo);
            Servicos.WSEnvioOcchio.EnviarMensagem(Orgao.Instancia.CNPJ, this.Codigo, texto, Programa.Instancia.NomeUsuarioPortal);
            var m = new MensagemAnalise();
            m.DataHora = DateTime.Now;
            m.Mensagem = texto;
            m.Remetente = RemetenteMensagemAnalise.Vistoriador;
            // The local copy is marked as sent by the Vistoriador and shown in the chat at once.
            Mensagens.Add(m);
            _escreveChat.Invoke(m.ToString());
        }

        public void SalvarDENATRAN(int status)
        {
            Servicos.WSEnvioOcchio.SalvarVistoriaDENATRAN(Orgao.Instancia.CNPJ, this.Codigo, status.ToString());
        }

        public PreLaudo ObterPreLaudo(int codigo)
        {
            // Returns null when no pre-report has that code.
            return PreLaudos.FirstOrDefault(x => x.Codigo == codigo);
        }


        #endregion
        private void AlteraSituacao()
        {
            // Produces text such as "05/03 14:20: " followed by the state description.
            string str = string.Format("{0}: {1}", DateTime.Now.ToString("dd/MM HH:mm"), Enums.Enums.SituacoesAnaliseVistoria()[Situacao]);
            _atualizarSituacao.Invoke(this, str, this.PodeEnviarPreLaudo);
        }
        private void EscreveHistoricoChat()
        {
            foreach (MensagemAnalise msg in this.Mensagens)
            {
                _escreveChat.Invoke(msg.ToString());
            }
        }

        public void RecebeVistoriaAtualizada()
        {
            // There is nothing to poll until the vistoria exists remotely.
            if (Codigo == 0)
                return;
            VistoriaAtualizada v = Servicos.WSEnvioOcchio.ObterVistoriaAtualizada(Orgao.Instancia.CNPJ, this.Codigo, _ultimaAtualizacao);
            if (v != null)
            {                
                // A message counts as new when its Codigo is not already held locally.
                var novas = from m in v.Mensagens
                            where Mensagens.All(x => x.Codigo != m.Codigo)
                            select m;
                foreach(var m in novas){
                    var msg = new MensagemAnalise(m);
                    Mensagens.Add(msg);
                    _escreveChat.Invoke(msg.ToString());
                }
                SituacaoAnaliseVistoria sit = (SituacaoAnaliseVistoria)v.Situacao;
                // Only a state change loads the returned analysis into the highest-coded
                // pre-report and fires the state callback.
                if (sit != Situacao)
                {
                    Situacao = sit;
                    var ultPreLaudo = PreLaudos.OrderBy(x => x.Codigo).LastOrDefault();
                    if (ultPreLaudo != null && v.PreLaudoAnalise != null)
                    {
                        ultPreLaudo.CarregarAnalise(v.PreLaudoAnalise);
                    }
                    AlteraSituacao();
                }        
                // Not updated when the service returns null, so the next poll asks for the same
                // window again.
                _ultimaAtualizacao = DateTime.Now;
            }
        }

        #region métodos static
        
        public static Vistoria ObterVistoria(NumeroPlaca placa, Action<Vistoria, string, bool> atualizarSituacao, Action<string> escreveChat)
        {
            Servicos.OCCHIO.Vistoria v = Servicos.WSEnvioOcchio.ObterVistoria(Orgao.Instancia.CNPJ, (string)placa);
            // When no remote vistoria exists for the plate, a blank one is returned with Codigo 0
            // and SemLaudo. Neither constructor sets Placa; Analisar assigns it.
            if (v == null)
            {
                return new Vistoria(atualizarSituacao, escreveChat);
            }
            else
                return new Vistoria(v, atualizarSituacao, escreveChat);          
        }

        public static bool ObterDisponibilidade()
        {
            return Servicos.WSEnvioOcchio.ExisteAnalistaDisponivel(Orgao.Instancia.CNPJ);
        }

        public static void EnviarTermoVistoseg()
        {
            Servicos.WSEnvioUGC.EnviarTermoVistoseg();
        }
        #endregion
    }
}
