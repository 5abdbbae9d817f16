/*
 * Holds an inspection's owner, vehicle, test and photo data, plus the gas-analysis readings
 * attached to it. Subclasses fill an inspection through Carrega from a persisted record, or
 * through the Copiar methods from a service order, a client, a postal lookup or service records,
 * and write it back through Persiste. Pass/fail state lives in Conforme; assigning the test list
 * recomputes it. DateTimePicker.MinimumDateTime stands for "no birth date" in memory and is turned
 * into null in storage and back. InspecaoAnaliseGases converts readings between the persistence
 * layer, the UGC service types and the equipment imports, shifting enum values by one where the
 * UGC enums are involved.
 */
#region Referências

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VistoriaPro.PELSATRA.Negocio.Enums;
using VistoriaPro.PELSATRA.Negocio.Persistencia;
using VistoriaPro.PELSATRA.Servicos;
using VistoriaPro.PELSATRA.Servicos.UGC;
using VistoriaPro.PELSATRA.Uteis.exception;
using VistoriaPro.Integracao;
using VistoriaPro.Integracao.AnaliseGases;
using Linq = System.Data.Linq;

#endregion

namespace VistoriaPro.PELSATRA.Negocio
{
    /// <summary>
    /// Base for concrete inspection kinds; the constructor is protected, and Carrega, Persiste and
    /// AdicionarFotosInspecaoMovel are protected helpers for derived classes.
    /// </summary>
    public abstract class Inspecao
    {
        #region Propriedades

        private List<InspecaoTeste> _todos;

        public int Codigo { get; set; }

        public string NumeroNF { get; set; }

        public string NumeroOS { get; set; }

        public DateTime DataInspecao { get; set; }

        public string Proprietario { get; set; }

        public string CPF { get; set; }

        public string CNPJ { get; set; }

        public string Endereco { get; set; }

        public string Municipio { get; set; }

        public UF UF { get; set; }

        public string CEP { get; set; }

