using System.IO.Ports;
using System.Windows.Forms;

namespace LorsaVo
{
    partial class UpDate
    {
        private System.ComponentModel.IContainer components = null;

        public UpDate()
        {
            InitializeComponent();
            comb_port.Items.AddRange(SerialPort.GetPortNames());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer1 = new Timer(components);
            toolStrip1 = new ToolStrip();
            toolStrip1.Items.AddRange(new ToolStripItem[] { btn_update = new ToolStripButton("Update"),
                toolStripSeparator1 = new ToolStripSeparator(), label3 = new ToolStripLabel("Port:"),
                comb_port = new ToolStripComboBox(), btn_reset = new ToolStripButton("Reset") });
            comb_port.DropDownStyle = ComboBoxStyle.DropDownList;
            statusStrip1 = new StatusStrip();
            statusStrip1.Items.AddRange(new ToolStripItem[] { progressBar1 = new ToolStripProgressBar(),
                txt_state = new ToolStripStatusLabel("Ready") });
            label1 = new Label();
            label1.Dock = DockStyle.Fill;
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(label1);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            ClientSize = new System.Drawing.Size(420, 180);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "UpDate";
        }
    }
}
