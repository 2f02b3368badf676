/*
 * Drives MainForm, its dialogs and LorsaVo's UpDate through reflection, reading private fields and
 * calling private handlers by name the way a user's clicks would. Most tests type into a channel
 * row with Edit, push it through SaveData and SetPanel, and compare the row text from Texts, so a
 * pass shows the value survived the save buffers. Messages counts and closes the message boxes an
 * action raises, so refused input can be checked unattended. The serial tests need either a device
 * on RADIO_PORT or socat.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UV_Radio_Software;
using Xunit;

public class MainFormTests
{
    /// <summary>
    /// Instance members of any visibility; static members are not found with these flags.
    /// </summary>
    const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    /// <summary>
    /// A misspelt name makes GetField return null and the cast fail with NullReferenceException, so
    /// renaming a MainForm field breaks these tests.
    /// </summary>
    static T F<T>(object o, string name) { return (T)o.GetType().GetField(name, All).GetValue(o); }

    /// <summary>
    /// Handlers get the null sender and arguments passed in; an exception thrown inside comes back
    /// wrapped in TargetInvocationException.
    /// </summary>
    static void Call(object o, string name, params object[] args) { o.GetType().GetMethod(name, All).Invoke(o, args); }

    /// <summary>The main window as the program starts it, on its channel page.</summary>
    static MainForm Start()
    {
        MainForm f = new MainForm();
        f.Show();
        F<TabControl>(f, "tabControl1").SelectedIndex = 1;
        // DoEvents lets the tab change finish before any row is read.
        Application.DoEvents();
        return f;
    }

    static ListViewItem Row(MainForm f, int row) { return F<ListView>(f, "listChannel").Items[row]; }

    static string Texts(MainForm f, int row)
    {
        // Skips the first two subitems, so only the columns from the receive frequency onward are
        // joined; an empty row joins to bars alone, which callers strip.
        return string.Join("|", Row(f, row).SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text));
    }

    /// <summary>Clicks a row, types into its editors and leaves it by clicking another row.</summary>
    static void Edit(MainForm f, int row, string rx, string rxTone, string tx, string txTone, int power = 0)
    {
        Click(f, row);
        F<TextBox>(f, "txtRxFreq").Text = rx;
        F<ComboBox>(f, "cboxRxSub").Text = rxTone;
        F<TextBox>(f, "txtTxFreq").Text = tx;
        F<ComboBox>(f, "cboxTxSub").Text = txTone;
        F<ComboBox>(f, "cboxPower").SelectedIndex = power;
        // Clicking the next row is what commits the edit, so Edit on row 127 needs row 128 to
        // exist.
        Click(f, row + 1);
    }

    static void Click(MainForm f, int row)
    {
        Row(f, row).Selected = true;
        // The handler gets no mouse event, so it must take the row from the selection.
        Call(f, "listChannel_MouseClick", null, null);
    }

    /// <summary>Runs act, closing every message box it shows; returns how many there were.</summary>
    static int Messages(Action act)
    {
        int count = 0;
        // A Forms timer ticks on this thread while the modal box pumps messages, so a tick can
        // close the box that blocks act; without it the test would hang.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // ToArray copies OpenForms first, because closing a form changes that collection
            // during enumeration.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToArray())
            {
                box.Close();
                count++;
            }
        };
        timer.Start();
        // Disposing stops the timer, so it closes no box shown after act returns.
        try { act(); } finally { timer.Dispose(); }
        return count;
    }

    static ComboBox[] Settings(MainForm f)
    {
        // Only combo boxes placed directly on tabPage1 count, not ones inside a nested container.
        return F<TabPage>(f, "tabPage1").Controls.OfType<ComboBox>().ToArray();
    }

    [Fact]
    public void StartShowsDefaults()
    {
        using (MainForm f = Start())
        {
            // Rows 128 and 129 hold preset entries, shown in the Chinese interface the program
            // starts with.
            Assert.StartsWith("145.00000|无|145.00000|无|高", Texts(f, 128));
            Assert.StartsWith("435.00000|无|435.00000", Texts(f, 129));
            Assert.Equal("", Texts(f, 0).Replace("|", ""));
            f.SaveData();
            // An untouched form must save exactly the initial config bytes.
            Assert.Equal(f.bufConfigInit, f.bufConfigSave);
            Assert.False(F<CheckBox>(f, "CH174").Enabled);
            Assert.All(Settings(f), b => Assert.NotEqual(-1, b.SelectedIndex));
        }
    }

    [Fact]
    public void SettingsRoundTripAndNew()
    {
        using (MainForm f = Start())
        {
            foreach (ComboBox box in Settings(f))
                box.SelectedIndex = box.Items.Count - 1;
            F<NumericUpDown>(f, "numOffsetFreq").Value = 12.5m;
            F<NumericUpDown>(f, "numRadioFreq").Value = 107.9m;
            int[] chosen = Settings(f).Select(b => b.SelectedIndex).ToArray();
            f.SaveData();
            // The chosen indices and both numbers must come back after SetPanel(false) and then
            // SetPanel(true).
            f.SetPanel(false);
            f.SetPanel(true);
            Assert.Equal(chosen, Settings(f).Select(b => b.SelectedIndex).ToArray());
            Assert.Equal(12.5m, F<NumericUpDown>(f, "numOffsetFreq").Value);
            Assert.Equal(107.9m, F<NumericUpDown>(f, "numRadioFreq").Value);

            Edit(f, 3, "145.5", "88.5", "", "无");
            // New must discard the changed settings and the channel in row 3.
            Call(f, "btnNew_Click", null, null);
            f.SaveData();
            Assert.Equal(f.bufConfigInit, f.bufConfigSave);
            Assert.Equal("", Texts(f, 3).Replace("|", ""));
        }
    }

    [Fact]
    public void UpDateIsCreated()
    {
        using (LorsaVo.UpDate u = new LorsaVo.UpDate())
        {
            u.Show();
            Assert.Equal(System.IO.Ports.SerialPort.GetPortNames().Length, F<ToolStripComboBox>(u, "comb_port").Items.Count);
            // The three controls are label1, statusStrip1 and toolStrip1; items inside the strips
            // are not controls of the form.
            Assert.Equal(3, u.Controls.Count);
        }
    }

    [Fact]
    public void ChannelEditedSurvivesSaveData()
    {
        using (MainForm f = Start())
        {
            Edit(f, 4, "145.5", "88.5", "", "D023N", 1);
            // An empty tx takes the rx frequency, power index 1 reads 低, and 145.5 is shown as
            // 145.50000.
            Assert.Equal("145.50000|88.5|145.50000|D023N|低|关|宽带|添加|关|关|0", Texts(f, 4));
            Edit(f, 6, "435.125", "100", "438", "None");
            // Tone 100 is shown as 100.0 while 88.5 stays as typed; None stays None until the row
            // is redrawn.
            Assert.Equal("435.12500|100.0|438.00000|None|高|关|宽带|添加|关|关|0", Texts(f, 6));
            string before = Texts(f, 4) + Texts(f, 6);
            f.SaveData();
            f.SetPanel(true);
            Assert.Equal(before.Replace("None", "无"), Texts(f, 4) + Texts(f, 6));
        }
    }

    [Fact]
    public void WrongValuesAreRefusedAndEmptyRxClears()
    {
        using (MainForm f = Start())
        {
            Edit(f, 2, "145.5", "88.5", "", "无");
            string kept = Texts(f, 2);
            // Each refused edit (rx 600, rx tone 55.5, tx 146 with D088N, empty rx tone) raises
            // one message and leaves row 2 unchanged.
            Assert.Equal(1, Messages(() => Edit(f, 2, "600", "88.5", "", "无")));
            Assert.Equal(1, Messages(() => Edit(f, 2, "145.5", "55.5", "", "无")));
            Assert.Equal(1, Messages(() => Edit(f, 2, "145.5", "88.5", "146", "D088N")));
            Assert.Equal(1, Messages(() => Edit(f, 2, "145.5", "", "", "无")));
            Assert.Equal(kept, Texts(f, 2));
            // An empty rx is no error: it clears the whole row without a message.
            Assert.Equal(0, Messages(() => Edit(f, 2, "", "88.5", "", "无")));
            Assert.Equal("", Texts(f, 2).Replace("|", ""));
            Assert.True(f.CheckSubaudio("None") && f.CheckSubaudio("无") && f.CheckSubaudio("D754I"));
        }
    }

    [Fact]
    public void LanguageSwitchKeepsData()
    {
        using (MainForm f = Start())
        {
            Edit(f, 0, "146.52", "D023N", "", "无", 1);
            F<ComboBox>(f, "cboxVoice").SelectedIndex = 0;
            string chinese = Texts(f, 0);
            // The sender picks the language: mbtnEN switches to English, mbtnCN back.
            Call(f, "mbtnLanguage_Click", F<ToolStripMenuItem>(f, "mbtnEN"), null);
            // Only words are translated (无 to None, 低 to Low, 关 to Off); numbers and tone codes
            // stay.
            Assert.Equal("146.52000|D023N|146.52000|None|Low|Off|Wide|Add|Off|Off|0", Texts(f, 0));
            Assert.Equal("Off", F<ComboBox>(f, "cboxVoice").Text);
            Assert.Equal("&File", F<ToolStripMenuItem>(f, "mbtnFile").Text);
            Assert.True(F<ToolStripMenuItem>(f, "mbtnEN").Checked);
            Call(f, "mbtnLanguage_Click", F<ToolStripMenuItem>(f, "mbtnCN"), null);
            Assert.Equal(chinese, Texts(f, 0));
            Assert.Equal("关", F<ComboBox>(f, "cboxVoice").Text);
        }
    }

    [Fact]
    public void UnlockedBandIsStoredAndLockDisables()
    {
        using (MainForm f = Start())
        {
            CheckBox band = F<CheckBox>(f, "CH200");
            // As with the language, the button passed as sender picks unlock or lock.
            Call(f, "tbtnLock_Click", F<ToolStripButton>(f, "tbtnUnlock"), null);
            Assert.True(band.Enabled);
            band.Checked = true;
            Assert.Equal(System.Drawing.Color.Green, band.ForeColor);
            f.SaveData();
            Assert.Equal(0x00, f.bufConfigSave[3]);
            Assert.Equal(0xff, f.bufConfigSave[4]);
            Call(f, "tbtnLock_Click", F<ToolStripButton>(f, "tbtnLock"), null);
            Assert.False(band.Enabled);

            TXLimit limit = new TXLimit(f);
            limit.Show();
            F<CheckBox>(limit, "CH390").Checked = true;
            // TXLimit writes into the same bufConfigSave, so its CH390 shows on the main panel and
            // on a new TXLimit.
            limit.SaveData();
            Assert.Equal(0x00, f.bufConfigSave[22]);
            f.SetPanel(true);
            Assert.True(F<CheckBox>(f, "CH390").Checked);
            TXLimit again = new TXLimit(f);
            again.Show();
            again.SetPanel(true);
            Assert.True(F<CheckBox>(again, "CH390").Checked);
            limit.Dispose();
            again.Dispose();
        }
    }

    [Fact]
    public void FileSavedOpensTheSameAndWrongSizeIsRefused()
    {
        string name = Path.GetTempFileName();
        using (MainForm f = Start())
        using (MainForm g = Start())
        {
            Edit(f, 0, "145.5", "88.5", "", "无");
            Edit(f, 127, "435", "D023N", "", "无");
            F<ComboBox>(f, "cboxSQLevel").SelectedIndex = 9;
            f.SaveData();
            f.SaveFile(name);
            // 2128 bytes is the image size ReadForm and WriteForm move over the port.
            Assert.Equal(2128, new FileInfo(name).Length);
            g.OpenFile(name);
            Assert.Equal(Texts(f, 0) + Texts(f, 127), Texts(g, 0) + Texts(g, 127));
            Assert.Equal(9, F<ComboBox>(g, "cboxSQLevel").SelectedIndex);
            // A 100-byte file is refused with one message, and g keeps its rows.
            File.WriteAllBytes(name, new byte[100]);
            Assert.Equal(1, Messages(() => g.OpenFile(name)));
            Assert.Equal(Texts(f, 0), Texts(g, 0));
        }
        File.Delete(name);
    }

    [Fact]
    public void PortChosenIsShownAndKept()
    {
        using (MainForm f = Start())
        {
            string old = f.labCom.Text;
            Form dialog = new PortForm(f);
            F<ComboBox>(dialog, "cboxPort").Text = "";
            Assert.Equal(1, Messages(() => Call(dialog, "btnOK_Click", null, null)));
            Assert.Equal(old, f.labCom.Text);
            // The name need not be a listed port, because the combo box text is used as typed.
            F<ComboBox>(dialog, "cboxPort").Text = "/dev/ttyUSB7";
            Call(dialog, "btnOK_Click", null, null);
            Assert.Equal("/dev/ttyUSB7", f.labCom.Text);
            // A window that is never shown already reads the stored port, so the choice outlives
            // the form.
            using (MainForm g = new MainForm())
                Assert.Equal("/dev/ttyUSB7", g.labCom.Text);
            // Restores the old port so this test leaves nothing behind in the registry.
            f.SaveRenewWaysToRegistry(MainForm.PortKey, old);
        }
    }

    [Fact]
    public void WriteThenReadThroughTheRadio()
    {
        using (MainForm f = Start())
        using (MainForm g = Start())
        {
            // The test needs a radio on RADIO_PORT that answers the block protocol of ReadForm and
            // WriteForm.
            f.labCom.Text = g.labCom.Text = Environment.GetEnvironmentVariable("RADIO_PORT");
            Edit(f, 0, "145.5", "88.5", "", "D023N");
            Edit(f, 127, "435", "无", "440", "无", 1);
            F<ComboBox>(f, "cboxTOT").SelectedIndex = 3;
            Call(f, "btnWrite_Click", null, null);
            Assert.Equal(DialogResult.OK, f.FormWrite.DialogResult);
            Call(g, "btnRead_Click", null, null);
            Assert.Equal(DialogResult.OK, g.FormRead.DialogResult);
            Assert.Equal(Texts(f, 0) + Texts(f, 127), Texts(g, 0) + Texts(g, 127));
            Assert.Equal(3, F<ComboBox>(g, "cboxTOT").SelectedIndex);
        }
    }

    [Fact]
    public void ReadWithNoAnswerChangesNothing()
    {
        string port = Path.Combine(Path.GetTempPath(), "uv-silent");
        // socat links two pseudo terminals; the program opens uv-silent, and nothing answers on
        // uv-silent-far.
        Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + port + "-far");
        // Waits up to 50 × 100 ms, five seconds, for the link to appear.
        for (int i = 0; i < 50 && !File.Exists(port); i++)
            Thread.Sleep(100);
        try
        {
            using (MainForm f = Start())
            {
                Edit(f, 0, "145.5", "88.5", "", "无");
                f.labCom.Text = port;
                // With no reply, the read times out after ReadForm's one second, shows one message
                // and ends with Cancel.
                Assert.Equal(1, Messages(() => Call(f, "btnRead_Click", null, null)));
                Assert.NotEqual(DialogResult.OK, f.FormRead.DialogResult);
                // Store never ran, so row 0 keeps the value edited before the read.
                Assert.Equal("145.50000", Row(f, 0).SubItems[2].Text);
                // A port that does not exist fails on open, which also ends in one message.
                f.labCom.Text = port + "-none";
                Assert.Equal(1, Messages(() => Call(f, "btnWrite_Click", null, null)));
            }
        }
        finally
        {
            // Kills socat even when an assertion failed.
            socat.Kill();
        }
    }
}