        public string Telefone { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public string NomeCondutor { get; set; }

        public DateTime DataNascimento { get; set; }

        public bool Conforme { get; set; }

        public InspecaoVeiculo Veiculo { get; set; }

        /// <summary>
        /// Only derived classes can set this.
        /// </summary>
        public bool CarregouAnterior { get; protected set; }

        public int? NumeroOSIntegracao { get; set; }

        public int? CodigoUsuarioDigitacao { get; set; }

        /// <summary>
        /// Assigning a list marks the inspection as not conforming as soon as any test has
        /// Resultado Reprovado; an empty list gives Conforme true.
        /// </summary>
        public List<InspecaoTeste> Todos {
            get { return _todos; }
            set
            {
                _todos = value;
                Conforme = !Todos.Exists(t => t.Resultado == Enums.ResultadoTeste.Reprovado);
            }
        }

        /// <summary>
        /// Short time text of DataInspecao, formatted with the current culture.
        /// </summary>
        public string HoraInspecao { get { return DataInspecao.ToShortTimeString(); } }

        public string Resultado { get { return Conforme ? "Aprovado" : "Reprovado"; } }

        public List<InspecaoFoto> Fotos { get; set; }

        public DateTime? DataEmissao { get; set; }

        public Usuario InspetorCSV { get; set; }

        public Usuario ResponsavelTecnicoCSV { get; set; }

        /// <summary>
        /// Inverse view of Conforme. Setting true clears Conforme; setting false does nothing, so
        /// it never marks an inspection as conforming.
        /// </summary>
        public bool Inconforme
        {
            get { return !Conforme; }
            set { if (value) Conforme = false; }
        }

        public int? NumeroConsultaBIN { get; set; }

        public Checklist CheckList { get; set; }

        public int? CodigoBinarioBiometriaDedo { get; set; }

        public bool Reinspecao { get; set; }

        #endregion

        #region Construção

        protected Inspecao()
        {
            Fotos = new List<InspecaoFoto>();
        }

        #endregion

        #region Compartilhados

        /// <summary>
        /// Copies a stored record into this object. CPF and CNPJ are trimmed only when present. UF
        /// is matched on the state abbreviation regardless of case and stays null if none matches.
        /// A null birth date becomes DateTimePicker.MinimumDateTime, which Persiste turns back into
        /// null. Tests and photos are wrapped one by one, and photos are appended to the existing
        /// Fotos list.
        /// </summary>
        protected void Carrega(Persistencia.Inspecao i)
        {
            Codigo = i.CodInspecao;
            Proprietario = i.Proprietario;
            if (i.CPF != null)
                CPF = i.CPF.Trim();
            if (i.CNPJ != null)
                CNPJ = i.CNPJ.Trim();
            Endereco = i.Endereco;
            Municipio = i.Municipio;
            UF = UF.BuscarTodos().FirstOrDefault(u => u.Sigla.ToUpper() == i.SiglaUF.ToUpper());
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;
            DataNascimento = i.DataNascimento ?? DateTimePicker.MinimumDateTime;
            NumeroNF = i.NumeroNF;
            NumeroOS = i.NumeroOS;
            NumeroOSIntegracao = i.NumeroOSIntegracao;
            DataInspecao = i.DataInspecao;
            CodigoUsuarioDigitacao = i.CodigoUsuarioDigitacao;
            Reinspecao = i.Reinspecao;

            _todos = new List<InspecaoTeste>();
            foreach (var f in i.InspecaoTeste)
            {
                _todos.Add(new InspecaoTeste(f));
            }

            foreach (var f in i.InspecaoFoto)
            {
                Fotos.Add(new InspecaoFoto(f));
            }
        }

        protected void Persiste(Persistencia.Inspecao i)
        {
            i.Proprietario = Proprietario;
            // CPF, CNPJ and a null NumeroNF are normalised on this object as well as on the
            // record, so both end up holding the same values.
            if (!string.IsNullOrEmpty(CPF))
                CPF = CPF.Trim();
            if (!string.IsNullOrEmpty(CNPJ))
                CNPJ = CNPJ.Trim();
            i.CPF = CPF;
            i.CNPJ = CNPJ;
            // Null Endereco and Municipio become empty strings only in the record; the object
            // keeps its nulls.
            i.Endereco = Endereco ?? string.Empty;
            i.Municipio = Municipio ?? string.Empty;
            i.SiglaUF = UF.Sigla ?? string.Empty;
            i.CEP = CEP;
            i.Telefone = Telefone;
            i.Fax = Fax;
            i.Email = Email;
            // Reverses the birth-date sentinel set by Carrega and the Copiar methods:
            // MinimumDateTime is stored as null, any other date as itself.
            i.DataNascimento = DataNascimento == DateTimePicker.MinimumDateTime
                                   ? default(DateTime?)
                                   : DataNascimento;
            i.NomeCondutor = NomeCondutor;
            i.Conforme = Conforme;
            if (NumeroNF == null)
                NumeroNF = string.Empty;
            i.NumeroNF = NumeroNF;
            i.NumeroOS = NumeroOS;
            i.NumeroOSIntegracao = NumeroOSIntegracao;
            i.DataInspecao = DataInspecao;
            i.CodigoUsuarioDigitacao = CodigoUsuarioDigitacao;

            foreach (var f in Todos)
            {
                var it = new Persistencia.InspecaoTeste();
                f.Persiste(it);
                i.InspecaoTeste.Add(it);
            }

            i.DataEmissao = DataEmissao;
            i.NumeroConsultaBIN = NumeroConsultaBIN;
            // The checklist and the two portal users are stored by their Codigo, or null when not
            // set.
            i.CodChecklist = CheckList == null ? default(int?) : CheckList.Codigo;
            i.CodUsuarioPortalInspetor = InspetorCSV == null ? default(int?) : InspetorCSV.Codigo;
            i.CodUsuarioPortalResponsavelTecnico = ResponsavelTecnicoCSV == null
                                                       ? default(int?)
                                                       : ResponsavelTecnicoCSV.Codigo;

            i.Reinspecao = Reinspecao;
        }

        #endregion

        #region Virtuais

        public virtual void CarregaTestes(List<InspecaoTeste> testes1)
        {
            Todos = testes1;
            Conforme = !Todos.Exists(t => t.Resultado == Enums.ResultadoTeste.Reprovado);
        }

        /// <summary>
        /// Fills the address from a postal lookup, keeping the current street text when
        /// manterEndereco is true. UF uses First, so an abbreviation with no match throws
        /// InvalidOperationException instead of leaving UF null.
        /// </summary>
        public virtual void CopiarCEP(Logradouro logradouro, bool manterEndereco)
        {
            if (!manterEndereco)
                Endereco = logradouro.Nome;
            CEP = logradouro.Cep;
            Municipio = logradouro.Municipio;
            UF = UF.BuscarTodos().First(u => u.Sigla.ToUpper() == logradouro.Uf.ToUpper());
        }

        /// <summary>
        /// Copies the client's contact and document fields; driver name and birth date are left
        /// untouched.
        /// </summary>
        public virtual void CopiarCliente(Cliente cliente)
        {
            Proprietario = cliente.Proprietario;
            Endereco = cliente.Endereco;
            CEP = cliente.CEP;
            Municipio = cliente.Municipio;
            UF = cliente.UF;
            Telefone = cliente.Telefone;
            Fax = cliente.Fax;
            Email = cliente.Email;
            CPF = cliente.CPF;
            CNPJ = cliente.CNPJ;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Fills owner data from a service order, keeping both the formatted OS number and the
        /// numeric one for integration.
        /// </summary>
        public void CopiarOrdemServico(OrdemServico os)
        {
            NumeroOS = os.NumeroFormatado;
            NumeroOSIntegracao = os.Numero;
            Proprietario = os.NomeProprietario;
            CPF = os.CPFProprietario;
            CNPJ = os.CNPJProprietario;
            var bairro = (os.BairroProprietario ?? string.Empty);
            // Joins street, number, complement and district with single spaces and trims only the
            // ends. For example "Rua A", "10", null complement and "Centro" give "Rua A 10
            // Centro", with the double space left inside.
            Endereco = string.Format("{0} {1} {2} {3}", os.EnderecoProprietario, os.NumeroEnderecoProprietario, os.ComplementoEnderecoProprietario, bairro).Trim();
            CEP = os.CEPProprietario;
            Telefone = os.TelefoneProprietario;
            Fax = os.FaxProprietario;
            Email = os.EmailProprietario;
            NomeCondutor = os.NomeCondutor;
            // Birth date, municipality and UF are overwritten only when the order has them, so
            // earlier values survive otherwise.
            if (os.DataNascimentoProprietario.HasValue)
                DataNascimento = os.DataNascimentoProprietario.Value;
            if (os.CidadeProprietario != null)
            {
                Municipio = os.CidadeProprietario.Nome;
                UF = UF.Obter(os.CidadeProprietario.UF.Sigla);
            }

            NumeroNF = os.NumeroNF;
        }

        /// <summary>
        /// Copies owner data from a UGC GLP record. Unlike CopiarOrdemServico, it always overwrites
        /// the birth date, using the MinimumDateTime sentinel when the source has none. The UF
        /// match is case-sensitive and gives null when nothing matches.
        /// </summary>
        public void CopiarDadosProprietario(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoGLPFracionado glp)
        {
            NumeroOS = glp.NumeroOS;
            NumeroNF = glp.NumeroNF;
            Proprietario = glp.Proprietario;
            CPF = glp.CPF;
            CNPJ = glp.CNPJ;
            DataNascimento = glp.DataNascimento.HasValue ? glp.DataNascimento.Value : DateTimePicker.MinimumDateTime;
            CEP = glp.CEP;
            Endereco = glp.Endereco;
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == glp.UF.Sigla);
            Municipio = glp.Municipio;
            Telefone = glp.Telefone;
            Fax = glp.Fax;
            Email = glp.Email;
        }

        /// <summary>
        /// Same mapping as the GLP overload, for a UGC Inmetro record, with the same birth-date
        /// sentinel and case-sensitive UF match.
        /// </summary>
        public void CopiarDadosProprietario(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoInmetro inspecao)
        {
            NumeroOS = inspecao.NumeroOS;
            NumeroNF = inspecao.NumeroNF;
            Proprietario = inspecao.Proprietario;
            CPF = inspecao.CPF;
            CNPJ = inspecao.CNPJ;
            DataNascimento = inspecao.DataNascimento.HasValue ? inspecao.DataNascimento.Value : DateTimePicker.MinimumDateTime;
            CEP = inspecao.CEP;
            Endereco = inspecao.Endereco;
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == inspecao.UF.Sigla);
            Municipio = inspecao.Municipio;
            Telefone = inspecao.Telefone;
            Fax = inspecao.Fax;
            Email = inspecao.Email;
        }

