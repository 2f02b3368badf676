using System.ComponentModel;
using System.IO.Ports;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace UV_Radio_Software
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Null from construction until some code assigns it. Being public, any code can replace or
        /// clear it, so every use must test for null first.
        /// </summary>
        public ReadForm FormRead = null;        //Read pass parameter
        /// <summary>
        /// Same rule as FormRead: public, null until assigned, and must be tested for null before
        /// each use.
        /// </summary>
        public WriteForm FormWrite = null;      //Write pass parameter

        /// <summary>
        /// Container for components that need disposal alongside the form. It can be null, which is
        /// why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Fully qualified because System.Threading is also imported and declares its own Timer, so
        /// a bare Timer would be ambiguous and fail to compile. This Windows Forms timer raises
        /// Tick on the UI thread, so its handlers may touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tbtnNew;
        private System.Windows.Forms.ToolStripButton tbtnOpen;
        private System.Windows.Forms.ToolStripButton tbtnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbtnRead;
        private System.Windows.Forms.ToolStripButton tbtnWrite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tbtnPort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbtnAbout;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel labPort;
        /// <summary>
        /// Public, unlike the other status labels, so code outside this form can change its text.
        /// Such changes must run on the UI thread, because Windows Forms controls may only be
        /// touched from the thread that created them.
        /// </summary>
        public System.Windows.Forms.ToolStripStatusLabel labCom;  
        private System.Windows.Forms.ToolStripStatusLabel labInsert1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.ToolStripStatusLabel labDate;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel labCompany;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mbtnFile;
        private System.Windows.Forms.ToolStripMenuItem mbtnNew;
        private System.Windows.Forms.ToolStripMenuItem mbtnOpen;
        private System.Windows.Forms.ToolStripMenuItem mbtnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mbtnExit;
        private System.Windows.Forms.ToolStripMenuItem mbtnProgram;
        private System.Windows.Forms.ToolStripMenuItem mbtnRead;
        private System.Windows.Forms.ToolStripMenuItem mbtnWrite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mbtnPort;
        private System.Windows.Forms.ToolStripMenuItem mbtnHelp;
        private System.Windows.Forms.ToolStripMenuItem mbtnAbout;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox cboxAreaBCH;
        private System.Windows.Forms.ComboBox cboxDualStandby;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cboxAreaACH;
        private System.Windows.Forms.ComboBox cboxCurrentArea;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cboxBackLight;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cboxKeyLock;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cboxTOT;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cboxSQLevel;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cboxCHState;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cboxTXPriority;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cboxScrambCode;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cboxBatterySave;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cboxVOXDelay;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cboxVOXLevel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboxVOX;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboxBeep;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboxVoice;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboxDisplayMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chboxPwChange;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNew;
        private System.Windows.Forms.TextBox txtOld;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView listChannel;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.NumericUpDown numRadioFreq;
        private System.Windows.Forms.TextBox txtDcsCode;
        private System.Windows.Forms.ComboBox cboxDcsInput;
        private System.Windows.Forms.ComboBox cboxHopping;
        private System.Windows.Forms.ComboBox cboxScan;
        private System.Windows.Forms.ComboBox cboxBand;
        private System.Windows.Forms.ComboBox cboxTxLimit;
        private System.Windows.Forms.ComboBox cboxPower;
        private System.Windows.Forms.ComboBox cboxTxSub;
        private System.Windows.Forms.TextBox txtTxFreq;
        private System.Windows.Forms.ComboBox cboxRxSub;
        private System.Windows.Forms.TextBox txtRxFreq;
        private System.Windows.Forms.PictureBox pic_CS2;
        private System.Windows.Forms.ComboBox cboxFreqStep;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.NumericUpDown numOffsetFreq;
        private System.Windows.Forms.ComboBox cboxOffsetDir;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cboxBackLightOnOff;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tbtnLock;
        private System.Windows.Forms.ToolStripMenuItem mbtnLanguage;
        private System.Windows.Forms.ToolStripMenuItem mbtnCN;
        private System.Windows.Forms.ToolStripMenuItem mbtnEN;
        private System.Windows.Forms.ComboBox cboxTail;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox cboxRadioStanby;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cboxRadioType;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox cboxRogger;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cboxLanguage;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.PictureBox pic_EN;
        private System.Windows.Forms.PictureBox pic_CS;
        private System.Windows.Forms.PictureBox pic_EN2;
        private System.Windows.Forms.ToolStripButton tbtnUnlock;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage3;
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

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when this runs from the finalizer. Other managed objects may
            // already be finalized then, so only the true path touches components. The null check
            // covers a form whose container was never created.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component added to it, so none of them
                // needs its own Dispose call here.
                components.Dispose();
            }
            // Runs whatever disposing and components are, and after the container is released, so
            // the base Form still frees its window handle and child controls. Leaving it out would
            // leak the handle and the controls.
            base.Dispose(disposing);
        }
    }
}
