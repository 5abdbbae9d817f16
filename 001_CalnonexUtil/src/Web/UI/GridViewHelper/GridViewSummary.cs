namespace Calnonex.Util.Web.UI.GridViewHelper
{
    /// <summary>
    /// Sumario de uma coluna do GridView, achado pela coluna em GridViewSummaryList.
    /// </summary>
    public class GridViewSummary
    {
        private string _column;

        public GridViewSummary(string column)
        {
            _column = column;
        }

        public string Column
        {
            get { return _column; }
        }
    }
}
