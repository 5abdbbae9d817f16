/*
 * Holds a client's identity and contact data, filled from an inspection, from the DENATRAN fields
 * of an SCLV laudo, or from another Cliente. Each public save copies the source into this instance
 * and then runs one shared upsert that finds the stored row by CPF, or by CNPJ when CPF is empty,
 * overwrites every column and reads the key back into Codigo. Searching goes either to the local
 * Cliente table through a parameterized SQL query with optional filters, or to the UGC service.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using VistoriaPro.PELSATRA.Negocio.Persistencia;

namespace VistoriaPro.PELSATRA.Negocio
{
    using UGC = VistoriaPro.PELSATRA.Servicos.UGC;

    public class Cliente
    {
        public int Codigo { get; set; }
        public string Proprietario { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
        public string Endereco { get; set; }
        public UF UF { get; set; }
        public string Municipio { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public DateTime? DataNascimento { get; set; }

        /// <summary>
        /// Overwrites every contact field from the inspection; Codigo is not touched here and is
        /// set only by a save.
        /// </summary>
        private void CopiarInspecao(Inspecao inspecao)
        {
            Proprietario = inspecao.Proprietario;
            CPF = inspecao.CPF;
            CNPJ = inspecao.CNPJ;
            Endereco = inspecao.Endereco;
            CEP = inspecao.CEP;
            Municipio = inspecao.Municipio;
            UF = inspecao.UF;
            Telefone = inspecao.Telefone;
            Fax = inspecao.Fax;
            Email = inspecao.Email;
            DataNascimento = inspecao.DataNascimento;
        }

        /// <summary>
        /// Takes the DENATRAN fields of the laudo, with municipio name and UF both read from
        /// MunicipioDENATRAN. Fax and Email are not copied, so they keep whatever this instance
        /// already held and are saved with those values.
        /// </summary>
        private void CopiarInspecaoDestinatario(InspecaoLaudoSCLV inspecao)
        {
            Proprietario = inspecao.ProprietarioDENATRAN;
            CPF = inspecao.CPFDENATRAN;
            CNPJ = inspecao.CNPJDENATRAN;
            Endereco = inspecao.EnderecoDENATRAN;
            CEP = inspecao.CEPDENATRAN;
            Municipio = inspecao.MunicipioDENATRAN.Nome;
            UF = inspecao.MunicipioDENATRAN.UF;
            Telefone = inspecao.TelefoneDENATRAN;
            DataNascimento = inspecao.DataNascimento;
        }

        private void CopiarCliente(Cliente cliente)
        {
            Proprietario = cliente.Proprietario;
            CPF = cliente.CPF;
            CNPJ = cliente.CNPJ;
            Endereco = cliente.Endereco;
            CEP = cliente.CEP;
            UF = cliente.UF;
            Municipio = cliente.Municipio;
            CEP = cliente.CEP;
            Telefone = cliente.Telefone;
            Fax = cliente.Fax;
            Email = cliente.Email;
            DataNascimento = cliente.DataNascimento;
        }

        /// <summary>
        /// Each public save first copies into this instance and then runs the shared upsert, so
        /// afterwards the instance holds the copied data and, after a successful submit, the stored
        /// Codigo.
        /// </summary>
        public void GravaDestinatario(InspecaoLaudoSCLV inspecao)
        {
            CopiarInspecaoDestinatario(inspecao);
            Grava();
        }

        public void Grava(Inspecao inspecao)
        {
            CopiarInspecao(inspecao);
            Grava();
        }

        public void GravaCliente(Cliente cliente)
        {
            CopiarCliente(cliente);
            Grava();
        }

        /// <summary>
        /// Opens its own data context, finds or creates one row, overwrites it from this instance
        /// and submits.
        /// </summary>
        private void Grava()
        {
            try
            {
                using (var ctx = new VistoriaProDataContext())
                {
                    // Matches on CPF whenever CPF is non-empty. A null or empty CPF falls back
                    // to matching on CNPJ.
                    Negocio.Persistencia.Cliente cliente = !string.IsNullOrEmpty(CPF) ? ctx.Cliente.FirstOrDefault(x => x.CPF == CPF) : ctx.Cliente.FirstOrDefault(x => x.CNPJ == CNPJ);
                    if (cliente == null)
                    {
                        cliente = new Negocio.Persistencia.Cliente();
                        ctx.Cliente.InsertOnSubmit(cliente);
                    }

                    // Every column is assigned, nulls included, so a field empty on this instance
                    // clears the stored value. The UF is stored only by its Sigla.
                    cliente.CEP = CEP;
                    cliente.CNPJ = CNPJ;
                    cliente.CPF = CPF;
                    cliente.Email = Email;
                    cliente.Endereco = Endereco;
                    cliente.Fax = Fax;
                    cliente.Municipio = Municipio;
                    cliente.Proprietario = Proprietario;
                    cliente.SiglaUF = UF.Sigla;
                    cliente.Telefone = Telefone;
                    cliente.DataNascimento = DataNascimento;

                    ctx.SubmitChanges();
                    // Read after SubmitChanges, so for a newly inserted row Codigo holds the key
                    // produced by the submit.
                    Codigo = cliente.CodCliente;
                }
            }
            catch (Exception e)
            {
                string s = e.Message;
            }
        }

        /// <summary>
        /// Each filter is optional: a null or empty argument adds no condition, so three empty
        /// arguments return every client. Proprietario matches anywhere in the name, while CPF and
        /// CNPJ must match exactly.
        /// </summary>
        public static List<Cliente> Buscar(string proprietario, string cpf, string cnpj)
        {
            List<Cliente> lista = new List<Cliente>();

            // WHERE 1=1 lets each optional filter be appended with a leading AND without tracking
            // which one comes first.
            string sql = "SELECT CodCliente, Proprietario, CPF, CNPJ, Endereco, Municipio, SiglaUF, CEP, Telefone, Fax, Email, DataNascimento FROM Cliente WHERE 1=1 ";

            SqlConnection conn = new SqlConnection(Banco.BaseVistoria);
            SqlCommand command = new SqlCommand();

            if (!string.IsNullOrEmpty(proprietario))
            {
                sql += "AND Proprietario LIKE @Proprietario ";
                // Wraps the term for a substring match: "Silva" becomes "%Silva%".
                proprietario = "%" + proprietario + "%";
                command.Parameters.AddWithValue("@Proprietario", proprietario);
            }

            if (!string.IsNullOrEmpty(cpf))
            {
                sql += "AND CPF = @CPF ";
                command.Parameters.AddWithValue("@CPF", cpf);
            }

            if (!string.IsNullOrEmpty(cnpj))
            {
                sql += "AND CNPJ = @CNPJ ";
                command.Parameters.AddWithValue("@CNPJ", cnpj);
            }

            command.Connection = conn;
            command.CommandText = sql;

            try
            {
                conn.Open();
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Cliente cliente = new Cliente();
                    cliente.Codigo = (int)reader["CodCliente"];
                    // Proprietario, Endereco and Municipio are read without a null check; a NULL
                    // column yields an empty string through DBNull.ToString.
                    cliente.Proprietario = reader["Proprietario"].ToString().Trim();
                    if (!reader.IsDBNull(reader.GetOrdinal("CPF")))
                    {
                        cliente.CPF = reader["CPF"].ToString().Trim();
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("CNPJ")))
                    {
                        cliente.CNPJ = reader["CNPJ"].ToString().Trim();
                    }

                    cliente.Endereco = reader["Endereco"].ToString().Trim();
                    cliente.Municipio = reader["Municipio"].ToString().Trim();
                    // Looks the UF up by sigla in UF.BuscarTodos for each row; a sigla with no
                    // match leaves UF null.
                    cliente.UF = (UF.BuscarTodos()).FirstOrDefault(u => u.Sigla == reader["SiglaUF"].ToString().Trim());

                    if (!reader.IsDBNull(reader.GetOrdinal("CEP")))
                    {
                        cliente.CEP = reader["CEP"].ToString().Trim();
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("Telefone")))
                    {
                        cliente.Telefone = reader["Telefone"].ToString().Trim();
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("Fax")))
                    {
                        cliente.Fax = reader["Fax"].ToString().Trim();
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("Email")))
                    {
                        cliente.Email = reader["Email"].ToString().Trim();
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("DataNascimento")))
                    {
                        // The date passes through its string form and Convert.ToDateTime, so it is
                        // parsed under the current culture.
                        cliente.DataNascimento = Convert.ToDateTime(reader["DataNascimento"].ToString().Trim());
                    }

                    lista.Add(cliente);

                }
            }
            catch (Exception e)
            {
                string s = e.Message;
                throw;
            }
            finally
            {
                // Runs whether reading succeeded or failed. After an error the exception is passed
                // on to the caller.
                if (conn.State != System.Data.ConnectionState.Closed)
                    conn.Close();
            }

            return lista;
        }

        /// <summary>
        /// Takes the same three filters but hands the search to the UGC service and returns its
        /// Pessoa list directly.
        /// </summary>
        public static List<UGC.Pessoa> BuscarUGC(string proprietario, string cpf, string cnpj)
        {
            return Servicos.WSEnvioUGC.BuscarCliente(proprietario, cpf, cnpj);
        }
    }




}
