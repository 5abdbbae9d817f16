using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Calnonex.Util.Data
{
    public class DataConvert
    {
        public DataConvert()
        {

        }
        /// <summary>
        /// Copies every row of the reader into a new table named stNomeTabela, with every column
        /// typed as string. The reader is read to its end and left open.
        /// </summary>
        public static void MontaDataTableInDataSet(ref DataSet oDsDataSetAtual, SqlDataReader oDrDataReader, string stNomeTabela)
        {
            try
            {
                // A name already present throws; that plain Exception passes through the
                // IOException handler unchanged.
                if (oDsDataSetAtual.Tables.Contains(stNomeTabela))
                {
                    throw new Exception("Tabela: " + stNomeTabela.ToString() + " já Existente, no DataSet");
                }
            }
            catch (IOException fex)
            {
                throw fex;
            }

            DataTable table = new DataTable(stNomeTabela);
            for (int index1 = 0; index1 < oDrDataReader.FieldCount; ++index1)
                table.Columns.Add(oDrDataReader.GetName(index1), typeof(string));
            oDsDataSetAtual.Tables.Add(table);
            while (oDrDataReader.Read())
            {
                DataRow row = oDsDataSetAtual.Tables[stNomeTabela].NewRow();
                for (int index2 = 0; index2 < oDrDataReader.FieldCount; ++index2)
                    row[oDrDataReader.GetName(index2)] = (object)oDrDataReader.GetValue(index2).ToString();
                oDsDataSetAtual.Tables[stNomeTabela].Rows.Add(row);
            }

        }

        /// <summary>
        /// Sorting by FieldName puts equal values next to each other, so one comparison with
        /// LastValue is enough to drop duplicates. Example: 3, 1, 3, NULL gives NULL, 1, 3.
        /// </summary>
        public DataTable SelectDistinct(string TableName, DataTable SourceTable, string FieldName)
        {
            DataTable dt = new DataTable(TableName);
            dt.Columns.Add(FieldName, SourceTable.Columns[FieldName].DataType);

            object LastValue = null;
            foreach (DataRow dr in SourceTable.Select("", FieldName))
            {
                if (LastValue == null || !(ColumnEqual(LastValue, dr[FieldName])))
                {
                    LastValue = dr[FieldName];
                    dt.Rows.Add(new object[] { LastValue });
                }
            }
            return dt;
        }

        private bool ColumnEqual(object A, object B)
        {

            // Compares two values to see if they are equal. Also compares DBNULL.Value.
            // Note: If your DataTable contains object fields, then you must extend this
            // function to handle them in a meaningful way if you intend to group on them.

            if (A == DBNull.Value && B == DBNull.Value) //  both are DBNull.Value
                return true;
            if (A == DBNull.Value || B == DBNull.Value) //  only one is DBNull.Value
                return false;
            // Boxed values are equal only when both have the same type: 1 as int and 1 as long
            // compare unequal.
            return (A.Equals(B));  // value type standard comparison
        }

    }//classDataConvert

}//namespace
