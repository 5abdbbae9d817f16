/*
 * Holds the single organ record the application runs under, as a lazily created shared instance.
 * The parameterless constructor reads the first stored Orgao row and resolves its municipalities
 * through the Municipio cache. Atualizar fetches the organ by code from the UGC service and stores
 * its users. It then builds a new instance from the service data, rewrites the local table through
 * Persiste, records the code in the Programa settings, and only then swaps the shared instance. On
 * failure it restores the previous code and instance and rethrows. Read-only properties derive
 * status flags from the type, situation, validity date and state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Uteis.exception;

namespace VistoriaPro.PELSATRA.Negocio
{
    public class Orgao
    {
        /// <summary>
        /// Shared instance returned by Instancia; only a successful Atualizar replaces it.
        /// </summary>
        private static Orgao _instance = null;

        /// <summary>
        /// When the table has no row, every property keeps its default: Codigo is 0, the strings
        /// are null and Municipios is null.
        /// </summary>
        private Orgao()
        {
            using (VistoriaProDataContext context = new VistoriaProDataContext())
            {
                var orgao = (from o in context.Orgaos
                             select o).FirstOrDefault();

                if (orgao != null)
                {
                    this.Codigo = orgao.CodOrgao;
                    this.CodigoEmpresa = orgao.CodEmpresa;
                    this.NumeroOIASV = orgao.NumeroOIASV;
                    this.NumeroOIAIV = orgao.NumeroOIAIV;
                    this.NumeroOIAPP = orgao.NumeroOIAPP;
                    this.NumeroDescontaminador = orgao.NumeroDescontaminador;
                    this.NomeFantasia = orgao.NomeFantasia;
                    this.RazaoSocial = orgao.RazaoSocial;
                    this.CNPJ = orgao.CNPJ;
                    this.Endereco = orgao.Endereco;
                    // First throws InvalidOperationException when the stored municipality code is
                    // not in Municipio.BuscarTodos, so the municipality cache must hold it for
                    // construction to succeed.
                    this.Municipio = Municipio.BuscarTodos().First(m => m.Codigo == orgao.CodMunicipio);
                    this.CEP = orgao.CEP;
                    this.Telefone = orgao.Telefone;
                    this.Fax = orgao.Fax;
                    this.Email = orgao.Email;
                    // The stored integer codes are cast straight to the enums, with no check that
                    // the value is defined.
                    this.Tipo = (TipoOrgao)orgao.CodTipoOrgao;
                    this.Circunscricao = orgao.Circunscricao;
                    this.Situacao = (SituacaoOrgao)orgao.CodSituacaoOrgao;
                    this.DataValidade = orgao.DataValidade;

                    this.Municipios = new List<Municipio>();

                    // Each linked OrgaoMunicipio row is resolved against the same cache, and an
                    // unknown code throws as above.
                    foreach (OrgaoMunicipio m in orgao.OrgaoMunicipios)
                    {
                        this.Municipios.Add(Municipio.BuscarTodos().First(x => x.Codigo == m.CodMunicipio));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the instance from service data; unlike the stored-row constructor, a missing main
        /// municipality raises a NegocioException with a message for the user.
        /// </summary>
        private Orgao(VistoriaPro.PELSATRA.Servicos.UGC.Orgao o)
        {
            Municipio cidade = Municipio.BuscarTodos().FirstOrDefault(m => m.Codigo == o.Cidade.Codigo);

            if (cidade == null)
            {
                throw new NegocioException("Município de código " + o.Cidade.Codigo + " não encontrado. Revise o cadastro do órgão.");
            }

            this.Codigo = o.Codigo;
            this.CodigoEmpresa = o.CodigoEmpresa;

            // An absent optional number leaves its property at the default: 0 for NumeroOIASV,
            // null for the nullable ones.
            if (o.CodigoOIASV.HasValue)
                this.NumeroOIASV = o.CodigoOIASV.Value;

            if (o.CodigoOIAPP.HasValue)
                this.NumeroOIAPP = o.CodigoOIAPP.Value;

            if (o.CodigoDescontaminador.HasValue)
                this.NumeroDescontaminador = o.CodigoDescontaminador.Value;

            this.NumeroOIAIV = o.CodigoOIAIV;
            this.NomeFantasia = o.NomeFantasia;
            this.RazaoSocial = o.RazaoSocial;
            // CNPJ arrives as an object, and only its Valor text is kept.
            this.CNPJ = o.CNPJ.Valor;
            this.Endereco = o.Endereco;
            this.Municipio = cidade;
            this.CEP = o.CEP;
            this.Telefone = o.Telefone;
            this.Fax = o.Fax;
            this.Email = o.Email;
            // Type and situation arrive as service codes and are translated through the lookup
            // tables returned by Enums.
            this.Tipo = Negocio.Enums.Enums.SiglasUGCTipoOrgao()[o.Tipo];
            this.Situacao = Negocio.Enums.Enums.SiglasUGCSituacaoOrgao()[o.Situacao];
            this.DataValidade = o.DataValidade;

            // Without a jurisdiction, Circunscricao and Municipios stay null, and Persiste then
            // writes no municipality links.
            if (o.Circunscricao != null)
            {
                this.Circunscricao = o.Circunscricao.Nome;
                this.Municipios = new List<Municipio>();

                foreach (var m in o.Circunscricao.Cidades)
                {
                    this.Municipios.Add(Municipio.BuscarTodos().First(x => x.Codigo == m.Codigo));
                }
            }
        }

        /// <summary>
        /// Created from the stored row on first read; later reads return the same object until
        /// Atualizar replaces it.
        /// </summary>
        public static Orgao Instancia
        {
            get
            {
                if (_instance == null)
                    _instance = new Orgao();

                return _instance;
            }
        }

        /// <summary>
        /// Any situation other than Ativo counts as suspended.
        /// </summary>
        public bool Suspenso { get { return this.Situacao != VistoriaPro.PELSATRA.Negocio.Enums.SituacaoOrgao.Ativo; } }

        /// <summary>
        /// Only the date parts are compared, so the credential still counts as valid on the
        /// validity day itself and expires the day after.
        /// </summary>
        public bool CredenciamentoVencido { get { return this.DataValidade.Date < DateTime.Now.Date; } }

        public int Codigo { get; private set; }

        public int CodigoEmpresa { get; private set; }

        public int NumeroOIASV { get; private set; }

        public int? NumeroOIAIV { get; private set; }

        public int? NumeroOIAPP { get; private set; }

        public int? NumeroDescontaminador { get; set; }

        public string NomeFantasia { get; private set; }

        public string RazaoSocial { get; private set; }

        public string CNPJ { get; private set; }

        public string Endereco { get; private set; }

        public Municipio Municipio { get; private set; }

        public string CEP { get; private set; }

        public string Telefone { get; private set; }

        public string Fax { get; private set; }

        public string Email { get; private set; }

        public TipoOrgao Tipo { get; private set; }

        public string Circunscricao { get; private set; }

        public SituacaoOrgao Situacao { get; private set; }

        public DateTime DataValidade { get; private set; }        

        public List<Municipio> Municipios { get; private set; }

        /// <summary>
        /// True only for an ITL whose main municipality lies in the state with acronym BA; a null
        /// Municipio gives false instead of throwing.
        /// </summary>
        public bool ITLBahia { get { return (this.Tipo == TipoOrgao.ITL) && (this.Municipio != null) && (this.Municipio.UF.Sigla == "BA"); } }

        public bool ECVBahia { get { return (this.Tipo == TipoOrgao.ECV) && (this.Municipio != null) && (this.Municipio.UF.Sigla == "BA"); } }

        public bool ECV { get { return (this.Tipo == TipoOrgao.ECV); } }

        /// <summary>
        /// Queues the first stored row and its municipality links for deletion and inserts a fresh
        /// row built from this object, so one SubmitChanges replaces the record.
        /// </summary>
        private void Persiste()
        {
            using (VistoriaProDataContext context = new VistoriaProDataContext())
            {
                Persistencia.Orgao o = (from x in context.Orgaos select x).FirstOrDefault();

                if (o != null)
                {
                    context.OrgaoMunicipios.DeleteAllOnSubmit(o.OrgaoMunicipios);
                    context.Orgaos.DeleteOnSubmit(o);
                }

                o = new Persistencia.Orgao();

                o.CodOrgao = this.Codigo;
                o.CodEmpresa = this.CodigoEmpresa;
                o.NumeroOIASV = this.NumeroOIASV;
                o.NumeroOIAIV = this.NumeroOIAIV;
                o.NumeroOIAPP = this.NumeroOIAPP;
                o.NumeroDescontaminador = this.NumeroDescontaminador;

                o.NomeFantasia = this.NomeFantasia;
                o.RazaoSocial = this.RazaoSocial;
                o.CNPJ = this.CNPJ;
                o.Endereco = this.Endereco;
                // Municipio must be set here; the service constructor either sets it or throws.
                o.CodMunicipio = this.Municipio.Codigo;
                o.CEP = this.CEP;
                o.Telefone = this.Telefone;
                o.Fax = this.Fax;
                o.Email = this.Email;
                o.CodTipoOrgao = (int)this.Tipo;
                o.Circunscricao = this.Circunscricao;
                o.CodSituacaoOrgao = (int)this.Situacao;
                o.DataValidade = this.DataValidade;

                // Each link takes this instance's Codigo, matching the CodOrgao of the new row.
                if (this.Municipios != null)
                {
                    foreach (Municipio m in this.Municipios)
                    {
                        o.OrgaoMunicipios.Add(new Persistencia.OrgaoMunicipio { CodMunicipio = m.Codigo, CodOrgao = this.Codigo });
                    }
                }

                context.Orgaos.InsertOnSubmit(o);
                context.SubmitChanges();
            }
        }
                
        public void Atualizar()
        {
            // Refreshes from the service using the current code.
            this.Atualizar(this.Codigo);
        }

        /// <summary>
        /// Users are stored, the new organ is built and persisted, the code is saved to the
        /// settings and identification is configured; the shared instance is replaced only after
        /// every step succeeds.
        /// </summary>
        public void Atualizar(int codigo)
        {
            int codAntigo = this.Codigo;
            Orgao instanciaAntiga = _instance;

            try
            {
                // Codigo is changed on this object before the call so BuscaOrgao uses the new
                // code; the catch block puts the old value back.
                this.Codigo = codigo;
                VistoriaPro.PELSATRA.Servicos.UGC.Orgao orgao = VistoriaPro.PELSATRA.Servicos.WSEnvioUGC.BuscaOrgao(this.Codigo);

                // Users are written before the organ is built; if a later step fails, the catch
                // undoes only the code, the settings and the instance, not these writes or
                // Persiste's.
                Usuario.Grava(orgao.Usuarios);                

                Orgao instancia = new Orgao(orgao);
                instancia.Persiste();

                Programa.Instancia.CodOrgao = codigo;
                Programa.Instancia.Serialize();

                Programa.ConfigurarIdentificacao();

                //Quando tudo ocorrer bem... substitui a instância do órgão.
                _instance = instancia;
            }
            catch
            {
                //Volta para a instancia anterior caso ocorra algum erro
                Programa.Instancia.CodOrgao = codAntigo;
                // The settings are serialized again with the old code because the new code may
                // already have been written by the Serialize call above.
                Programa.Instancia.Serialize();
                this.Codigo = codAntigo;
                _instance = instanciaAntiga;

                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// ECV organs show the code and the uppercase trade name; others also show the OIA-SV
        /// number padded with zeros to four digits, so code 12, name "abc" and number 7 give "12 -
        /// ABC OIA-SV: 0007".
        /// </summary>
        public override string ToString()
        {
            if(this.Tipo == TipoOrgao.ECV)
            {
                return string.Format("{0} - {1}", this.Codigo, this.NomeFantasia.ToUpper());    
            }
            else
            {
                string nomeFantasia = this.NomeFantasia ?? string.Empty;
                return string.Format("{0} - {1} OIA-SV: {2}", this.Codigo, nomeFantasia.ToUpper(), this.NumeroOIASV.ToString().PadLeft(4,'0'));
            }
        }
    }
}
