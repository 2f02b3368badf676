using System;
using System.Drawing;
using System.Windows.Forms;
namespace UV_Radio_Software
{
    public class TXLimit : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.CH390 = new System.Windows.Forms.CheckBox();
            this.CH380 = new System.Windows.Forms.CheckBox();
            this.CH370 = new System.Windows.Forms.CheckBox();
            this.CH360 = new System.Windows.Forms.CheckBox();
            this.CH350 = new System.Windows.Forms.CheckBox();
            this.CH340 = new System.Windows.Forms.CheckBox();
            this.CH330 = new System.Windows.Forms.CheckBox();
            this.CH320 = new System.Windows.Forms.CheckBox();
            this.CH310 = new System.Windows.Forms.CheckBox();
            this.CH300 = new System.Windows.Forms.CheckBox();
            this.CH290 = new System.Windows.Forms.CheckBox();
            this.CH280 = new System.Windows.Forms.CheckBox();
            this.CH270 = new System.Windows.Forms.CheckBox();
            this.CH260 = new System.Windows.Forms.CheckBox();
            this.CH250 = new System.Windows.Forms.CheckBox();
            this.CH240 = new System.Windows.Forms.CheckBox();
            this.CH230 = new System.Windows.Forms.CheckBox();
            this.CH220 = new System.Windows.Forms.CheckBox();
            this.CH210 = new System.Windows.Forms.CheckBox();
            this.CH200 = new System.Windows.Forms.CheckBox();
            this.CH190 = new System.Windows.Forms.CheckBox();
            this.CH180 = new System.Windows.Forms.CheckBox();
            this.CH174 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(18, 284);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(841, 16);
            this.label2.TabIndex = 47;
            this.label2.Text = "警告：用户如需开放本页频段的发射功能，请确认机器是否支持该部分频段，并选择合适频段的天线进行匹配！";
            // 
            // CH390
            // 
            this.CH390.AutoSize = true;
            this.CH390.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH390.ForeColor = System.Drawing.Color.Black;
            this.CH390.Location = new System.Drawing.Point(493, 194);
            this.CH390.Name = "CH390";
            this.CH390.Size = new System.Drawing.Size(118, 23);
            this.CH390.TabIndex = 46;
            this.CH390.Text = "390-400MHz";
            this.CH390.UseVisualStyleBackColor = true;
            this.CH390.CheckStateChanged += new System.EventHandler(this.CH390_CheckedChanged);
            // 
            // CH380
            // 
            this.CH380.AutoSize = true;
            this.CH380.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH380.ForeColor = System.Drawing.Color.Black;
            this.CH380.Location = new System.Drawing.Point(493, 154);
            this.CH380.Name = "CH380";
            this.CH380.Size = new System.Drawing.Size(118, 23);
            this.CH380.TabIndex = 45;
            this.CH380.Text = "380-390MHz";
            this.CH380.UseVisualStyleBackColor = true;
            this.CH380.CheckStateChanged += new System.EventHandler(this.CH380_CheckedChanged);
            // 
            // CH370
            // 
            this.CH370.AutoSize = true;
            this.CH370.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH370.ForeColor = System.Drawing.Color.Black;
            this.CH370.Location = new System.Drawing.Point(493, 114);
            this.CH370.Name = "CH370";
            this.CH370.Size = new System.Drawing.Size(118, 23);
            this.CH370.TabIndex = 44;
            this.CH370.Text = "370-380MHz";
            this.CH370.UseVisualStyleBackColor = true;
            this.CH370.CheckStateChanged += new System.EventHandler(this.CH370_CheckedChanged);
            // 
            // CH360
            // 
            this.CH360.AutoSize = true;
            this.CH360.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH360.ForeColor = System.Drawing.Color.Black;
            this.CH360.Location = new System.Drawing.Point(493, 74);
            this.CH360.Name = "CH360";
            this.CH360.Size = new System.Drawing.Size(118, 23);
            this.CH360.TabIndex = 43;
            this.CH360.Text = "360-370MHz";
            this.CH360.UseVisualStyleBackColor = true;
            this.CH360.CheckStateChanged += new System.EventHandler(this.CH360_CheckedChanged);
            // 
            // CH350
            // 
            this.CH350.AutoSize = true;
            this.CH350.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH350.ForeColor = System.Drawing.Color.Black;
            this.CH350.Location = new System.Drawing.Point(493, 34);
            this.CH350.Name = "CH350";
            this.CH350.Size = new System.Drawing.Size(118, 23);
            this.CH350.TabIndex = 42;
            this.CH350.Text = "350-360MHz";
            this.CH350.UseVisualStyleBackColor = true;
            this.CH350.CheckStateChanged += new System.EventHandler(this.CH350_CheckedChanged);
            // 
            // CH340
            // 
            this.CH340.AutoSize = true;
            this.CH340.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH340.ForeColor = System.Drawing.Color.Black;
            this.CH340.Location = new System.Drawing.Point(343, 234);
            this.CH340.Name = "CH340";
            this.CH340.Size = new System.Drawing.Size(118, 23);
            this.CH340.TabIndex = 41;
            this.CH340.Text = "340-350MHz";
            this.CH340.UseVisualStyleBackColor = true;
            this.CH340.CheckStateChanged += new System.EventHandler(this.CH340_CheckedChanged);
            // 
            // CH330
            // 
            this.CH330.AutoSize = true;
            this.CH330.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH330.ForeColor = System.Drawing.Color.Black;
            this.CH330.Location = new System.Drawing.Point(343, 194);
            this.CH330.Name = "CH330";
            this.CH330.Size = new System.Drawing.Size(118, 23);
            this.CH330.TabIndex = 40;
            this.CH330.Text = "330-340MHz";
            this.CH330.UseVisualStyleBackColor = true;
            this.CH330.CheckStateChanged += new System.EventHandler(this.CH330_CheckedChanged);
            // 
            // CH320
            // 
            this.CH320.AutoSize = true;
            this.CH320.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH320.ForeColor = System.Drawing.Color.Black;
            this.CH320.Location = new System.Drawing.Point(343, 154);
            this.CH320.Name = "CH320";
            this.CH320.Size = new System.Drawing.Size(118, 23);
            this.CH320.TabIndex = 39;
            this.CH320.Text = "320-330MHz";
            this.CH320.UseVisualStyleBackColor = true;
            this.CH320.CheckStateChanged += new System.EventHandler(this.CH320_CheckedChanged);
            // 
            // CH310
            // 
            this.CH310.AutoSize = true;
            this.CH310.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH310.ForeColor = System.Drawing.Color.Black;
            this.CH310.Location = new System.Drawing.Point(343, 114);
            this.CH310.Name = "CH310";
            this.CH310.Size = new System.Drawing.Size(118, 23);
            this.CH310.TabIndex = 38;
            this.CH310.Text = "310-320MHz";
            this.CH310.UseVisualStyleBackColor = true;
            this.CH310.CheckStateChanged += new System.EventHandler(this.CH310_CheckedChanged);
            // 
            // CH300
            // 
            this.CH300.AutoSize = true;
            this.CH300.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH300.ForeColor = System.Drawing.Color.Black;
            this.CH300.Location = new System.Drawing.Point(343, 74);
            this.CH300.Name = "CH300";
            this.CH300.Size = new System.Drawing.Size(118, 23);
            this.CH300.TabIndex = 37;
            this.CH300.Text = "300-310MHz";
            this.CH300.UseVisualStyleBackColor = true;
            this.CH300.CheckStateChanged += new System.EventHandler(this.CH300_CheckedChanged);
            // 
            // CH290
            // 
            this.CH290.AutoSize = true;
            this.CH290.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH290.ForeColor = System.Drawing.Color.Black;
            this.CH290.Location = new System.Drawing.Point(343, 34);
            this.CH290.Name = "CH290";
            this.CH290.Size = new System.Drawing.Size(118, 23);
            this.CH290.TabIndex = 36;
            this.CH290.Text = "290-300MHz";
            this.CH290.UseVisualStyleBackColor = true;
            this.CH290.CheckStateChanged += new System.EventHandler(this.CH290_CheckedChanged);
            // 
            // CH280
            // 
            this.CH280.AutoSize = true;
            this.CH280.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH280.ForeColor = System.Drawing.Color.Black;
            this.CH280.Location = new System.Drawing.Point(193, 234);
            this.CH280.Name = "CH280";
            this.CH280.Size = new System.Drawing.Size(118, 23);
            this.CH280.TabIndex = 35;
            this.CH280.Text = "280-290MHz";
            this.CH280.UseVisualStyleBackColor = true;
            this.CH280.CheckStateChanged += new System.EventHandler(this.CH280_CheckedChanged);
            // 
            // CH270
            // 
            this.CH270.AutoSize = true;
            this.CH270.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH270.ForeColor = System.Drawing.Color.Black;
            this.CH270.Location = new System.Drawing.Point(193, 194);
            this.CH270.Name = "CH270";
            this.CH270.Size = new System.Drawing.Size(118, 23);
            this.CH270.TabIndex = 34;
            this.CH270.Text = "270-280MHz";
            this.CH270.UseVisualStyleBackColor = true;
            this.CH270.CheckStateChanged += new System.EventHandler(this.CH270_CheckedChanged);
            // 
            // CH260
            // 
            this.CH260.AutoSize = true;
            this.CH260.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH260.ForeColor = System.Drawing.Color.Black;
            this.CH260.Location = new System.Drawing.Point(193, 154);
            this.CH260.Name = "CH260";
            this.CH260.Size = new System.Drawing.Size(118, 23);
            this.CH260.TabIndex = 33;
            this.CH260.Text = "260-270MHz";
            this.CH260.UseVisualStyleBackColor = true;
            this.CH260.CheckStateChanged += new System.EventHandler(this.CH260_CheckedChanged);
            // 
            // CH250
            // 
            this.CH250.AutoSize = true;
            this.CH250.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH250.ForeColor = System.Drawing.Color.Black;
            this.CH250.Location = new System.Drawing.Point(193, 114);
            this.CH250.Name = "CH250";
            this.CH250.Size = new System.Drawing.Size(118, 23);
            this.CH250.TabIndex = 32;
            this.CH250.Text = "250-260MHz";
            this.CH250.UseVisualStyleBackColor = true;
            this.CH250.CheckStateChanged += new System.EventHandler(this.CH250_CheckedChanged);
            // 
            // CH240
            // 
            this.CH240.AutoSize = true;
            this.CH240.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH240.ForeColor = System.Drawing.Color.Black;
            this.CH240.Location = new System.Drawing.Point(193, 74);
            this.CH240.Name = "CH240";
            this.CH240.Size = new System.Drawing.Size(118, 23);
            this.CH240.TabIndex = 31;
            this.CH240.Text = "240-250MHz";
            this.CH240.UseVisualStyleBackColor = true;
            this.CH240.CheckStateChanged += new System.EventHandler(this.CH240_CheckedChanged);
            // 
            // CH230
            // 
            this.CH230.AutoSize = true;
            this.CH230.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH230.ForeColor = System.Drawing.Color.Black;
            this.CH230.Location = new System.Drawing.Point(193, 34);
            this.CH230.Name = "CH230";
            this.CH230.Size = new System.Drawing.Size(118, 23);
            this.CH230.TabIndex = 30;
            this.CH230.Text = "230-240MHz";
            this.CH230.UseVisualStyleBackColor = true;
            this.CH230.CheckStateChanged += new System.EventHandler(this.CH230_CheckedChanged);
            // 
            // CH220
            // 
            this.CH220.AutoSize = true;
            this.CH220.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH220.ForeColor = System.Drawing.Color.Black;
            this.CH220.Location = new System.Drawing.Point(43, 234);
            this.CH220.Name = "CH220";
            this.CH220.Size = new System.Drawing.Size(118, 23);
            this.CH220.TabIndex = 29;
            this.CH220.Text = "220-230MHz";
            this.CH220.UseVisualStyleBackColor = true;
            this.CH220.CheckStateChanged += new System.EventHandler(this.CH220_CheckedChanged);
            // 
            // CH210
            // 
            this.CH210.AutoSize = true;
            this.CH210.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH210.ForeColor = System.Drawing.Color.Black;
            this.CH210.Location = new System.Drawing.Point(43, 194);
            this.CH210.Name = "CH210";
            this.CH210.Size = new System.Drawing.Size(118, 23);
            this.CH210.TabIndex = 28;
            this.CH210.Text = "210-220MHz";
            this.CH210.UseVisualStyleBackColor = true;
            this.CH210.CheckStateChanged += new System.EventHandler(this.CH210_CheckedChanged);
            // 
            // CH200
            // 
            this.CH200.AutoSize = true;
            this.CH200.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH200.ForeColor = System.Drawing.Color.Black;
            this.CH200.Location = new System.Drawing.Point(43, 154);
            this.CH200.Name = "CH200";
            this.CH200.Size = new System.Drawing.Size(118, 23);
            this.CH200.TabIndex = 27;
            this.CH200.Text = "200-210MHz";
            this.CH200.UseVisualStyleBackColor = true;
            this.CH200.CheckStateChanged += new System.EventHandler(this.CH200_CheckedChanged);
            // 
            // CH190
            // 
            this.CH190.AutoSize = true;
            this.CH190.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH190.ForeColor = System.Drawing.Color.Black;
            this.CH190.Location = new System.Drawing.Point(43, 114);
            this.CH190.Name = "CH190";
            this.CH190.Size = new System.Drawing.Size(118, 23);
            this.CH190.TabIndex = 26;
            this.CH190.Text = "190-200MHz";
            this.CH190.UseVisualStyleBackColor = true;
            this.CH190.CheckStateChanged += new System.EventHandler(this.CH190_CheckedChanged);
            // 
            // CH180
            // 
            this.CH180.AutoSize = true;
            this.CH180.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH180.ForeColor = System.Drawing.Color.Black;
            this.CH180.Location = new System.Drawing.Point(43, 74);
            this.CH180.Name = "CH180";
            this.CH180.Size = new System.Drawing.Size(118, 23);
            this.CH180.TabIndex = 25;
            this.CH180.Text = "180-190MHz";
            this.CH180.UseVisualStyleBackColor = true;
            this.CH180.CheckStateChanged += new System.EventHandler(this.CH180_CheckedChanged);
            // 
            // CH174
            // 
            this.CH174.AutoSize = true;
            this.CH174.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH174.ForeColor = System.Drawing.Color.Black;
            this.CH174.Location = new System.Drawing.Point(43, 34);
            this.CH174.Name = "CH174";
            this.CH174.Size = new System.Drawing.Size(118, 23);
            this.CH174.TabIndex = 24;
            this.CH174.Text = "174-180MHz";
            this.CH174.UseVisualStyleBackColor = true;
            this.CH174.CheckedChanged += new System.EventHandler(this.CH174_CheckedChanged);
            // 
            // TXLimit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 392);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CH390);
            this.Controls.Add(this.CH380);
            this.Controls.Add(this.CH370);
            this.Controls.Add(this.CH360);
            this.Controls.Add(this.CH350);
            this.Controls.Add(this.CH340);
            this.Controls.Add(this.CH330);
            this.Controls.Add(this.CH320);
            this.Controls.Add(this.CH310);
            this.Controls.Add(this.CH300);
            this.Controls.Add(this.CH290);
            this.Controls.Add(this.CH280);
            this.Controls.Add(this.CH270);
            this.Controls.Add(this.CH260);
            this.Controls.Add(this.CH250);
            this.Controls.Add(this.CH240);
            this.Controls.Add(this.CH230);
            this.Controls.Add(this.CH220);
            this.Controls.Add(this.CH210);
            this.Controls.Add(this.CH200);
            this.Controls.Add(this.CH190);
            this.Controls.Add(this.CH180);
            this.Controls.Add(this.CH174);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "TXLimit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TX Allow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TXLimit_FormClosing);
            this.Load += new System.EventHandler(this.TXLimit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox CH390;
        private System.Windows.Forms.CheckBox CH380;
        private System.Windows.Forms.CheckBox CH370;
        private System.Windows.Forms.CheckBox CH360;
        private System.Windows.Forms.CheckBox CH350;
        private System.Windows.Forms.CheckBox CH340;
        private System.Windows.Forms.CheckBox CH330;
        private System.Windows.Forms.CheckBox CH320;
        private System.Windows.Forms.CheckBox CH310;
        private System.Windows.Forms.CheckBox CH300;
        private System.Windows.Forms.CheckBox CH290;
        private System.Windows.Forms.CheckBox CH280;
        private System.Windows.Forms.CheckBox CH270;
        private System.Windows.Forms.CheckBox CH260;
        private System.Windows.Forms.CheckBox CH250;
        private System.Windows.Forms.CheckBox CH240;
        private System.Windows.Forms.CheckBox CH230;
        private System.Windows.Forms.CheckBox CH220;
        private System.Windows.Forms.CheckBox CH210;
        private System.Windows.Forms.CheckBox CH200;
        private System.Windows.Forms.CheckBox CH190;
        private System.Windows.Forms.CheckBox CH180;
        private System.Windows.Forms.CheckBox CH174;
        #region 内置变量
        public CheckBox[] bufBand = new CheckBox[23];
        #endregion
        MainForm pParentWin = null;

        #region Constructor
        //--------------------------------------------------------------------------------------
        //Constructor
        public TXLimit(MainForm WinMain)
        {
            InitializeComponent();
            pParentWin = WinMain;
        }
        #endregion
		
        #region SetPanel
        //--------------------------------------------------------------------------------------
        //SetPanel()
        //按配置数据刷新面板
        //--------------------------------------------------------------------------------------

        public void SetPanel(bool flag)
        {
            byte[] bufCon = new byte[32];
            int i;
            if (flag)
            {
                for (i = 0; i < 32; i++)
                {
                    bufCon[i] = pParentWin.bufConfigSave[i];
                }
            }
            else
            {
                for (i = 0; i < 32; i++)
                {
                    bufCon[i] = pParentWin.bufConfigInit[i];
                }
            }
            //初始化
            for (i = 0; i < 23; i++)
            {
                if (bufCon[i] == 0)
                    bufBand[i].CheckState = CheckState.Checked;
                else
                    bufBand[i].CheckState = CheckState.Unchecked;
            }
        }
        #endregion

        #region SaveData
        //--------------------------------------------------------------------------------------
        //SaveData()
        //暂存数据
        //--------------------------------------------------------------------------------------

        public void SaveData()
        {
            int i = 0;
            for (i = 0; i < 23; i++)
            {
                if (bufBand[i].CheckState == CheckState.Checked)
                    pParentWin.bufConfigSave[i] = 0;
                else
                    pParentWin.bufConfigSave[i] = 0xff;
            }
        }
        #endregion

        #region 多语言
        //--------------------------------------------------------------------------------------
        //多语言设置
        //--------------------------------------------------------------------------------------
        public void SetLanguage(int lang)
        {
            switch (lang)
            {
                case 0://中文
                    this.Text = "发射限制";
                    label2.Text = "警告：用户如需开放本页频段的发射功能，请确认机器是否支持该部分频段，并选择合适频段的天线进行匹配！";
                    break;
                case 1://English
                    this.Text = "TX Allow";
                    label2.Text = "Notice: Please use an appropriate antenna to match the frequecnies in this page!";
                    break;
            }
        }
        #endregion

        #region Form Event
        private void TXLimit_Load(object sender, EventArgs e)
        {
            bufBand[0] = CH174;
            bufBand[1] = CH180;
            bufBand[2] = CH190;
            bufBand[3] = CH200;
            bufBand[4] = CH210;
            bufBand[5] = CH220;
            bufBand[6] = CH230;
            bufBand[7] = CH240;
            bufBand[8] = CH250;
            bufBand[9] = CH260;
            bufBand[10] = CH270;
            bufBand[11] = CH280;
            bufBand[12] = CH290;
            bufBand[13] = CH300;
            bufBand[14] = CH310;
            bufBand[15] = CH320;
            bufBand[16] = CH330;
            bufBand[17] = CH340;
            bufBand[18] = CH350;
            bufBand[19] = CH360;
            bufBand[20] = CH370;
            bufBand[21] = CH380;
            bufBand[22] = CH390;
        }

        private void TXLimit_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Visible = false;
            e.Cancel = true;
        }


