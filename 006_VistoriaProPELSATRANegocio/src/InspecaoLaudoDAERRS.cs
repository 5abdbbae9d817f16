/*
 * Models a vehicle inspection report that is filled locally, sent to a remote service and read
 * back from it. An instance can be built with defaults, with defaults plus photos from a mobile
 * inspection, or from a record the service returned, whose saved test codes are resolved against
 * the local test catalogue. Grava saves the client, converts the report with ConverteZALDENEX and
 * sends it, then keeps the code, report number and check digit the service assigns. CopiarCSV
 * fills the report from a record fetched by number and check digit, and the static members wrap
 * single service calls for listing, fetching, deactivating and the prepaid balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VistoriaPro.PELSATRA.Negocio.Enums;
using ZALDENEX.Comum.Negocio.Dominio;

namespace VistoriaPro.PELSATRA.Negocio
{
    public sealed class InspecaoLaudoDAERRS : Inspecao
    {
        /// <summary>
        /// Set from the service response in Grava or copied from a fetched record; the
        /// parameterless constructors leave it at zero.
        /// </summary>
        public int NumeroLaudo { get; set; }
        public int DigitoVerificador { get; set; }
        public string NumeroFrota { get; set; }
        public string RegistroDAERRS { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public string NumeroCREAARTMultipla { get; set; }
        public string InformacoesAdicionais { get; set; }
        public string Observacao { get; set; }
        /// <summary>
        /// Stays null unless CopiarCSV finds a record or the source record carries it; it is sent
        /// unchanged either way.
        /// </summary>
        public Int32? NumeroCSV { get; set; }
        public Int32? DigitoVerificadorCSV { get; set; }
        /// <summary>
        /// Resolved by matching codes in the portal user lists, so it is null when no user matches.
        /// </summary>
        public Usuario Inspetor { get; set; }
        public Usuario Responsavel { get; set; }
        /// <summary>
        /// Only CarregarGruposTestes assigns this; no constructor does, so it is null until that
        /// call finds a checklist.
        /// </summary>
        public List<GrupoTeste> GruposTestes { get; set; }
        public List<InspecaoVeiculoCaracteristica> Caracteristicas { get; set; }

        public InspecaoLaudoDAERRS()
        {
            Novo();
        }

        /// <summary>
        /// Runs the same defaults as the parameterless constructor and then takes the photos of the
        /// given mobile inspection through the base class.
        /// </summary>
        public InspecaoLaudoDAERRS(InspecaoMovelCSV mov)
        {
            Novo();
            AdicionarFotosInspecaoMovel(mov);
        }

        /// <summary>
        /// Does not call Novo, so every field comes from the record or from local lookups; Veiculo,
        /// Caracteristicas and the test list are rebuilt as local objects.
        /// </summary>
        public InspecaoLaudoDAERRS(Servicos.ZALDENEX.InspecaoLITDAERRS i)
        {
            Codigo = i.Codigo;
            NumeroNF = i.NumeroNF;
            NumeroOS = i.NumeroOS;
            DataInspecao = i.DataInspecao;
            Proprietario = i.Proprietario;
            CPF = i.CPF;
            CNPJ = i.CNPJ;
            Endereco = i.Endereco;
            Municipio = i.Municipio;
            // The state is matched by its abbreviation against the local list, giving null when
            // none matches.
            UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == i.UF.Sigla);
            CEP = i.CEP;
            Telefone = i.Telefone;
            Fax = i.Fax;
            Email = i.Email;
            NomeCondutor = i.NomeCondutor;
            Conforme = i.Conforme;
            Veiculo = new InspecaoVeiculo(i.VeiculoAtual);
            // A missing birth date is stored as the picker's minimum date, and ConverteZALDENEX
            // turns that value back into null.
            DataNascimento = i.DataNascimento ?? DateTimePicker.MinimumDateTime;
            DataEmissao = i.DataEmissao;
            DataVencimento = i.DataVencimento;
            NumeroLaudo = i.NumeroLaudo;
            DigitoVerificador = i.DigitoVerificador;
            Inspetor = Usuario.ListarUsuarioPortalInspetor().FirstOrDefault(x => x.Codigo == i.Inspetor.Codigo);
            Responsavel = Usuario.ListarUsuarioPortalRT().FirstOrDefault(x => x.Codigo == i.ResponsavelTecnico.Codigo);
            Observacao = i.Observacao;
            NumeroFrota = i.NumeroFrota;
            RegistroDAERRS = i.RegistroDAERRS;
            InformacoesAdicionais = i.InformacoesAdicionais;
            NumeroCREAARTMultipla = i.NumeroCREAARTMultipla;
            NumeroCSV = i.NumeroCSV;
            DigitoVerificadorCSV = i.DigitoVerificadorCSV;
            Caracteristicas = i.Caracteristicas.Select(x => new InspecaoVeiculoCaracteristica(x)).ToList();

            // Starts from the default test list; when the record carries saved test codes, that
            // list is discarded and rebuilt from the codes alone.
            Todos = new List<InspecaoTeste>();
            CarregaTestes(Todos);
            if (i.TesteCodigos != null)
            {
                Todos = new List<InspecaoTeste>();
                Conforme = i.Conforme;
                foreach (var t in i.TesteCodigos)
                {
                    foreach (var g in GrupoTeste.BuscarTodos().Where(x => x.Codigo == t.CodGrupoTeste))
                    {
                        foreach (var it in g.Itens.Where(x => x.Codigo == t.CodItemTeste))
                        {
                            var te = it.Testes.FirstOrDefault(x => x.Codigo == t.CodTeste);
                            if (te != null)
                            {
                                Todos.Add(new InspecaoTeste(t, te));
                            }
                        }
                    }
                }
            }

            // Photos from the record are appended to whatever the base class already holds in
            // Fotos.
            Fotos.AddRange(i.Fotos.Select(x => new InspecaoFoto(x)));
        }

        private void Novo()
        {
            DataInspecao = DateTime.Now;
            DataEmissao = DateTime.Now;
            // Validity defaults to one year after emission; AddYears keeps the day of month,
            // clamping it when that day does not exist in the target month.
            DataVencimento = DataEmissao.AddYears(1);
            Conforme = true;
            // The default state is the one of the municipality configured for the current
            // organisation.
            UF = Orgao.Instancia.Municipio.UF;
            Observacao = Parametro.Instancia.ObservacaoLITDAERRS;
            InformacoesAdicionais = Parametro.Instancia.InformacoesAdicionaisLITDAERRS;
            Todos = new List<InspecaoTeste>();
            Veiculo = new InspecaoVeiculo();
            Veiculo.TipoDado = TipoDadosVeiculo.Atuais;
            Caracteristicas = InspecaoVeiculoCaracteristica.CaracteristicasLITDAERRS();
        }

        /// <summary>
        /// Appends on a new line; with Observacao "A" and a description "B" the result is "A",
        /// newline, "B", and an empty or null Observacao becomes just "B".
        /// </summary>
        public void AcrescentaObservacao(Observacao observacao)
        {
            Observacao = string.IsNullOrEmpty(Observacao) ? observacao.Descricao : Observacao + Environment.NewLine + observacao.Descricao;
        }

        /// <summary>
        /// The checklist code comes from the parameters; if no checklist has that code,
        /// GruposTestes keeps its previous value.
        /// </summary>
        public void CarregarGruposTestes()
        {
            var checklist = Checklist.BuscarTodos().FirstOrDefault(x => x.Codigo == Parametro.Instancia.ChecklistDAERRS);
            if (checklist != null)
                GruposTestes = checklist.GruposTeste;
        }

        private Servicos.ZALDENEX.InspecaoLITDAERRS ConverteZALDENEX()
        {
            var inspecao = new Servicos.ZALDENEX.InspecaoLITDAERRS();
            inspecao.Codigo = Codigo;
            // A null NumeroNF is replaced on this object as well, not only in the copy sent.
            if (NumeroNF == null) NumeroNF = string.Empty;
            inspecao.NumeroNF = NumeroNF;
            inspecao.NumeroOS = NumeroOS;
            inspecao.NumeroOSIntegracao = NumeroOSIntegracao;
            inspecao.DataInspecao = DataInspecao;
            inspecao.Proprietario = Proprietario;
            inspecao.CPF = CPF;
            inspecao.CNPJ = CNPJ;
            inspecao.Endereco = Endereco;
            // An address containing this placeholder text is sent empty, while the local value is
            // left as it is.
            if (inspecao.Endereco != null && inspecao.Endereco.Contains("Preenchimento não necessário")) inspecao.Endereco = string.Empty;
            inspecao.Municipio = Municipio;
            inspecao.UF = UF.MapearZALDENEX();
            inspecao.CEP = CEP;
            inspecao.Telefone = Telefone;
            inspecao.Fax = Fax;
            inspecao.Email = Email;
            inspecao.NomeCondutor = NomeCondutor;
            inspecao.Conforme = Conforme;
            // The typing user is always the portal user the program runs as, not the inspector.
            inspecao.UsuarioDigitacao = new Servicos.ZALDENEX.UsuarioPortal { Codigo = Programa.Instancia.CodigoUsuarioPortal };
            inspecao.DataEmissao = DataEmissao;
            inspecao.DataVencimento = DataVencimento;
            inspecao.DataNascimento = DataNascimento == DateTimePicker.MinimumDateTime ? null : (DateTime?)DataNascimento;
            inspecao.VeiculoAtual = Veiculo.ConverteZALDENEX();
            inspecao.TesteCodigos = Todos.Select(x => x.ConverteZALDENEX()).ToArray();
            inspecao.Caracteristicas = Caracteristicas.Select(x => x.ConverteZALDENEX()).ToArray();
            inspecao.NumeroFrota = NumeroFrota;
            inspecao.RegistroDAERRS = RegistroDAERRS;
            inspecao.NumeroCREAARTMultipla = NumeroCREAARTMultipla;
            inspecao.InformacoesAdicionais = InformacoesAdicionais;
            inspecao.Observacao = Observacao;
            inspecao.NumeroCSV = NumeroCSV;
            inspecao.DigitoVerificadorCSV = DigitoVerificadorCSV;
            // Inspetor and Responsavel must both be set and carry a CodZALDENEX; a null user or a
            // null code throws here and nothing is sent.
            inspecao.Inspetor = new Servicos.ZALDENEX.UsuarioPortal { Codigo = Inspetor.CodZALDENEX.Value };
            inspecao.ResponsavelTecnico = new Servicos.ZALDENEX.UsuarioPortal { Codigo = Responsavel.CodZALDENEX.Value };
            inspecao.UsuarioInspetor = new Servicos.ZALDENEX.UsuarioPortal { Codigo = Inspetor.CodZALDENEX.Value };
            inspecao.UsuarioResponsavelTecnico = new Servicos.ZALDENEX.UsuarioPortal { Codigo = Responsavel.CodZALDENEX.Value };

            return inspecao;
        }

        /// <summary>
        /// Declared with new, so a call through an Inspecao reference runs the base Grava instead
        /// of this one.
        /// </summary>
        public new void Grava()
        {
            var cliente = new Cliente();
            // The client is saved before the send; if the service call throws, that save has
            // already happened and Codigo, NumeroLaudo and DigitoVerificador keep their old
            // values.
            cliente.Grava(this);
            var inspecao = Servicos.WSEnvioZALDENEX.CadastrarLITDAERRS(ConverteZALDENEX(), Programa.Instancia.CodigoUsuarioPortal);
            // The service decides these three values, overwriting whatever the object held.
            Codigo = inspecao.Codigo;
            NumeroLaudo = inspecao.NumeroLaudo;
            DigitoVerificador = inspecao.DigitoVerificador;
        }

        public void CopiarCSV(Int32 numeroCSV, Int32 digitoVerificador)
        {
            // A null result leaves the report untouched.
            var csv = Servicos.WSEnvioZALDENEX.ObterCSV(numeroCSV, digitoVerificador);
            if (csv != null)
            {
                NumeroNF = csv.NumeroNF;
                NumeroOS = csv.NumeroOS;
                DataInspecao = csv.DataInspecao;
                Proprietario = csv.Proprietario;
                CPF = csv.CPF;
                CNPJ = csv.CNPJ;
                Endereco = csv.Endereco;
                Municipio = csv.Municipio;
                UF = UF.BuscarTodos().FirstOrDefault(x => x.Sigla == csv.UF.Sigla);
                CEP = csv.CEP;
                Telefone = csv.Telefone;
                Fax = csv.Fax;
                Email = csv.Email;
                NomeCondutor = csv.NomeCondutor;
                Veiculo = new InspecaoVeiculo(csv.VeiculoAtual);
                DataEmissao = csv.DataEmissao;
                DataVencimento = csv.DataVencimento;
                if (string.IsNullOrEmpty(Observacao)) Observacao = string.Empty;
                // Appended with no separator: "A" followed by "B" gives "AB".
                Observacao += csv.Observacao;
                NumeroCSV = csv.NumeroCSV;
                DigitoVerificadorCSV = csv.DigitoVerificadorCSV;

                // Only the first photo of each category is taken; they are added in the order
                // rear, front, panoramic, each only when present.
                var dianteira = csv.InspecaoMovel.Fotos.FirstOrDefault(x => x.CodCategoriaFoto == 12);
                var traseira = csv.InspecaoMovel.Fotos.FirstOrDefault(x => x.CodCategoriaFoto == 11);
                var panoramica = csv.InspecaoMovel.Fotos.FirstOrDefault(x => x.CodCategoriaFoto == 25);
                if (traseira != null)
                {
                    Fotos.Add(new InspecaoFoto
                    {
                        Foto = traseira.Foto,
                        TipoFoto = TipoFotoInspecao.BuscarTodosLITDAERRS().FirstOrDefault(x => x.Nome.ToLower() == "traseira"),
                        Movimento = true,
                        DataInspecao = csv.DataInspecao,
                        Ativo = true
                    });
                }
                if (dianteira != null)
                {
                    Fotos.Add(new InspecaoFoto
                    {
                        Foto = dianteira.Foto,
                        TipoFoto = TipoFotoInspecao.BuscarTodosLITDAERRS().FirstOrDefault(x => x.Nome.ToLower() == "dianteira"),
                        Movimento = true,
                        DataInspecao = csv.DataInspecao,
                        Ativo = true
                    });
                }
                if (panoramica != null)
                {
                    Fotos.Add(new InspecaoFoto
                    {
                        Foto = panoramica.Foto,
                        TipoFoto = TipoFotoInspecao.BuscarTodosLITDAERRS().FirstOrDefault(x => x.Nome.ToLower() == "panorâmica"),
                        Movimento = true,
                        DataInspecao = csv.DataInspecao,
                        Ativo = true
                    });
                }
            }
        }

        /// <summary>
        /// The service code whose balance is read comes from the application settings.
        /// </summary>
        public static SaldoEmpresa ObterSaldoPrePago()
        {
            return SaldoEmpresa.ObterSaldoPrePago(Properties.Settings.Default.CodigoServicoLitDaerRs);
        }

        public static List<Servicos.ZALDENEX.InspecaoLITDAERRS> Buscar(NumeroPlaca placa, NumeroChassi chassi,
            DateTime? dataInicial, DateTime? dataFinal, Int32? numeroLaudo)
        {
            // Plate and chassis reach the service as strings through the explicit conversions
            // defined on their types.
            return Servicos.WSEnvioZALDENEX.ListarLITDAERRS((string)placa, (string)chassi, dataInicial,
                dataFinal, numeroLaudo);
        }

        public static Servicos.ZALDENEX.InspecaoLITDAERRS Obter(Int32 numeroCertificado)
        {
            // Returns the service object as is, without turning it into an InspecaoLaudoDAERRS.
            return Servicos.WSEnvioZALDENEX.ObterLITDAERRS(numeroCertificado);
        }
        
        public static Servicos.ZALDENEX.LITDAERRSBinario ObterBinario(Int32 numeroCertificado)
        {
            // Fetches the binary form of the same report, again straight from the service.
            return Servicos.WSEnvioZALDENEX.ObterLITDAERRSBinario(numeroCertificado);
        }

        public static void Desativar(int codigo, string observacao, Usuario usuario, MotivoCancelamento motivo)
        {
            var up = new Servicos.ZALDENEX.UsuarioPortal();
            up.Codigo = usuario.Codigo;
            // The reason is shifted down by one before the cast, so a reason whose underlying
            // value is 3 is sent as 2.
            Servicos.WSEnvioZALDENEX.DesativarLITDAERRS(codigo, observacao, up.Codigo,
                (Servicos.ZALDENEX.MotivoCancelamentoInspecao)((int)motivo - 1));
        }
    }
}