        /// <summary>
        /// Fills the address with a fixed legal notice and blanks the CEP with eight spaces, one
        /// for each digit of a Brazilian postal code.
        /// </summary>
        public void SemEndereco()
        {
            CEP = "        ";
            Endereco = "Preenchimento não necessário, conforme artigo 3º da Resolução CONTRAN nº 310/2009";
        }

        /// <summary>
        /// Finds the first photo whose type name matches descricao regardless of case. Stored bytes
        /// are preferred; otherwise the in-memory image is converted. When nothing usable is found
        /// it returns an empty array, never null.
        /// </summary>
        public byte[] ObterFoto(string descricao)
        {
            if (Fotos != null)
            {
                var foto = Fotos.FirstOrDefault(x => x.TipoFoto != null && x.TipoFoto.Nome.ToUpper() == descricao.ToUpper());
                if (foto != null)
                {
                    if (foto.Foto != null && foto.Foto.Length > 0)
                        return foto.Foto;
                    if (foto.Imagem != null)
                        return VistoriaPro.PELSATRA.Uteis.Imagem.ImageToBytes(foto.Imagem);
                }
            }

            return new byte[0];
        }

        /// <summary>
        /// Builds an active photo from an image, storing both the image and its bytes. Codigo is
        /// the Codigo of the last photo in list order plus one, not the largest: codes 1, 5, 3 give
        /// 4, and an empty list gives 1. The type is looked up by name regardless of case and is
        /// null if no type matches.
        /// </summary>
        private void AdicionarFoto(System.Drawing.Image img, string tipoFoto, DateTime dataInspecao)
        {
            var inspecaoFoto = new InspecaoFoto();

            inspecaoFoto.Codigo = Fotos.Select(x => x.Codigo).LastOrDefault() + 1;
            inspecaoFoto.Foto = VistoriaPro.PELSATRA.Uteis.Imagem.ImageToBytes(img);
            inspecaoFoto.Imagem = img;
            inspecaoFoto.Ativo = true;
            inspecaoFoto.Movimento = true;
            inspecaoFoto.DataInspecao = dataInspecao;
            inspecaoFoto.TipoFoto = TipoFotoInspecao.BuscarTodos().FirstOrDefault(x => x.Nome.ToUpper() == tipoFoto.ToUpper());

            Fotos.Add(inspecaoFoto);
        }

