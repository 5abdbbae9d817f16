using System.Data.SqlClient;

namespace Calnonex.Util.Data.Interop
{
    /// <summary>
    /// Base of MasterObject: holds the transaction its work runs in and ends it.
    /// </summary>
    public abstract class SqlHelper
    {
        private SqlTransaction FTransaction;

        protected SqlTransaction Transaction
        {
            get { return FTransaction; }
            set { FTransaction = value; }
        }

        public void Commit()
        {
            FTransaction.Commit();
        }

        public void RollBack()
        {
            FTransaction.Rollback();
        }
    }
}
