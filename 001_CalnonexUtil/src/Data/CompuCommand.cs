using System;
using System.Data;
using System.Data.OracleClient;
using System.Data.SqlClient;

namespace Calnonex.Util.Data
{
    public class CompuCommand : MasterObject
    {

        #region C O N S T R U T O R E S

        public CompuCommand(string sqlCommand, SqlConnection aConn, SqlTransaction aTrans)
        {

            aCmd = new SqlCommand(sqlCommand, aConn, aTrans);

        }//constructor se

        public CompuCommand()
        {

            aCmd = new SqlCommand();

        }//constructor se

        public CompuCommand(string sqlCommand)
        {

            aCmd = new SqlCommand(sqlCommand);

        }//constructor se

        public CompuCommand(string sqlCommand, SqlConnection aConn)
        {

            aCmd = new SqlCommand(sqlCommand, aConn);

        }//constructor se

        #endregion

        #region M É T O D O S

        /// <summary>
        /// Métodos para que a instancia objeto sql seja fechada e não aloque mais memória.
        /// </summary>
        public void Dispose()
        {
            this.aCmd.Connection.Close();
            this.aCmd.Dispose();            
        }//Close

        public void RollBack()
        {
            aCmd.Transaction.Rollback();
        }

        public void Commit()
        {
            aCmd.Transaction.Commit();
        }

        /// <summary>
        /// Método para adicionar a conezão a esta insntância do objeto SqlCommand.
        /// </summary>
        public SqlConnection ConnectionDB
        {

            get { return this.aCmd.Connection; }
            set { this.aCmd.Connection = value; }

        }//SetConnection

        /// <summary>
        /// Texto do comando a ser executado.
        /// </summary>
        public string CommandText
        {

            get { return this.aCmd.CommandText; }

            set
            {
                //Remove os parâmetros do SqlClient quando o comando á ser executado é alterado, impedindo assim
                //erros com alguns tipos específicos de SGBD's. Ex: PostgreSQL
                this.aCmd.Parameters.Clear();
                this.aCmd.CommandText = value;
            }
        }//CommandText

        /// <summary>
        /// Método para inserir os valores dos parâmetros a serem monipulados na consulta.
        /// </summary>
        public void AddParams(SqlParameterCollection aParams)
        {

            this.aCmd.Parameters.Clear();

            foreach (SqlParameter objParametro in aParams)
            {

                this.aCmd.Parameters.Add((SqlParameter)((ICloneable)objParametro).Clone());

            }//foreach

        }//AddParams

        public void SetParam(string ParamName, SqlDbType ParamType, object ParamValue)
        {

            if (aCmd.Parameters.IndexOf(ParamName) > -1)
            {

                aCmd.Parameters[aCmd.Parameters.IndexOf(ParamName)].Value = ParamValue;

            }
            else
            {

                aCmd.Parameters.Add(ParamName, ParamType).Value = ParamValue;

            }

        }

        /// <summary>
        /// Método responsável por efetuar consultas como as exigidas por bancos de dados.
        /// </summary>
        private void ExecuteNonQuery()
        {

            aCmd.ExecuteNonQuery();

        }//ExecuteQuery

        /// <summary>
        /// Método responsável por executar um comando de inserção de novos registros na base
        /// de dados - sem parametrização.
        /// </summary>
        public void ExecInsert()
        {

            this.ExecuteNonQuery();

        }//ExecInsert

        /// <summary>
        /// Método responsável por executar um comando de inserção de novos registros na base
        /// de dados - com parametrização.
        /// </summary>
        /// <param name="sqlInsert">Instrução sql de inserção.</param>
        public void ExecInsert(string sqlInsert)
        {

            this.CommandText = sqlInsert;
            this.ExecuteNonQuery();

        }//ExecInserte se

        /// <summary>
        /// Método responsável por executar um comando de inserção de novos registros na base
        /// de dados - com parametrização.
        /// </summary>
        /// <param name="sqlInsert">Instrução sql de inserção.</param>
        /// <param name="aParams">Parâmetros para o SqlCommand.</param>
        public void ExecInsert(string sqlInsert, SqlParameterCollection aParams)
        {

            this.CommandText = sqlInsert;
            this.AddParams(aParams);
            this.ExecuteNonQuery();

        }//ExecInsert