        #endregion
        private void CH174_CheckedChanged(object sender, EventArgs e)
        {
            if (CH174.CheckState == CheckState.Checked)
                CH174.ForeColor = Color.Green;
            else
                CH174.ForeColor = Color.Black;
        }

        private void CH180_CheckedChanged(object sender, EventArgs e)
        {
            if (CH180.CheckState == CheckState.Checked)
                CH180.ForeColor = Color.Green;
            else
                CH180.ForeColor = Color.Black;
        }

        private void CH190_CheckedChanged(object sender, EventArgs e)
        {
            if (CH190.CheckState == CheckState.Checked)
                CH190.ForeColor = Color.Green;
            else
                CH190.ForeColor = Color.Black;
        }

        private void CH200_CheckedChanged(object sender, EventArgs e)
        {
            if (CH200.CheckState == CheckState.Checked)
                CH200.ForeColor = Color.Green;
            else
                CH200.ForeColor = Color.Black;
        }

        private void CH210_CheckedChanged(object sender, EventArgs e)
        {
            if (CH210.CheckState == CheckState.Checked)
                CH210.ForeColor = Color.Green;
            else
                CH210.ForeColor = Color.Black;
        }

        private void CH220_CheckedChanged(object sender, EventArgs e)
        {
            if (CH220.CheckState == CheckState.Checked)
                CH220.ForeColor = Color.Green;
            else
                CH220.ForeColor = Color.Black;
        }

