namespace Calnonex.Util.Web.UI.GridViewHelper
{
    /// <summary>
    /// Um grupo de linhas do GridView, achado pelo nome em GridViewGroupList.
    /// </summary>
    public class GridViewGroup
    {
        private string _name;

        public GridViewGroup(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }
    }
}
