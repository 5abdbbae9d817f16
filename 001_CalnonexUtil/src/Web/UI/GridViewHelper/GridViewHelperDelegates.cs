/*
 * Declares four delegate signatures and one enumeration for grid rows, groups and summaries; none
 * holds logic, so behaviour comes from the methods that callers attach.
 */
using System.Web.UI.WebControls;

namespace Calnonex.Util.Web.UI.GridViewHelper {

    public delegate void CustomSummaryOperation(string column, string groupName, object value);

    public delegate void FooterEvent(GridViewRow row);

    public delegate void GroupEvent(string groupName, object[] values, GridViewRow row);

    public enum SummaryOperation { Sum, Avg, Count, Custom }

    public delegate object SummaryResultMethod(string column, string groupName);

}