        /// <summary>
        /// Adds the three captured images in a fixed order, all stamped with the capture time, so
        /// they get consecutive codes.
        /// </summary>
        protected void AdicionarFotosInspecaoMovel(InspecaoMovelCSV inspecaoMovel)
        {
            AdicionarFoto(inspecaoMovel.FotoTraseira, "Traseira", inspecaoMovel.DataHoraAquisicaoLocal);
            AdicionarFoto(inspecaoMovel.FotoDianteira, "Dianteira", inspecaoMovel.DataHoraAquisicaoLocal);
            AdicionarFoto(inspecaoMovel.FotoPanoramica, "Panorâmica", inspecaoMovel.DataHoraAquisicaoLocal);
        }

        /// <summary>
        /// Downloads bytes only for active photos linked to a UGC inspection (CodInspecaoUGC not
        /// zero), fetching them by CodigoBinario and replacing whatever Foto held.
        /// </summary>
        public void ObterFotosBinarios()
        {
            foreach (var foto in Fotos.Where(x => x.Ativo))
            {
                if (foto.CodInspecaoUGC != 0)
                {
                    var img = WSEnvioUGC.ObterFoto(foto.CodigoBinario);
                    foto.Foto = img;
                }
            }
        }

        public Usuario CopiarInspetorInspecaoMovel(InspecaoMovelCSV inspecaoMovel, Usuario inspecaoInspetor)
        {
            // Returns the inspection's inspector, or the capture's when the inspection has none.
            if (inspecaoInspetor == null)
            {
                if (inspecaoMovel.Inspetor != null)
                {
                    inspecaoInspetor = inspecaoMovel.Inspetor;
                }
            }
            return inspecaoInspetor;
        }

