using System.Web;
using System.Web.UI;

namespace Calnonex.Util.Web.UI.Ajax
{
    public abstract class ExtenderBase : ExtenderControl
    {
        /// <summary>
        /// The format arguments are the id that was searched for, the property name, and the
        /// extender's id.
        /// </summary>
        protected const string Control_Not_Found = "Unable to find control id '{0}' referenced by the '{1}' property of '{2}'"; 

        /// <summary>
        /// Esse metodo tenta encontrar o controle em seu container e propaga-o para cima ao ultimo nivel.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected Control FindControlHelper(string id)
        {
            Control ctrl = FindControl(id);

            // Searches each enclosing NamingContainer outward until a match is found or the top is
            // passed. Returns null when no container has the id.
            for (Control parent = this.NamingContainer; ctrl == null && parent != null; ctrl = parent.FindControl(id), parent = parent.NamingContainer) ;

            return ctrl;
        }
    }

}
