using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace Calnonex.Util.Web.UI.GridViewHelper
{
    /// <summary>
    /// Collection strongly typed da classe GridViewSummary.
    /// </summary>
    public class GridViewSummaryList : List<GridViewSummary>
    {
        /// <summary>
        /// Indexador baseado na coluna da collection.
        /// </summary>
        /// <param name="name">nome da coluna</param>
        /// <returns>sumario da coluna</returns>
        public GridViewSummary this[string name]
        {
            get
            {
                // Returns null when no summary has a matching column.
                return FindSummaryByColumn(name);
            }
        }

        /// <summary>
        /// Pegar um sumario pelo nome da coluna.
        /// </summary>
        /// <param name="columnName">nome da coluna</param>
        /// <returns>sumario da coluna</returns>
        public GridViewSummary FindSummaryByColumn(string columnName)
        {
            foreach (GridViewSummary gs in this)
            {
                // The match ignores case, and the first match wins when columns repeat. A null
                // columnName or a summary with a null Column throws NullReferenceException.
                if (gs.Column.ToLower() == columnName.ToLower())
                {
                    return gs;
                    
                }
            }
            return null;
        }

    }
}
