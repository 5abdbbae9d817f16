<%@ Page Language="C#" %>
<%@ Register Assembly="Calnonex.Util" Namespace="Calnonex.Util.Web.UI.Ajax" TagPrefix="cx" %>
<%@ Import Namespace="System.Drawing" %>
<%@ Import Namespace="Calnonex.Util.Common" %>
<%@ Import Namespace="Calnonex.Util.IO.WebControls.Image" %>
<%@ Import Namespace="Calnonex.Util.Web.UI.GridViewHelper" %>
<script runat="server">
    // ?imagem=<content type> serves a 2x2 picture through ImageHandler; ?grupo= and ?coluna= look a
    // GridView group and summary up by name; the captions come from the language file.
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["imagem"] != null)
        {
            Bitmap bmp = new Bitmap(2, 2);
            bmp.SetPixel(1, 1, Color.White);
            new ImageHandler(bmp, Request.QueryString["imagem"]).ProcessRequest(Context);
        }

        GridViewGroupList grupos = new GridViewGroupList();
        grupos.Add(new GridViewGroup("Placa"));
        grupos.Add(new GridViewGroup("Municipio"));
        GridViewSummaryList sumarios = new GridViewSummaryList();
        sumarios.Add(new GridViewSummary("Valor"));
        GridViewGroup grupo = grupos[Request.QueryString["grupo"] ?? ""];
        GridViewSummary sumario = sumarios[Request.QueryString["coluna"] ?? ""];
        lblGrupo.Text = grupo == null ? "-" : grupo.Name;
        lblSumario.Text = sumario == null ? "-" : sumario.Column;

        ControlCollection controles = form1.Controls;
        LanguageRes.updateResourceControls(ref controles);
    }
</script>
<html>
<head><title>Calnonex.Util</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="scm" runat="server" />
    <asp:Label ID="lblTitulo" runat="server" Text="?" />
    <asp:HyperLink ID="lnkAjuda" runat="server" Text="?" NavigateUrl="~/Default.aspx" />
    <asp:ImageButton ID="imgLogo" runat="server" ImageUrl="~/nada.gif" />
    <asp:Label ID="lblSemTexto" runat="server" Text="inalterado" />
    <asp:Label ID="lblGrupo" runat="server" />
    <asp:Label ID="lblSumario" runat="server" />
    <asp:UpdatePanel ID="updDados" runat="server">
        <ContentTemplate><asp:Button ID="btnEnviar" runat="server" Text="?" /></ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="prgDados" runat="server" AssociatedUpdatePanelID="updDados">
        <ProgressTemplate>...</ProgressTemplate>
    </asp:UpdateProgress>
    <cx:UpdateProgressOverlayExtender ID="ovlDados" runat="server" TargetControlID="prgDados" CssClass="sobreposto" />
</form>
</body>
</html>
