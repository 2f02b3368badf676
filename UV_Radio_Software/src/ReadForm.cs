using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace UV_Radio_Software
{
    /// <summary>
    /// Reads the radio's 2,128-byte image (config, then channels) block by block over the port in
    /// labCom. MainForm's buffers change only when every block came in right.
    /// </summary>
    public class ReadForm : Form
    {
        protected MainForm pParentWin;
        protected byte[] image = new byte[2128];
        private ProgressBar progressBar = new ProgressBar();
        private string portName;
        protected SerialPort port;

        public ReadForm(MainForm WinMain)
        {
            pParentWin = WinMain;
            portName = WinMain.labCom.Text;
            progressBar.SetBounds(12, 12, 300, 23);
            progressBar.Maximum = image.Length / 16;
            Controls.Add(progressBar);
            ClientSize = new System.Drawing.Size(324, 47);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = WinMain.Language == 0 ? "读频" : "Read";
            Shown += (s, e) => new Thread(Run) { IsBackground = true }.Start();
        }

        private void Run()
        {
            string error = null;
            try
            {
                port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
                // A second of silence is a failure.
                port.ReadTimeout = port.WriteTimeout = 1000;
                port.Open();
                port.DiscardInBuffer();
                for (int block = 0; block < image.Length / 16; block++)
                {
                    Transfer(block * 16);
                    BeginInvoke((MethodInvoker)delegate { progressBar.Value = block + 1; });
                }
            }
            catch (Exception err)
            {
                error = err.Message;
            }
            if (port != null)
                port.Close();
            BeginInvoke((MethodInvoker)delegate { Finish(error); });
        }

        /// <summary>
        /// Asks for the block at addr: 'R' addrHi addrLo 0x10; the answer is 'W' addrHi addrLo 0x10,
        /// 16 bytes and their sum.
        /// </summary>
        protected virtual void Transfer(int addr)
        {
            byte[] head = { (byte)'R', (byte)(addr >> 8), (byte)addr, 0x10 };
            port.Write(head, 0, 4);
            byte[] answer = Receive(21);
            head[0] = (byte)'W';
            if (!pParentWin.ArrayCompare(answer, 0, head, 0, 4) || pParentWin.ArraySum(answer, 4, 16) != answer[20])
                throw new Exception((pParentWin.Language == 0 ? "校验错误, 地址 " : "Bad answer at address ") + addr.ToString("X4"));
            Array.Copy(answer, 4, image, addr, 16);
        }

        protected byte[] Receive(int count)
        {
            byte[] buf = new byte[count];
            for (int n = 0; n < count; )
                n += port.Read(buf, n, count - n);
            return buf;
        }

        /// <summary>
        /// Runs on the UI thread once the transfer ended; error is null when every block went right.
        /// </summary>
        private void Finish(string error)
        {
            if (error == null)
                Store();
            else
                MessageBox.Show(this, error, Text);
            DialogResult = error == null ? DialogResult.OK : DialogResult.Cancel;
        }

        protected virtual void Store()
        {
            Array.Copy(image, pParentWin.bufConfigSave, pParentWin.bufConfigSave.Length);
            Array.Copy(image, pParentWin.bufConfigSave.Length, pParentWin.bufChInfo, 0, pParentWin.bufChInfo.Length);
        }
    }
}