        #endregion

    }

    /// <summary>
    /// One gas-analysis reading at idle and high engine speed, with the CONAMA resolution used to
    /// judge it.
    /// </summary>
    public class InspecaoAnaliseGases
    {
        #region Propriedades

        public Enums.TipoAnaliseGases Tipo { get; set; }

        public int? RotacaoMarchaLenta { get; set; }

        public int? RotacaoMarchaAlta { get; set; }

        public int HCMarchaLenta { get; set; }

        public int HCMarchaAlta { get; set; }

        public decimal COMarchaLenta { get; set; }

        public decimal COMarchaAlta { get; set; }

        public decimal DiluicaoMarchaLenta { get; set; }

        public decimal DiluicaoMarchaAlta { get; set; }

        public Enums.ResolucaoAnaliseGases Resolucao { get; set; }

        public bool? Aprovado { get; set; }

        public string Equipamento { get; set; }

        /// <summary>
        /// Checkbox-style view of Resolucao; setting true selects the 1993 resolution, and setting
        /// false leaves it unchanged.
        /// </summary>
        public bool Resolucao7
        {
            get { return Resolucao == Enums.ResolucaoAnaliseGases.Conama71993; }
            set { if (value) Resolucao = Enums.ResolucaoAnaliseGases.Conama71993; }
        }

        /// <summary>
        /// Setting true selects the 2009 resolution; setting false leaves it unchanged.
        /// </summary>
        public bool Resolucao418
        {
            get { return Resolucao == Enums.ResolucaoAnaliseGases.Conama4182009; }
            set { if (value) Resolucao = Enums.ResolucaoAnaliseGases.Conama4182009; }
        }

        /// <summary>
        /// True only when Aprovado is explicitly false; null counts as not rejected. Setting false
        /// does nothing.
        /// </summary>
        public bool Reprovado
        {
            get { return Aprovado != null && !Aprovado.Value; }
            set { if (value) Aprovado = false; }
        }

        /// <summary>
        /// Three-state text: "Aprovado", "Reprovado", or an empty string when no result is set.
        /// </summary>
        public string Resultado
        {
            get { return Aprovado != null ? Aprovado.Value ? "Aprovado" : "Reprovado" : string.Empty; }
        }

        #endregion

        #region Construção

        /// <summary>
        /// A new reading defaults to the 2009 resolution and to approved.
        /// </summary>
        public InspecaoAnaliseGases()
        {
            Resolucao = Enums.ResolucaoAnaliseGases.Conama4182009;
            Aprovado = true;
        }

        /// <summary>
        /// Stored codes are cast straight to the local enums, matching how Persiste writes them
        /// back with (int).
        /// </summary>
        public InspecaoAnaliseGases(Persistencia.InspecaoAnaliseGase i)
        {
            Tipo = (Enums.TipoAnaliseGases)i.CodTipoAnaliseGases;
            Resolucao = (Enums.ResolucaoAnaliseGases)i.CodResolucaoConama;
            RotacaoMarchaLenta = i.RotacaoMarchaLenta;
            RotacaoMarchaAlta = i.RotacaoMarchaAlta;
            HCMarchaLenta = i.HCMarchaLenta;
            HCMarchaAlta = i.HCMarchaAlta;
            COMarchaLenta = i.COMarchaLenta;
            COMarchaAlta = i.COMarchaAlta;
            DiluicaoMarchaLenta = i.DiluicaoMarchaLenta;
            DiluicaoMarchaAlta = i.DiluicaoMarchaAlta;
            Aprovado = i.Aprovado;
            Equipamento = i.Equipamento;
        }

