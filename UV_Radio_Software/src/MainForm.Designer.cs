using System;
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

        public MainForm()
        {
            InitializeComponent();
            for (int i = 0; i < DCS_NO.Length; i++)
                DCS_NO[i] = "D" + Convert.ToString(i, 8).PadLeft(3, '0');
            labCom.Text = ReadFromRegistry(PortKey);
            SetLanguage(Language);
            SetPanel(false);
            timer1.Start();
        }

        private void InitializeComponent()
        {
            components = new Container();
            timer1 = new System.Windows.Forms.Timer(components);
            imgList = new ImageList(components);
            timer1.Interval = 200;
            timer1.Tick += timer1_Tick;

            menuStrip = new MenuStrip();
            menuStrip.Items.AddRange(new ToolStripItem[] {
                mbtnFile = NewMenu(mbtnNew = NewMenu(), mbtnOpen = NewMenu(), mbtnSave = NewMenu(), toolStripSeparator5 = new ToolStripSeparator(), mbtnExit = NewMenu()),
                mbtnProgram = NewMenu(mbtnRead = NewMenu(), mbtnWrite = NewMenu(), toolStripSeparator1 = new ToolStripSeparator(), mbtnPort = NewMenu()),
                mbtnLanguage = NewMenu(mbtnCN = NewMenu(), mbtnEN = NewMenu()),
                mbtnHelp = NewMenu(mbtnAbout = NewMenu()) });
            mbtnCN.Text = "中文";
            mbtnEN.Text = "English";
            toolStrip = new ToolStrip();
            toolStrip.Items.AddRange(new ToolStripItem[] { tbtnNew = new ToolStripButton(), tbtnOpen = new ToolStripButton(),
                tbtnSave = new ToolStripButton(), toolStripSeparator2 = new ToolStripSeparator(), tbtnRead = new ToolStripButton(),
                tbtnWrite = new ToolStripButton(), toolStripSeparator4 = new ToolStripSeparator(), tbtnPort = new ToolStripButton(),
                toolStripSeparator3 = new ToolStripSeparator(), tbtnLock = new ToolStripButton(), tbtnUnlock = new ToolStripButton(),
                toolStripSeparator6 = new ToolStripSeparator(), tbtnAbout = new ToolStripButton() });
            statusStrip = new StatusStrip();
            statusStrip.Items.AddRange(new ToolStripItem[] { labPort = new ToolStripStatusLabel(), labCom = new ToolStripStatusLabel(),
                labInsert1 = new ToolStripStatusLabel(), toolStripStatusLabel7 = new ToolStripStatusLabel(), labDate = new ToolStripStatusLabel(),
                toolStripStatusLabel1 = new ToolStripStatusLabel(), labCompany = new ToolStripStatusLabel() });
            labInsert1.Spring = true;
            mbtnNew.Click += btnNew_Click;
            tbtnNew.Click += btnNew_Click;
            mbtnOpen.Click += btnOpen_Click;
            tbtnOpen.Click += btnOpen_Click;
            mbtnSave.Click += btnSave_Click;
            tbtnSave.Click += btnSave_Click;
            mbtnRead.Click += btnRead_Click;
            tbtnRead.Click += btnRead_Click;
            mbtnWrite.Click += btnWrite_Click;
            tbtnWrite.Click += btnWrite_Click;
            mbtnPort.Click += btnPort_Click;
            tbtnPort.Click += btnPort_Click;
            mbtnAbout.Click += btnAbout_Click;
            tbtnAbout.Click += btnAbout_Click;
            mbtnExit.Click += (s, e) => Close();
            mbtnCN.Click += mbtnLanguage_Click;
            mbtnEN.Click += mbtnLanguage_Click;
            tbtnLock.Click += tbtnLock_Click;
            tbtnUnlock.Click += tbtnLock_Click;

            tabControl1 = new TabControl();
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.TabPages.AddRange(new TabPage[] { tabPage1 = new TabPage(), tabPage2 = new TabPage(), tabPage3 = new TabPage() });

            cboxLanguage = Pair(label30 = new Label(), new ComboBox(), 0, 0);
            cboxVoice = Pair(label7 = new Label(), new ComboBox(), 0, 1);
            cboxBeep = Pair(label8 = new Label(), new ComboBox(), 0, 2);
            cboxDisplayMode = Pair(label6 = new Label(), new ComboBox(), 0, 3);
            cboxCHState = Pair(label17 = new Label(), new ComboBox(), 0, 4);
            cboxBatterySave = Pair(label13 = new Label(), new ComboBox(), 0, 5);
            cboxKeyLock = Pair(label21 = new Label(), new ComboBox(), 0, 6);
            cboxBackLightOnOff = Pair(label31 = new Label(), new ComboBox(), 0, 7);
            cboxBackLight = Pair(label22 = new Label(), new ComboBox(), 0, 8);
            cboxTOT = Pair(label20 = new Label(), new ComboBox(), 0, 9);
            cboxSQLevel = Pair(label19 = new Label(), new ComboBox(), 1, 0);
            cboxVOX = Pair(label9 = new Label(), new ComboBox(), 1, 1);
            cboxVOXLevel = Pair(label10 = new Label(), new ComboBox(), 1, 2);
            cboxVOXDelay = Pair(label11 = new Label(), new ComboBox(), 1, 3);
            cboxRogger = Pair(label29 = new Label(), new ComboBox(), 1, 4);
            cboxTail = Pair(label34 = new Label(), new ComboBox(), 1, 5);
            cboxScrambCode = Pair(label15 = new Label(), new ComboBox(), 1, 6);
            cboxFreqStep = Pair(label28 = new Label(), new ComboBox(), 1, 7);
            cboxOffsetDir = Pair(label26 = new Label(), new ComboBox(), 1, 8);
            numOffsetFreq = Pair(label27 = new Label(), new NumericUpDown(), 1, 9);
            cboxDualStandby = Pair(label12 = new Label(), new ComboBox(), 2, 0);
            cboxTXPriority = Pair(label16 = new Label(), new ComboBox(), 2, 1);
            cboxCurrentArea = Pair(label14 = new Label(), new ComboBox(), 2, 2);
            cboxAreaACH = Pair(label24 = new Label(), new ComboBox(), 2, 3);
            cboxAreaBCH = Pair(label25 = new Label(), new ComboBox(), 2, 4);
            cboxRadioType = Pair(label32 = new Label(), new ComboBox(), 2, 5);
            cboxRadioStanby = Pair(label33 = new Label(), new ComboBox(), 2, 6);
            numRadioFreq = Pair(label23 = new Label(), new NumericUpDown(), 2, 7);
            txtOld = Pair(label5 = new Label(), new TextBox(), 2, 8);
            txtNew = Pair(label4 = new Label(), new TextBox(), 2, 9);
            tabPage1.Controls.Add(chboxPwChange = new CheckBox());
            chboxPwChange.SetBounds(640, 358, 200, 23);
            cboxLanguage.Items.AddRange(new string[] { "中文", "English" });
            cboxSQLevel.Items.AddRange("0|1|2|3|4|5|6|7|8|9".Split('|'));
            cboxVOXLevel.Items.AddRange("1|2|3|4|5|6|7|8|9".Split('|'));
            cboxVOXDelay.Items.AddRange("0.5s|1.0s|1.5s|2.0s|2.5s|3.0s|3.5s|4.0s|4.5s|5.0s".Split('|'));
            cboxBackLight.Items.AddRange("5s|10s|15s|20s|25s|30s|40s|50s|60s".Split('|'));
            cboxFreqStep.Items.AddRange("2.5K|5K|6.25K|10K|12.5K|20K|25K|50K".Split('|'));
            cboxCurrentArea.Items.AddRange(new string[] { "A", "B" });
            cboxRadioType.Items.AddRange(new string[] { "76-108MHz", "65-76MHz" });
            for (int i = 1; i <= 128; i++)
            {
                cboxAreaACH.Items.Add(i.ToString());
                cboxAreaBCH.Items.Add(i.ToString());
            }
            numOffsetFreq.DecimalPlaces = 5;
            numOffsetFreq.Increment = 0.1m;
            numOffsetFreq.Maximum = 100;
            numRadioFreq.DecimalPlaces = 1;
            numRadioFreq.Increment = 0.1m;
            numRadioFreq.Maximum = 108;
            tabPage1.Controls.AddRange(new Control[] { pic_CS = new PictureBox(), pic_EN = new PictureBox(),
                pic_CS2 = new PictureBox(), pic_EN2 = new PictureBox() });
            for (int i = 0; i < 4; i++)
                tabPage1.Controls[tabPage1.Controls.Count - 4 + i].SetBounds(20 + i * 220, 390, 200, 60);

            listChannel = new ListView();
            listChannel.Dock = DockStyle.Fill;
            listChannel.View = View.Details;
            listChannel.FullRowSelect = true;
            listChannel.GridLines = true;
            listChannel.MultiSelect = false;
            listChannel.HideSelection = false;
            // Rows 23 px apart under a 24 px header, where PositionControl lays the editors.
            listChannel.BorderStyle = BorderStyle.None;
            listChannel.Font = new System.Drawing.Font(Font.FontFamily, 11F);
            imgList.ImageSize = new System.Drawing.Size(1, 23);
            listChannel.SmallImageList = imgList;
            ColumnHeader[] columns = { columnHeader1 = new ColumnHeader(), columnHeader2 = new ColumnHeader(), columnHeader3 = new ColumnHeader(),
                columnHeader4 = new ColumnHeader(), columnHeader5 = new ColumnHeader(), columnHeader6 = new ColumnHeader(),
                columnHeader7 = new ColumnHeader(), columnHeader8 = new ColumnHeader(), columnHeader9 = new ColumnHeader(),
                columnHeader10 = new ColumnHeader(), columnHeader11 = new ColumnHeader(), columnHeader12 = new ColumnHeader(),
                columnHeader13 = new ColumnHeader() };
            int[] widths = { 1, 60, 90, 70, 90, 70, 50, 80, 50, 50, 80, 70, 90 };
            for (int i = 0; i < 13; i++)
                columns[i].Width = widths[i];
            listChannel.Columns.AddRange(columns);
            for (int i = 0; i < 130; i++)
            {
                string[] row = new string[13];
                for (int j = 0; j < 13; j++)
                    row[j] = "";
                row[1] = i < 128 ? (i + 1).ToString() : i == 128 ? "VFO-A" : "VFO-B";
                listChannel.Items.Add(new ListViewItem(row));
            }
            listChannel.MouseClick += listChannel_MouseClick;
            Control[] editors = { txtRxFreq = new TextBox(), cboxRxSub = new ComboBox(), txtTxFreq = new TextBox(), cboxTxSub = new ComboBox(),
                cboxPower = new ComboBox(), cboxTxLimit = new ComboBox(), cboxBand = new ComboBox(), cboxScan = new ComboBox(),
                cboxHopping = new ComboBox(), cboxDcsInput = new ComboBox(), txtDcsCode = new TextBox() };
            foreach (Control c in editors)
            {
                c.Visible = false;
                if (c is ComboBox)
                    ((ComboBox)c).DropDownStyle = ComboBoxStyle.DropDownList;
            }
            cboxRxSub.DropDownStyle = cboxTxSub.DropDownStyle = ComboBoxStyle.DropDown;
            tabPage2.Controls.AddRange(editors);
            tabPage2.Controls.Add(listChannel);

            bufBand = new CheckBox[] { CH174 = new CheckBox(), CH180 = new CheckBox(), CH190 = new CheckBox(), CH200 = new CheckBox(),
                CH210 = new CheckBox(), CH220 = new CheckBox(), CH230 = new CheckBox(), CH240 = new CheckBox(), CH250 = new CheckBox(),
                CH260 = new CheckBox(), CH270 = new CheckBox(), CH280 = new CheckBox(), CH290 = new CheckBox(), CH300 = new CheckBox(),
                CH310 = new CheckBox(), CH320 = new CheckBox(), CH330 = new CheckBox(), CH340 = new CheckBox(), CH350 = new CheckBox(),
                CH360 = new CheckBox(), CH370 = new CheckBox(), CH380 = new CheckBox(), CH390 = new CheckBox() };
            for (int i = 0; i < 23; i++)
            {
                bufBand[i].SetBounds(43 + i / 6 * 150, 34 + i % 6 * 40, 130, 23);
                bufBand[i].Text = (i == 0 ? 174 : 170 + i * 10) + "-" + (180 + i * 10) + "MHz";
                bufBand[i].CheckedChanged += CH_CheckedChanged;
            }
            tabPage3.Controls.AddRange(bufBand);
            tabPage3.Controls.Add(label1 = new Label());
            tabPage3.Controls.Add(label2 = new Label());
            label1.SetBounds(18, 8, 600, 20);
            label2.SetBounds(18, 284, 900, 20);
            label2.ForeColor = System.Drawing.Color.Red;
            tabPage3.Enabled = false;

            Controls.Add(tabControl1);
            Controls.Add(statusStrip);
            Controls.Add(toolStrip);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            ClientSize = new System.Drawing.Size(950, 620);
            StartPosition = FormStartPosition.CenterScreen;
        }

        private static ToolStripMenuItem NewMenu(params ToolStripItem[] items)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem();
            menu.DropDownItems.AddRange(items);
            return menu;
        }

        /// <summary>
        /// Places a caption and its editor in the grid of the settings page.
        /// </summary>
        private T Pair<T>(Label label, T box, int col, int row) where T : Control
        {
            label.SetBounds(20 + col * 310, 18 + row * 34, 130, 20);
            box.SetBounds(150 + col * 310, 15 + row * 34, 140, 23);
            if (box is ComboBox)
                (box as ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
            tabPage1.Controls.Add(label);
            tabPage1.Controls.Add(box);
            return box;
        }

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
