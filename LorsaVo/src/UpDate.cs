/*
 * Part of a form with a status strip, toolbar, port combo box and timer, plus a helper that builds
 * random strings of digits and capital letters from a freshly seeded generator on each call.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace LorsaVo
{
    public partial class UpDate : System.Windows.Forms.Form
    {
        /// <summary>
        /// Counts calls to GenerateCheckCode; it is added to the seed and sets the shift, so calls
        /// within one clock tick get different seeds.
        /// </summary>
        private int rep;
        public DesClass Dess = new DesClass();
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.ToolStripStatusLabel txt_state;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_update;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel label3;
        private System.Windows.Forms.ToolStripComboBox comb_port;
        private System.Windows.Forms.ToolStripButton btn_reset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        ///  生成指定位数的随机码（字母+数字）
        /// </summary>
        private string GenerateCheckCode(int codeCount)
        {
            string code = string.Empty;
            long seed = DateTime.Now.Ticks + this.rep;
            this.rep++;
            // Combines the seed's low 32 bits with the seed shifted right by the updated counter.
            Random random = new Random((int)(seed & 0xffffffffL) | (int)(seed >> this.rep));
            for (int i = 0; i < codeCount; i++)
            {
                int draw = random.Next();
                // A second draw picks digit or letter; e.g. draw 37 gives '7' or 'L' ('A'+11).
                if (random.Next() % 2 == 0)
                {
                    code += (char)('0' + draw % 10);
                }
                else
                {
                    code += (char)('A' + draw % 26);
                }
            }
            // Returns an empty string when codeCount is zero or negative.
            return code;
        }
    }
}