        private void CH230_CheckedChanged(object sender, EventArgs e)
        {
            if (CH230.CheckState == CheckState.Checked)
                CH230.ForeColor = Color.Green;
            else
                CH230.ForeColor = Color.Black;
        }

        private void CH240_CheckedChanged(object sender, EventArgs e)
        {
            if (CH240.CheckState == CheckState.Checked)
                CH240.ForeColor = Color.Green;
            else
                CH240.ForeColor = Color.Black;
        }

        private void CH250_CheckedChanged(object sender, EventArgs e)
        {
            if (CH250.CheckState == CheckState.Checked)
                CH250.ForeColor = Color.Green;
            else
                CH250.ForeColor = Color.Black;
        }

        private void CH260_CheckedChanged(object sender, EventArgs e)
        {
            if (CH260.CheckState == CheckState.Checked)
                CH260.ForeColor = Color.Green;
            else
                CH260.ForeColor = Color.Black;
        }

        private void CH270_CheckedChanged(object sender, EventArgs e)
        {
            if (CH270.CheckState == CheckState.Checked)
                CH270.ForeColor = Color.Green;
            else
                CH270.ForeColor = Color.Black;
        }

        private void CH280_CheckedChanged(object sender, EventArgs e)
        {
            if (CH280.CheckState == CheckState.Checked)
                CH280.ForeColor = Color.Green;
            else
                CH280.ForeColor = Color.Black;
        }