        /// <summary>
        /// The UGC enums sit one below the local ones, so each value is raised by one: UGC Tipo 0
        /// becomes local value 1. ConverteUGC undoes this.
        /// </summary>
        public InspecaoAnaliseGases(VistoriaPro.PELSATRA.Servicos.UGC.InspecaoAnaliseGases i)
        {
            Tipo = (Enums.TipoAnaliseGases)i.Tipo + 1;
            Resolucao = (Enums.ResolucaoAnaliseGases)i.Resolucao + 1;
            RotacaoMarchaLenta = i.RotacaoMarchaLenta;
            RotacaoMarchaAlta = i.RotacaoMarchaAlta;
            HCMarchaLenta = i.HCMarchaLenta;
            HCMarchaAlta = i.HCMarchaAlta;
            COMarchaLenta = i.COMarchaLenta;
            COMarchaAlta = i.COMarchaAlta;
            DiluicaoMarchaLenta = i.DiluicaoMarchaLenta;
            DiluicaoMarchaAlta = i.DiluicaoMarchaAlta;
            Aprovado = i.Aprovado;
            Equipamento = i.Equipamento;
        }

        #endregion

        #region UGC

        /// <summary>
        /// Builds the UGC service form of the reading, lowering Tipo and Resolucao by one to
        /// reverse the shift in the UGC constructor.
        /// </summary>
        public VistoriaPro.PELSATRA.Servicos.UGC.InspecaoAnaliseGases ConverteUGC()
        {
            var tmp = new VistoriaPro.PELSATRA.Servicos.UGC.InspecaoAnaliseGases();

            tmp.COMarchaAlta = COMarchaAlta;
            tmp.COMarchaLenta = COMarchaLenta;
            tmp.DiluicaoMarchaAlta = DiluicaoMarchaAlta;
            tmp.DiluicaoMarchaLenta = DiluicaoMarchaLenta;
            tmp.HCMarchaAlta = HCMarchaAlta;
            tmp.HCMarchaLenta = HCMarchaLenta;
            tmp.RotacaoMarchaAlta = RotacaoMarchaAlta;
            tmp.RotacaoMarchaLenta = RotacaoMarchaLenta;
            tmp.Tipo = (VistoriaPro.PELSATRA.Servicos.UGC.TipoAnaliseGases)Tipo - 1;
            tmp.Resolucao = (VistoriaPro.PELSATRA.Servicos.UGC.ResolucaoAnaliseGases)Resolucao - 1;
            tmp.Aprovado = Aprovado;
            tmp.Equipamento = Equipamento;

            return tmp;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Appends a new row to the given collection on every call; it does not look for or update
        /// an existing row.
        /// </summary>
        public void Persiste(Linq.EntitySet<Persistencia.InspecaoAnaliseGase> i)
        {
            var i2 = new Persistencia.InspecaoAnaliseGase();
            i2.CodTipoAnaliseGases = (int)Tipo;
            i2.CodResolucaoConama = (int)Resolucao;
            i2.RotacaoMarchaAlta = RotacaoMarchaAlta;
            i2.RotacaoMarchaLenta = RotacaoMarchaLenta;
            i2.HCMarchaLenta = HCMarchaLenta;
            i2.HCMarchaAlta = HCMarchaAlta;
            i2.COMarchaLenta = COMarchaLenta;
            i2.COMarchaAlta = COMarchaAlta;
            i2.DiluicaoMarchaLenta = DiluicaoMarchaLenta;
            i2.DiluicaoMarchaAlta = DiluicaoMarchaAlta;
            i2.Aprovado = Aprovado;
            i2.Equipamento = Equipamento;
            i.Add(i2);
        }

        #endregion

        #region Neutro

        /// <summary>
        /// Maps a reading from the equipment integration. It starts from the default constructor,
        /// so Resolucao stays at the 2009 resolution. Aprovado is then replaced by the source
        /// value, and Equipamento is copied only when non-empty, otherwise it stays null.
        /// </summary>
        public static InspecaoAnaliseGases Mapear(DadosAnaliseGases e)
        {
            InspecaoAnaliseGases i = new InspecaoAnaliseGases();
            i.Tipo = (Enums.TipoAnaliseGases)e.Tipo;
            i.RotacaoMarchaLenta = e.RotacaoMarchaLenta;
            i.RotacaoMarchaAlta = e.RotacaoMarchaAlta;
            i.HCMarchaLenta = e.HCMarchaLenta;
            i.HCMarchaAlta = e.HCMarchaAlta;
            i.COMarchaLenta = e.COMarchaLenta;
            i.COMarchaAlta = e.COMarchaAlta;
            i.DiluicaoMarchaLenta = e.DiluicaoMarchaLenta;
            i.DiluicaoMarchaAlta = e.DiluicaoMarchaAlta;
            i.Aprovado = e.Aprovado;
            if (!string.IsNullOrEmpty(e.Equipamento))
                i.Equipamento = e.Equipamento;
            return i;
        }

        /// <summary>
        /// Reads a NAPROPC Multigas file with an empty search key. A null result raises
        /// NegocioException, while an empty sequence gives an empty list.
        /// </summary>
        public static List<InspecaoAnaliseGases> ImportarNAPROPCMultigas(string arquivo)
        {
            IBuscaAnaliseGases buscaAnaliseGases = FabricaIntegracao.CriaIntegracaoAnaliseGases(SistemaIntegracaoAnaliseGases.NAPROPC_Multigas, arquivo);
            IEnumerable<DadosAnaliseGases> resultado = buscaAnaliseGases.Buscar(string.Empty);

            if (resultado == null)
            {
                throw new NegocioException("Nenhum dado encontrado!");
            }

            return resultado.Select(InspecaoAnaliseGases.Mapear).ToList();
        }

        /// <summary>
        /// Same flow for a Tecnomotor Valise file: empty search key, NegocioException on a null
        /// result, one mapped reading per record.
        /// </summary>
        public static List<InspecaoAnaliseGases> ImportarTecnomotor(string arquivo)
        {
            IBuscaAnaliseGases buscaAnaliseGases = FabricaIntegracao.CriaIntegracaoAnaliseGases(SistemaIntegracaoAnaliseGases.Tecnomotor_Valise, arquivo);
            IEnumerable<DadosAnaliseGases> resultado = buscaAnaliseGases.Buscar(string.Empty);

            if (resultado == null)
            {
                throw new NegocioException("Nenhum dado encontrado!");
            }

            return resultado.Select(InspecaoAnaliseGases.Mapear).ToList();
        }

        /// <param name="caminho">Caminho da pasta onde se encontra o arquivo.</param>
        public static List<InspecaoAnaliseGases> ImportarAlfatest(string caminho, string placa)
        {
            // The Alfatest integration reads a fixed file name inside the given folder and, unlike
            // the other imports, searches by the vehicle plate.
            caminho = System.IO.Path.Combine(caminho, "geral.xml");
            IBuscaAnaliseGases buscaAnaliseGases = FabricaIntegracao.CriaIntegracaoAnaliseGases(SistemaIntegracaoAnaliseGases.Alfatest_All_Gas_CGM, caminho);
            IEnumerable<DadosAnaliseGases> resultado = buscaAnaliseGases.Buscar(placa);

            if (resultado == null)
            {
                throw new NegocioException("Nenhum dado encontrado!");
            }

            return resultado.Select(InspecaoAnaliseGases.Mapear).ToList();
        }

        #endregion
    }
}
