/*
 * Records one checklist test's outcome in an inspection: the test, its result, a note and a
 * disposition. It converts this record among stored rows, two service shapes and the local form.
 * Loading from storage rebuilds the Teste object by walking the full group list by group, item and
 * test code. Writing back and converting out go the other way, reading those codes from Teste, its
 * Item and the Item's Grupo. The service result enums count one below ResultadoTeste, so values
 * gain 1 coming in and lose 1 going out, while storage keeps the local number.
 */
using System;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Uteis;

namespace VistoriaPro.PELSATRA.Negocio
{
    [Serializable]
    public class InspecaoTeste
    {
        public Teste Teste { get; set; }
        public ResultadoTeste Resultado { get; set; }
        public String Observacao { get; set; }
        public String Disposicao { get; set; }

        public InspecaoTeste()
        { }

        public InspecaoTeste(Persistencia.InspecaoTeste t) {
            Disposicao = t.Disposicao;
            Observacao = t.Observacao;
            Resultado = (ResultadoTeste)t.CodTipoResultadoTeste;
            // Each First throws InvalidOperationException when a group, item or test code has no
            // match, so a stored row must point at an existing catalogue entry.
            Teste = GrupoTeste.BuscarTodos()
                // Pelo grupo
                .Where(g => g.Codigo == t.CodGrupoTeste).First()
                .Itens
                // e depois pelo item
                .Where(it => it.Codigo == t.CodItemTeste).First()
                .Testes
                // e depois o teste
                .Where(te => te.Codigo == t.CodTeste).First();
        }

        public InspecaoTeste(Persistencia.InspecaoCSVSerproCITeste t)
        {
            Disposicao = t.Disposicao;
            Observacao = t.Observacao;
            Resultado = (ResultadoTeste)t.CodTipoResultadoTeste;

            Teste = GrupoTeste.BuscarTodos()
                // Pelo grupo
                .Where(g => g.Codigo == t.CodGrupoTeste).First()
                .Itens
                // e depois pelo item
                .Where(it => it.Codigo == t.CodItemTeste).First()
                .Testes
                // e depois o teste
                .Where(te => te.Codigo == t.CodTeste).First();
        }

        /// <summary>
        /// The caller supplies the resolved Teste; only the service object's result, note and
        /// disposition are read here.
        /// </summary>
        public InspecaoTeste(Servicos.UGC.InspecaoTesteCodigo t, Teste teste)
        {
            Observacao = t.Observacao;
            Resultado = ((ResultadoTeste)(t.Resultado + 1));
            Disposicao = t.Disposicao;
            Teste = teste;
        }

        /// <summary>
        /// Needs Teste with its Item and Grupo set, since all three codes are read. For example, a
        /// local result of 2 is sent as 1.
        /// </summary>
        public Servicos.UGC.InspecaoTesteCodigo ConverteUGC()
        {
            Servicos.UGC.InspecaoTesteCodigo t = new Servicos.UGC.InspecaoTesteCodigo();
            t.Observacao = Observacao;
            t.Resultado = ((Servicos.UGC.ResultadoTeste)(Resultado - 1));
            t.CodTeste = Teste.Codigo;
            t.CodItemTeste = Teste.Item.Codigo;
            t.CodGrupoTeste =  Teste.Item.Grupo.Codigo;
            t.Disposicao = Disposicao;
            return t;
        }

        public InspecaoTeste(Servicos.ZALDENEX.InspecaoTesteCodigo t, Teste teste)
        {
            Observacao = t.Observacao;
            Resultado = ((ResultadoTeste)(t.Resultado + 1));
            Disposicao = t.Disposicao;
            Teste = teste;
        }

        public Servicos.ZALDENEX.InspecaoTesteCodigo ConverteZALDENEX()
        {
            Servicos.ZALDENEX.InspecaoTesteCodigo t = new Servicos.ZALDENEX.InspecaoTesteCodigo();
            t.Observacao = Observacao;
            t.Resultado = ((Servicos.UGC.ResultadoTeste)(Resultado - 1));
            t.CodTeste = Teste.Codigo;
            t.CodItemTeste = Teste.Item.Codigo;
            t.CodGrupoTeste = Teste.Item.Grupo.Codigo;
            t.Disposicao = Disposicao;
            return t;
        }

        /// <summary>
        /// Unlike ConverteUGC, this sends the test's own code and CodigoSISCSVSerpro instead of
        /// group and item codes.
        /// </summary>
        public Servicos.UGC.InspecaoTeste ConverteUGCSerpro()
        {
            Servicos.UGC.InspecaoTeste t = new Servicos.UGC.InspecaoTeste();
            t.Observacao = Observacao;
            t.Resultado = ((Servicos.UGC.ResultadoTeste)(Resultado - 1));
            t.Teste = new Servicos.UGC.Teste
            {
                Codigo = Teste.Codigo,
                CodigoSISCSVSerpro = Teste.CodigoSISCSVSerpro
            };
            t.Disposicao = Disposicao;
            return t;
        }

        /// <summary>
        /// Writes the local result number unchanged, which the matching constructor casts back
        /// directly.
        /// </summary>
        public void Persiste(Persistencia.InspecaoTeste t)
        {
            t.CodGrupoTeste = Teste.Item.Grupo.Codigo;
            t.CodItemTeste = Teste.Item.Codigo;
            t.CodTeste = Teste.Codigo;
            t.CodTipoResultadoTeste = (int)Resultado;
            t.Observacao = Observacao;
            t.Disposicao = Disposicao;
        }

        public void Persiste(Persistencia.InspecaoCSVSerproCITeste t)
        {
            t.CodGrupoTeste = Teste.Item.Grupo.Codigo;
            t.CodItemTeste = Teste.Item.Codigo;
            t.CodTeste = Teste.Codigo;
            t.CodTipoResultadoTeste = (int)Resultado;
            t.Observacao = Observacao;
            t.Disposicao = Disposicao;
        }
    }
}
