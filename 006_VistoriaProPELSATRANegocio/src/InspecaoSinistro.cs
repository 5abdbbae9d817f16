/*
 * Maps a vehicle damage inspection between the persistence entity, the UGC service object and this
 * business object. The UGC side numbers the damage level one below TipoMonta, so conversions shift
 * by one; the stored code is the raw TipoMonta value.
 */
namespace VistoriaPro.PELSATRA.Negocio
{
    using System.Linq;
    using VistoriaPro.PELSATRA.Negocio.Enums;

    public class InspecaoSinistro
    {
        public TipoMonta Monta { get; set; }

        public string BOSimilar { get; set; }

        public string NotaFiscalCompra { get; set; }

        public string NotaFiscalReparo { get; set; }

        public UF UFOrigem { get; set; }

        public InspecaoSinistro() { }

        public InspecaoSinistro(Persistencia.InspecaoSinistro i)
        {
            // A null stored code leaves Monta at its default value.
            if (i.CodTipoMonta.HasValue)
                Monta = (TipoMonta)i.CodTipoMonta.Value;
            BOSimilar = i.BOSimilar;
            NotaFiscalCompra = i.NotaFiscalCompra;
            NotaFiscalReparo = i.NotaFiscalReparo;
            // An unknown or null sigla yields null, which ConverteUGC and Persiste then skip.
            UFOrigem = UF.BuscarTodos().FirstOrDefault(u => u.Sigla == i.SiglaUfOrigemVeiculo);
        }

        public InspecaoSinistro(Servicos.UGC.InspecaoSinistro i)
        {
            // Adds one, e.g. UGC value 2 becomes TipoMonta 3.
            Monta = (TipoMonta) ((int)i.Monta + 1);
            BOSimilar = i.BOSimilar;
            NotaFiscalCompra = i.NotaFiscalCompra;
            NotaFiscalReparo = i.NotaFiscalReparo;
            if (i.UFOrigem != null)
                UFOrigem = UF.BuscarTodos().FirstOrDefault(u => u.Sigla == i.UFOrigem.Sigla);
        }

        public Servicos.UGC.InspecaoSinistro ConverteUGC()
        {
            Servicos.UGC.InspecaoSinistro ugc = new Servicos.UGC.InspecaoSinistro();
            ugc.BOSimilar = BOSimilar;
            ugc.NotaFiscalCompra = NotaFiscalCompra;
            ugc.NotaFiscalReparo = NotaFiscalReparo;
            // NaoInformado leaves ugc.Monta unset; otherwise subtracts one, undoing the
            // constructor's shift.
            if (Monta != TipoMonta.NaoInformado)
                ugc.Monta = (Servicos.UGC.TipoMonta)((int)Monta - 1);
            if ( UFOrigem != null )
                ugc.UFOrigem = UFOrigem.MapearUGC();

            return ugc;
        }

        public void Persiste(Persistencia.InspecaoSinistro i)
        {
            // Stores the enum value without offset, as the persistence constructor reads it back.
            i.CodTipoMonta = (int)Monta;
            i.BOSimilar = BOSimilar;
            i.NotaFiscalCompra = NotaFiscalCompra;
            i.NotaFiscalReparo = NotaFiscalReparo;
            if (UFOrigem != null)
                i.SiglaUfOrigemVeiculo = UFOrigem.Sigla;
        }
    }
}
