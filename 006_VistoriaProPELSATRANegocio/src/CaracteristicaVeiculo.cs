/*
 * Keeps a cached list of vehicle features from the local database and stores features received
 * from the UGC service. The service and database forms number certificates differently, so the
 * constructors translate the certificate while Persiste writes the translated value. Grava upserts
 * by code and clears the cache, after which BuscarTodos and Obter reload from the table.
 */
#region Importações

using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

#endregion

namespace VistoriaPro.PELSATRA.Negocio
{
    public class CaracteristicaVeiculo
    {
        #region Construtor

        public CaracteristicaVeiculo() { }

        private CaracteristicaVeiculo(Persistencia.CaracteristicaVeiculo c)
        {
            Codigo = c.CodCaracteristicaVeiculo;
            Nome = c.Nome;
            // The stored code is already in this type's Certificado numbering, since Persiste
            // writes (int)Certificado.
            Certificado = (Certificado)c.CodCertificado;
            Grupo = c.Grupo;
        }

        public CaracteristicaVeiculo(Servicos.UGC.CaracteristicaVeiculo c)
        {
            Codigo = c.Codigo;
            Nome = c.Nome;
            // The service enum runs one lower than Certificado: service value 0 becomes
            // Certificado 1, Persiste then stores 1, and the database constructor reads that 1
            // back unchanged.
            Certificado = (Certificado)(((int)c.Certificado) + 1);
            Grupo = c.Grupo;
        }
        #endregion

        #region Campos

        /// <summary>
        /// Process-wide cache; null until the first load and again after Grava.
        /// </summary>
        private static List<CaracteristicaVeiculo> _todos;

        #endregion

        #region Propriedades

        public int Codigo { get; set; }
        public string Nome { get; set; }
        public Certificado Certificado { get; set; }
        public string Grupo { get; set; }

        #endregion

        #region Métodos Privados

        private void Persiste(Persistencia.CaracteristicaVeiculo c)
        {
            c.CodCaracteristicaVeiculo = Codigo;
            c.Nome = Nome;
            c.CodCertificado = (int)Certificado;
            c.Grupo = Grupo;
        }

        #endregion

        #region Métodos Públicos

        public override string ToString()
        {
            return Nome;
        }

        #endregion

        #region Métodos Estáticos

        public static CaracteristicaVeiculo Obter(int codCaracteristicaVeiculo)
        {
            // Uses First, so an unknown code throws InvalidOperationException instead of returning
            // null.
            return BuscarTodos().First(x => x.Codigo == codCaracteristicaVeiculo);
        }

        /// <summary>
        /// Loaded once and kept until Grava resets it, so the next call reloads and sees the
        /// features it saved. The cache is assigned only after the query succeeds, so a
        /// failed load is retried on the next call.
        /// </summary>
        public static List<CaracteristicaVeiculo> BuscarTodos()
        {
            if (_todos == null)
            {
                var todos = new List<CaracteristicaVeiculo>();
                using (var d = new VistoriaProDataContext())
                {
                    var rows = d.CaracteristicaVeiculos.OrderBy(c => c.Nome);
                    todos.AddRange(rows.Select(item => new CaracteristicaVeiculo(item)));
                }
                _todos = todos;
            }
            return _todos;
        }

        public static void Grava(VistoriaPro.PELSATRA.Servicos.UGC.CaracteristicaVeiculo[] caracteristicas)
        {
            if (caracteristicas != null)
            {
                using (var d = new VistoriaProDataContext())
                {
                    foreach (var caracteristica in caracteristicas)
                    {
                        var t = new CaracteristicaVeiculo(caracteristica);

                        // The lookup by the feature's code decides update or insert; all rows go
                        // out in the one SubmitChanges below.
                        var banco = d.CaracteristicaVeiculos.FirstOrDefault(x => x.CodCaracteristicaVeiculo == t.Codigo);
                        if (banco == null)
                        {
                            banco = new VistoriaPro.PELSATRA.Negocio.Persistencia.CaracteristicaVeiculo();
                            d.CaracteristicaVeiculos.InsertOnSubmit(banco);
                        }

                        t.Persiste(banco);
                    }
                    d.SubmitChanges();
                    // Cleared after a successful submit, so the next read sees the new features.
                    _todos = null;
                }
            }
        }
        #endregion
    }
}
