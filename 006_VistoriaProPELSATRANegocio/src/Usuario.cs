using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Inspector or technical manager. The local Usuario table keeps the users of the portal
    /// (CodUGC is their portal code); the portal lists, read from the UGC service, also carry the
    /// biometric and ZALDENEX codes. In both Codigo is the portal code, which the program also
    /// sends and reads as the user's DENATRAN number.
    /// </summary>
    public class Usuario
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string CPF { get; set; }
        public string CREA { get; set; }
        public int? NumeroDENATRAN { get; set; }
        public int? CodUGC { get; set; }
        public bool Inspetor { get; set; }
        public bool ResponsavelTecnico { get; set; }
        public int? CodBinarioBiometriaDedo { get; set; }
        public int? CodZALDENEX { get; set; }

        public Usuario()
        {
        }

        private Usuario(Persistencia.Usuario u)
        {
            Codigo = u.CodUGC.GetValueOrDefault();
            Nome = u.Nome;
            CPF = u.CPF;
            CREA = u.CREA;
            NumeroDENATRAN = u.NumeroUsuarioDENATRAN;
            CodUGC = u.CodUGC;
            Inspetor = u.Inspetor;
            ResponsavelTecnico = u.ResponsavelTecnico;
        }

        private Usuario(Servicos.UGC.UsuarioPortal u)
        {
            Codigo = u.Codigo;
            CodUGC = u.Codigo;
            Nome = u.Nome;
            CPF = u.CPF;
            CREA = u.CREA;
            NumeroDENATRAN = u.NumeroDENATRAN;
            Inspetor = u.Inspetor;
            ResponsavelTecnico = u.ResponsavelTecnico;
            CodBinarioBiometriaDedo = u.CodBinarioBiometriaDedo;
            CodZALDENEX = u.CodZALDENEX;
        }

        public override string ToString()
        {
            return Nome;
        }

        /// <summary>
        /// Every user of the local table, by name; read from the database on each call.
        /// </summary>
        public static List<Usuario> BuscarTodos()
        {
            using (var db = new VistoriaProDataContext())
            {
                return db.Usuarios.OrderBy(u => u.Nome).ToList().Select(u => new Usuario(u)).ToList();
            }
        }

        /// <summary>
        /// By portal code; null when the code is null or not in the table.
        /// </summary>
        public static Usuario BuscarPorCodigo(int? codigo)
        {
            if (!codigo.HasValue) return null;
            return BuscarTodos().FirstOrDefault(u => u.Codigo == codigo.Value);
        }

        /// <summary>
        /// Upserts each portal user by CodUGC; users missing from the array are kept. A null
        /// array does nothing.
        /// </summary>
        public static void Grava(Servicos.UGC.UsuarioPortal[] usuarios)
        {
            if (usuarios == null) return;
            using (var db = new VistoriaProDataContext())
            {
                foreach (var u in usuarios)
                {
                    Persistencia.Usuario banco = db.Usuarios.FirstOrDefault(x => x.CodUGC == u.Codigo);
                    if (banco == null)
                    {
                        banco = new Persistencia.Usuario { CodUGC = u.Codigo };
                        db.Usuarios.InsertOnSubmit(banco);
                    }
                    banco.Nome = u.Nome;
                    banco.CPF = u.CPF;
                    banco.CREA = u.CREA;
                    banco.NumeroUsuarioDENATRAN = u.NumeroDENATRAN;
                    banco.Inspetor = u.Inspetor;
                    banco.ResponsavelTecnico = u.ResponsavelTecnico;
                }
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// The company's portal users that are inspectors, from its parameters in the UGC service.
        /// </summary>
        public static List<Usuario> ListarUsuarioPortalInspetor()
        {
            return ListarUsuarioPortal().Where(u => u.Inspetor).ToList();
        }

        /// <summary>
        /// The company's portal users that are technical managers, from its parameters in the UGC service.
        /// </summary>
        public static List<Usuario> ListarUsuarioPortalRT()
        {
            return ListarUsuarioPortal().Where(u => u.ResponsavelTecnico).ToList();
        }

        private static IEnumerable<Usuario> ListarUsuarioPortal()
        {
            return Servicos.WSEnvioUGC.ObterParametroEmpresa(Orgao.Instancia.CodigoEmpresa).UsuariosPortal.Select(u => new Usuario(u));
        }
    }
}
