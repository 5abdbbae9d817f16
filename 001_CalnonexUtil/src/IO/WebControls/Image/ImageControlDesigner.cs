/*
 * Designer that renders a placeholder message in place of the control at design time, since the
 * image is only set at run time. GetDesignTimeHtml returns that same empty-state HTML.
 */
using System.Web.UI.Design;

namespace Calnonex.Util.IO.WebControls.Image
{
    public class ImageControlDesigner : ControlDesigner
    {

        public ImageControlDesigner()
        {
        }
        public override string GetDesignTimeHtml()
        {
            return GetEmptyDesignTimeHtml();
        }
        protected override string GetEmptyDesignTimeHtml()
        {
            return CreatePlaceHolderDesignTimeHtml("<div>[Imagem é setada em Runtime(tempo de execução).Troque o dentro do controle <BR> TD da Tabela ou DIV para para uma posição abosluta.]</div>");
        }
    }
}
