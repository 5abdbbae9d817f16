/*
 * Tests CompuCommand against the fixture's local database, which the constructor receives. Each
 * test uses its own Cor code (901, 902, 903), so tests do not see each other's rows. The tests
 * cover three ways in: a connection built from a connection string, an open connection shared with
 * plain SqlCommands, and a connection with a transaction. Plain ADO.NET calls check the results
 * independently of the class under test. Rows 901 and 902 stay in the table after their tests.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using Calnonex.Util.Data;
using Xunit;

namespace Banco.Tests
{
    [Collection("Banco")]
    public class CompuCommandTests
    {
        private readonly BancoLocal _banco;

        public CompuCommandTests(BancoLocal banco) { _banco = banco; }

        [Fact]
        public void GravaPelaConexaoDoMasterObjectELeDeVolta()
        {
            var cmd = new CompuCommand("INSERT INTO Cor (CodCor, Nome) VALUES (@CodCor, @Nome)") { ADODbString = _banco.BaseVistoria };
            // The connection is built from ADODbString and put back on the command before any Exec
            // call uses it.
            cmd.ConnectionDB = cmd.getConnection();
            cmd.SetParam("@CodCor", SqlDbType.Int, 901);
            cmd.SetParam("@Nome", SqlDbType.VarChar, "GRAFITE");
            cmd.ExecInsert();
            // The connection is closed here, so the read below runs through GetReader with
            // ConnectionDB closed.
            cmd.ConnectionDB.Close();

            cmd.CommandText = "SELECT Nome FROM Cor WHERE CodCor = @CodCor";
            // The parameter is set again for the new CommandText, with the same name and value as
            // for the insert.
            cmd.SetParam("@CodCor", SqlDbType.Int, 901);
            var dados = new DataSet();
            using (var leitor = cmd.GetReader())
                DataConvert.MontaDataTableInDataSet(ref dados, leitor, "Cor");
            Assert.Equal("GRAFITE", Assert.Single(dados.Tables["Cor"].Rows.Cast<DataRow>())["Nome"]);
        }

        [Fact]
        public void GravaAlteraEApagaComColecaoDeParametros()
        {
            // A single parameter collection, taken from a throwaway SqlCommand, serves the insert,
            // the update and the delete. Changing a value in it changes what the next call sends.
            var parametros = new SqlCommand().Parameters;
            parametros.Add("@CodCor", SqlDbType.Int).Value = 903;
            parametros.Add("@Nome", SqlDbType.VarChar).Value = "OCRE";
            using (var con = new SqlConnection(_banco.BaseVistoria))
            {
                con.Open();
                var cmd = new CompuCommand("", con);
                // Reads with a plain SqlCommand on the same open connection, so each check does
                // not depend on CompuCommand. ExecuteScalar gives null once the row is gone.
                Func<object> nome = () => new SqlCommand("SELECT Nome FROM Cor WHERE CodCor = 903", con).ExecuteScalar();
                cmd.ExecInsert("INSERT INTO Cor (CodCor, Nome) VALUES (@CodCor, @Nome)", parametros);
                Assert.Equal("OCRE", nome());
                parametros["@Nome"].Value = "SIENA";
                cmd.ExecUpdate("UPDATE Cor SET Nome = @Nome WHERE CodCor = @CodCor", parametros);
                Assert.Equal("SIENA", nome());
                cmd.ExecDelete("DELETE FROM Cor WHERE CodCor = @CodCor", parametros);
                Assert.Null(nome());
            }
        }

        [Fact]
        public void RollBackDesfazOComandoDaTransacao()
        {
            using (var con = new SqlConnection(_banco.BaseVistoria))
            {
                con.Open();
                // The insert runs before BeginTransaction, so it commits, and the rollback below
                // cannot remove it.
                new CompuCommand("INSERT INTO Cor (CodCor, Nome) VALUES (902, 'CINZA')", con).ExecInsert();
                var trans = con.BeginTransaction();
                var transacao = new CompuCommand("DELETE FROM Cor WHERE CodCor = 902", con, trans);
                transacao.ExecDelete();
                // Reads on the transaction's open connection leave it open for the rollback.
                transacao.CommandText = "SELECT COUNT(*) FROM Cor WHERE CodCor = 902";
                using (var leitor = transacao.GetReader())
                {
                    leitor.Read();
                    Assert.Equal(0, leitor.GetInt32(0));
                }
                // The subclass reads through the same connection and transaction, so it sees the
                // uncommitted delete: no row.
                Assert.Empty(new Tabela("SELECT Nome FROM Cor WHERE CodCor = 902", con, trans).Ler().Rows);
                transacao.RollBack();

                // After the rollback, the deleted row is back: one row with code 902.
                Assert.Equal(1, new SqlCommand("SELECT COUNT(*) FROM Cor WHERE CodCor = 902", con).ExecuteScalar());
            }
        }

        /// <summary>A query through the protected table fill, as a class of the program's would make it.</summary>
        private sealed class Tabela : CompuCommand
        {
            public Tabela(string sql, SqlConnection con, SqlTransaction trans) : base(sql, con, trans) { }

            /// <summary>
            /// Exposes the protected GetFillDataTable, which fills a table named "Dados" from the
            /// command's SQL.
            /// </summary>
            public DataTable Ler() { return GetFillDataTable("Dados"); }
        }
    }
}
