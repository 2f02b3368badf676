/*
 * Builds a small dialog in code that lists the serial ports and starts from the port MainForm
 * shows. On OK it writes the choice back to labCom and under MainForm.PortKey. A Language of 0
 * picks Chinese captions, and any other value picks English.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace UV_Radio_Software
{
    /// <summary>
    /// Chooses the serial port: the choice shows in labCom and is kept in the registry.
    /// </summary>
    public class PortForm : Form
    {
        private MainForm pParentWin;
        private ComboBox cboxPort = new ComboBox();

        public PortForm(MainForm WinMain)
        {
            pParentWin = WinMain;
            cboxPort.Items.AddRange(SerialPort.GetPortNames());
            // Setting Text, not a selection, shows the current port even when it is not listed.
            cboxPort.Text = WinMain.labCom.Text;
            cboxPort.SetBounds(12, 12, 260, 23);
            Button btnOK = new Button(), btnCancel = new Button();
            btnOK.SetBounds(116, 45, 75, 25);
            btnCancel.SetBounds(197, 45, 75, 25);
            btnOK.Text = WinMain.Language == 0 ? "确定" : "OK";
            btnCancel.Text = WinMain.Language == 0 ? "取消" : "Cancel";
            btnOK.Click += btnOK_Click;
            // Cancel closes the dialog through DialogResult alone; only OK runs the check below.
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { cboxPort, btnOK, btnCancel });
            ClientSize = new System.Drawing.Size(284, 82);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = WinMain.Language == 0 ? "端口" : "Port";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty choice keeps the dialog open and changes neither labCom nor the stored
            // port.
            if (cboxPort.Text == "")
            {
                MessageBox.Show(this, pParentWin.Language == 0 ? "请选择端口" : "Please choose a port", Text);
                return;
            }
            pParentWin.labCom.Text = cboxPort.Text;
            pParentWin.SaveRenewWaysToRegistry(MainForm.PortKey, cboxPort.Text);
            // Setting DialogResult is what closes the dialog when it was shown modally.
            DialogResult = DialogResult.OK;
        }
    }
}