        /// <summary>
        /// Método responsável por executar um comando de remoção de registros da base
        /// de dados - sem parametrização.
        /// </summary>
        public void ExecDelete()
        {

            this.ExecuteNonQuery();

        }//ExecDelete

        /// <summary>
        /// Método responsável por executar um comando de remoção de novos registros da base
        /// de dados - com parametrização.
        /// </summary>
        /// <param name="sqlDelete">Instrução sql de remoção.</param>
        public void ExecDelete(string sqlDelete)
        {

            this.CommandText = sqlDelete;
            this.ExecuteNonQuery();

        }//ExecDelete

        /// <summary>
        /// Método responsável por executar um comando de remoção de novos registros da base
        /// de dados - com parametrização.
        /// </summary>
        /// <param name="sqlDelete">Instrução sql de remoção.</param>
        /// <param name="aParams">Parâmetros para o SqlCommand.</param>
        public void ExecDelete(string sqlDelete, SqlParameterCollection aParams)
        {

            this.CommandText = sqlDelete;
            this.AddParams(aParams);
            this.ExecuteNonQuery();

        }//ExecDelete

        /// <summary>
        /// Método responsável por executar um comando de atualização de registros da base
        /// de dados - sem parametrização.
        /// </summary>
        public void ExecUpdate()
        {

            this.ExecuteNonQuery();

        }//ExecUpdate

        /// <summary>
        /// Método responsável por executar um comando de atualização de registros da base
        /// de dados - com parametrização.
        /// </summary>
        /// <param name="sqlUpdate">Instrução sql de atualização.</param>
        public void ExecUpdate(string sqlUpdate)
        {

            this.CommandText = sqlUpdate;
            this.ExecuteNonQuery();

        }//ExecUpdate

        /// <summary>
        /// Método responsável por executar um comando de atualização de registros da base
        /// de dados - com parametrização.
        /// </summary>
        /// <param name="sqlUpdate">Instrução sql de atualização.</param>
        /// <param name="aParams">Parâmetros para o SqlCommand.</param>
        public void ExecUpdate(string sqlUpdate, SqlParameterCollection aParams)
        {

            this.CommandText = sqlUpdate;
            this.AddParams(aParams);
            this.ExecuteNonQuery();

        }//ExecUpdate

        public SqlDataReader GetReader()
        {

            //Uma conexão já aberta, como a de uma transação, continua aberta para quem a abriu.
            bool abrir = this.aCmd.Connection.State == ConnectionState.Closed;
            if (abrir)
                this.aCmd.Connection.Open();
            try
            {

                return this.aCmd.ExecuteReader(abrir ? CommandBehavior.CloseConnection : CommandBehavior.Default);

            }
            catch
            {

                if (abrir)
                    this.aCmd.Connection.Close();
                throw;

            }

        }//GetReader

        protected DataTable GetFillDataTable(string aDataSetName)
        {

            DataSet objDados = new DataSet(aDataSetName);

            SqlDataAdapter objAdapter = new SqlDataAdapter(this.aCmd);

            bool abrir = this.aCmd.Connection.State == ConnectionState.Closed;
            if (abrir)
                this.aCmd.Connection.Open();

            try
            {

                objAdapter.Fill(objDados);

                return objDados.Tables[0];

            }
            finally
            {

                objDados.Dispose();
                objAdapter.Dispose();
                if (abrir)
                    this.aCmd.Connection.Close();

            }//finally

        }//FillDataTable

        protected DataSet GetFillDataSet(string aDataSetName)
        {
            DataSet objDataSet = new DataSet(aDataSetName);
            bool abrir = this.aCmd.Connection.State == ConnectionState.Closed;
            if (abrir)
                this.aCmd.Connection.Open();
            try
            {
                SqlDataAdapter objAdapter = new SqlDataAdapter(this.aCmd);
                objAdapter.Fill(objDataSet);

                return objDataSet;

            }
            finally
            {

                if (abrir)
                    this.aCmd.Connection.Close();

            }//finally
        }//GetFillDataSet

        #endregion

        #region M E M B E R S

        private SqlCommand aCmd;

        #endregion

    }
}
