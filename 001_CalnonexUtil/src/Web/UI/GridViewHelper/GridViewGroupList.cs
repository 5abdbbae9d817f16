/*
 * List of GridViewGroup items with a string indexer that looks up groups by name.
 */
using System.Collections.Generic;

namespace Calnonex.Util.Web.UI.GridViewHelper
{

    public class GridViewGroupList : List<GridViewGroup>
    {

        public GridViewGroup this[string name]
        {
            get { return FindGroupByName(name); }
        }

        public GridViewGroup FindGroupByName(string name)
        {
            foreach (GridViewGroup group in this)
            {
                // Matches case-insensitively by lowercasing both sides. The first match wins, and
                // no match returns null.
                if (group.Name.ToLower() == name.ToLower())
                {
                    return group;
                }
            }
            return null;
        }
    }
}
