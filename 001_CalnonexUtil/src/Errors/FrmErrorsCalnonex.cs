using System.Windows.Forms;

namespace Calnonex.Util.Errors
{
    /// <summary>
    /// Dialog that ErrorsUtil shows when an error is reported with showForm; it tells that an
    /// error happened and closes with OK.
    /// </summary>
    public class FrmErrorsCalnonex : Form
    {
        public FrmErrorsCalnonex()
        {
            Label lblMsg = new Label();
            lblMsg.Text = "Ocorreu um erro no sistema.";
            lblMsg.AutoSize = true;
            lblMsg.Location = new System.Drawing.Point(12, 15);

            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(100, 50);

            Text = "Erro";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(275, 85);
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOk;
            Controls.Add(lblMsg);
            Controls.Add(btnOk);
        }
    }
}
