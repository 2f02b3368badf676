using System;
using System.Windows.Forms;

namespace UV_Radio_Software
{
    /// <summary>
    /// Writes bufConfigSave and bufChInfo to the radio block by block: 'W' addrHi addrLo 0x10,
    /// 16 bytes and their sum, each answered by 0x06.
    /// </summary>
    public class WriteForm : ReadForm
    {
        public WriteForm(MainForm WinMain) : base(WinMain)
        {
            WinMain.bufConfigSave.CopyTo(image, 0);
            WinMain.bufChInfo.CopyTo(image, WinMain.bufConfigSave.Length);
            Text = WinMain.Language == 0 ? "写频" : "Write";
        }

        protected override void Transfer(int addr)
        {
            byte[] block = new byte[21];
            block[0] = (byte)'W';
            block[1] = (byte)(addr >> 8);
            block[2] = (byte)addr;
            block[3] = 0x10;
            Array.Copy(image, addr, block, 4, 16);
            block[20] = pParentWin.ArraySum(block, 4, 16);
            port.Write(block, 0, 21);
            if (Receive(1)[0] != 0x06)
                throw new Exception((pParentWin.Language == 0 ? "写入被拒绝, 地址 " : "Block refused at address ") + addr.ToString("X4"));
        }

        /// <summary>
        /// A write changes nothing in MainForm.
        /// </summary>
        protected override void Store()
        {
        }
    }
}