        private void CH290_CheckedChanged(object sender, EventArgs e)
        {
            if (CH290.CheckState == CheckState.Checked)
                CH290.ForeColor = Color.Green;
            else
                CH290.ForeColor = Color.Black;
        }

        private void CH300_CheckedChanged(object sender, EventArgs e)
        {
            if (CH300.CheckState == CheckState.Checked)
                CH300.ForeColor = Color.Green;
            else
                CH300.ForeColor = Color.Black;
        }

        private void CH310_CheckedChanged(object sender, EventArgs e)
        {
            if (CH310.CheckState == CheckState.Checked)
                CH310.ForeColor = Color.Green;
            else
                CH310.ForeColor = Color.Black;
        }

        private void CH320_CheckedChanged(object sender, EventArgs e)
        {
            if (CH320.CheckState == CheckState.Checked)
                CH320.ForeColor = Color.Green;
            else
                CH320.ForeColor = Color.Black;
        }

        private void CH330_CheckedChanged(object sender, EventArgs e)
        {
            if (CH330.CheckState == CheckState.Checked)
                CH330.ForeColor = Color.Green;
            else
                CH330.ForeColor = Color.Black;
        }

        private void CH340_CheckedChanged(object sender, EventArgs e)
        {
            if (CH340.CheckState == CheckState.Checked)
                CH340.ForeColor = Color.Green;
            else
                CH340.ForeColor = Color.Black;
        }

        private void CH350_CheckedChanged(object sender, EventArgs e)
        {
            if (CH350.CheckState == CheckState.Checked)
                CH350.ForeColor = Color.Green;
            else
                CH350.ForeColor = Color.Black;
        }

        private void CH360_CheckedChanged(object sender, EventArgs e)
        {
            if (CH360.CheckState == CheckState.Checked)
                CH360.ForeColor = Color.Green;
            else
                CH360.ForeColor = Color.Black;
        }

        private void CH370_CheckedChanged(object sender, EventArgs e)
        {
            if (CH370.CheckState == CheckState.Checked)
                CH370.ForeColor = Color.Green;
            else
                CH370.ForeColor = Color.Black;
        }

        private void CH380_CheckedChanged(object sender, EventArgs e)
        {
            if (CH380.CheckState == CheckState.Checked)
                CH380.ForeColor = Color.Green;
            else
                CH380.ForeColor = Color.Black;
        }

        private void CH390_CheckedChanged(object sender, EventArgs e)
        {
            if (CH390.CheckState == CheckState.Checked)
                CH390.ForeColor = Color.Green;
            else
                CH390.ForeColor = Color.Black;
        }
		
    }
}
