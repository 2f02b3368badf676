/*
 * Keeps the radio's settings and 130 channel records as byte buffers, and moves them between those
 * buffers, the form's controls and files. SaveData packs the settings controls into bufConfigSave
 * and the list rows into 16-byte records in bufChInfo. SetPanel and SetChInfo unpack the same
 * layout back into controls and row texts, so the two sides must change together. Channel rows are
 * edited through editors laid over the selected row; a click or a scroll commits the previous row
 * through StoreRow, which validates with the Check methods and normalises the text. Row texts come
 * from per-language string arrays indexed by Language, and the packing code accepts either
 * language's text.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace UV_Radio_Software
{
    public partial class MainForm : Form
    {
		#region  MainForm	

    /// <summary>
    /// Channel number of the first selected row, read from column 1. It is 1 when nothing is
    /// selected, 0x81 for the row labelled VFO-A and 0x82 for VFO-B. Otherwise the column text is
    /// parsed as a byte, which throws for text that is not a number from 0 to 255.
    /// </summary>
    public byte Channelno
        {
            get
            {
                if (listChannel.SelectedItems.Count == 0)
                    return 1;
                if (listChannel.SelectedItems[0].SubItems[1].Text == "VFO-A")
                    return 0x81;
                if (listChannel.SelectedItems[0].SubItems[1].Text == "VFO-B")
                    return 0x82;
                return Convert.ToByte(listChannel.SelectedItems[0].SubItems[1].Text);
            }
        }
    /// <summary>
    /// Channel number in column 1 of the first visible row, parsed the same way. PositionControl
    /// subtracts it from Channelno to get how far below the top the selection lies.
    /// </summary>
    public byte Topchannelno
        {
            get
            {
                return Convert.ToByte(listChannel.TopItem.SubItems[1].Text);
            }
        }
    #region 存储数据到内部文件
   
   
    /// <summary>
    /// Stores value as a string value named name under HKLM software\name, creating that subkey
    /// first when IsRegeditItemExist does not find it. Any exception is shown in a message box and
    /// not passed on.
    /// </summary>
    public void SaveRenewWaysToRegistry(string name, string value)
        {
            try
            {
                Microsoft.Win32.RegistryKey localmachine = Microsoft.Win32.Registry.LocalMachine;
                // The subkey is created only once. CreateSubKey returns it open, and it is closed
                // at once because the write below opens it again.
                if (!IsRegeditItemExist("software", name))
                {
                    Microsoft.Win32.RegistryKey software = localmachine.CreateSubKey("software\\" + name);
                    software.Close();
                }
                // Opened writable (second argument true), since SetValue needs a writable key. The
                // key is closed after the single write.
                Microsoft.Win32.RegistryKey runValue = localmachine.OpenSubKey("software\\" + name, true);
                runValue.SetValue(name, value);
                runValue.Close();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <param name="subKey">子键名</param>
        /// <param name="value">期望检测值</param>
        private bool IsRegeditItemExist(string subKey, string value)
        {
            // Lists the subkey names directly under HKLM\subKey and reports whether one of them
            // equals value. string.Equals is ordinal and case-sensitive, so a name returned in
            // other casing is not found.
            string[] subkeyNames;
            Microsoft.Win32.RegistryKey localmachine = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey aimdir = localmachine.OpenSubKey(subKey);
            subkeyNames = aimdir.GetSubKeyNames();
            aimdir.Close();
            foreach (string keyName in subkeyNames)
            {
                if (keyName.Equals(value))
                {
                    localmachine.Close();
                    return true;
                }
            }
            localmachine.Close();
            return false;
        }
        /// <summary>
        /// 获取注册表数据
        /// </summary>
        /// <param name="name">键名</param>
        private string ReadFromRegistry(string name)
        {
            try
            {
                // A missing subkey yields string.Empty instead of an exception, so a caller can
                // test for an empty result to learn that nothing was stored yet.
                if (!IsRegeditItemExist("software", name))
                {
                    return string.Empty;
                }
                Microsoft.Win32.RegistryKey software = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("software\\" + name);
                // The value has the same name as its subkey, which matches how
                // SaveRenewWaysToRegistry writes it. If that value is absent, GetValue returns
                // null and ToString throws; the exception then reaches the caller through the
                // catch below.
                string value = software.GetValue(name).ToString();
                software.Close();
                return value;
            }
            catch (Exception err)
            {
                throw err;
            }
        }
    /// <summary>
    /// Compares length bytes of ar1 from offset1 with ar2 from offset2 and stops at the first
    /// difference. A length of zero returns true. Each offset plus length must stay inside its
    /// array, or an IndexOutOfRangeException is thrown.
    /// </summary>
    public bool ArrayCompare(byte[] ar1, int offset1, byte[] ar2, int offset2, int length)
        {
            for (int i = 0; i < length; i++)
            {
                if (ar1[offset1 + i] != ar2[offset2 + i])
                    return false;
            }
            return true;
        }
    /// <summary>
    /// Adds length bytes into a byte, so the sum wraps modulo 256: for example, 0xF0 plus 0x20
    /// gives 0x10.
    /// </summary>
    public byte ArraySum(byte[] array, int offset, int length)
        {
            byte sum = 0;
            for (int i = 0; i < length; i++)
            {
                sum += array[offset + i];
            }
            return sum;
        }   
   
   
    #endregion
    #region 保存和显示数据
    /// <summary>
    /// Packs the settings controls into bufConfigSave and every list row into its record in
    /// bufChInfo. It must run before the buffers are saved, written or redrawn, because no other
    /// code copies control values into them. Each row comparison tests both language entries of its
    /// array, so rows shown in either language pack the same way.
    /// </summary>
    public void SaveData()
        {
            int freq = 0;
            int no = 0;
            // Bytes 0 to 22 hold one flag per band checkbox in bufBand: 0x00 when checked, 0xff
            // when not. SetPanel treats only 0 as checked. Bytes 23 to 31 are not written here and
            // keep whatever was loaded.
            for (; no < 23;no++)
            {
                if (bufBand[no].CheckState == CheckState.Checked)
                    bufConfigSave[no] = 0x00;
                else bufConfigSave[no] = 0xff;
            }
            // Settings bytes 0x20 to 0x2f are offsets 32 to 47 in SetPanel, and each field uses
            // the same shift there. Any move of a field must therefore be made in both methods.
            bufConfigSave[0x20] = 0x55;
            // Several combo indices share one byte as bit fields: Language in bit 7, Voice in 6,
            // Beep in 5, VOX in 4, TX priority in 3, and battery save in the low bits. SetPanel
            // reads battery save back with mask 0x07.
            bufConfigSave[0x21] = (byte)(cboxLanguage.SelectedIndex << 7);
            bufConfigSave[0x21] += (byte)(cboxVoice.SelectedIndex << 6);
            bufConfigSave[0x21] += (byte)(cboxBeep.SelectedIndex << 5);
            bufConfigSave[0x21] += (byte)(cboxVOX.SelectedIndex << 4);
            bufConfigSave[0x21] += (byte)(cboxTXPriority.SelectedIndex << 3);
            bufConfigSave[0x21] += (byte)(cboxBatterySave.SelectedIndex);

            bufConfigSave[0x22] = (byte)(cboxDualStandby.SelectedIndex << 7);
            bufConfigSave[0x22] += (byte)(cboxCurrentArea.SelectedIndex << 6);
            bufConfigSave[0x22] += (byte)(cboxRogger.SelectedIndex << 4);
            bufConfigSave[0x22] += (byte)(cboxSQLevel.SelectedIndex);

            bufConfigSave[0x23] = (byte)(cboxVOXLevel.SelectedIndex << 4);
            bufConfigSave[0x23] += (byte)(cboxVOXDelay.SelectedIndex);

            bufConfigSave[0x24] = (byte)(cboxDisplayMode.SelectedIndex << 7);
            bufConfigSave[0x24] += (byte)(cboxCHState.SelectedIndex << 6);
            bufConfigSave[0x24] += (byte)(cboxTOT.SelectedIndex);

            bufConfigSave[0x25] = (byte)(cboxOffsetDir.SelectedIndex << 6);
            bufConfigSave[0x25] += (byte)(cboxKeyLock.SelectedIndex);

            bufConfigSave[0x26] = (byte)(cboxBackLightOnOff.SelectedIndex << 7);
            bufConfigSave[0x26] += (byte)(cboxBackLight.SelectedIndex);

            // The offset is stored as a 32-bit big-endian integer equal to the control value times
            // 100000. For example, 0.6 becomes 60000, bytes 00 00 EA 60, and SetPanel divides by
            // 100000.0 to restore it.
            freq = (int)(numOffsetFreq.Value * 100000);
            bufConfigSave[0x27] = (byte)((freq >> 24) & 0xff);
            bufConfigSave[0x28] = (byte)((freq >> 16) & 0xff);
            bufConfigSave[0x29] = (byte)((freq >> 8) & 0xff);
            bufConfigSave[0x2a] = (byte)(freq & 0xff);

            bufConfigSave[0x2b] = (byte)(cboxFreqStep.SelectedIndex << 4);
            bufConfigSave[0x2b] += (byte)(cboxScrambCode.SelectedIndex);

            bufConfigSave[0x2c] = (byte)cboxAreaACH.SelectedIndex;
            bufConfigSave[0x2d] = (byte)cboxAreaBCH.SelectedIndex;

            bufConfigSave[0x2e] = (byte)(cboxRadioType.SelectedIndex << 7);
            bufConfigSave[0x2e] += (byte)(cboxRadioStanby.SelectedIndex << 6);
            bufConfigSave[0x2e] += (byte)(cboxTail.SelectedIndex << 5);

            // The radio frequency times ten spans the low bits of byte 0x2e and all of byte 0x2f.
            // For example, 87.5 gives 875 = 0x036B: 0x03 is added under the three flag bits set
            // above, and 0x6B goes to 0x2f. SetPanel masks byte 46 with 0x1f when it reads the
            // value back.
            freq = (int)(numRadioFreq.Value * 10);
            bufConfigSave[0x2e] += (byte)((freq >> 8) & 0xff);
            bufConfigSave[0x2f] = (byte)(freq & 0xff);

            // Record no occupies bufChInfo[no*16] to [no*16+15]. All 130 records, including 128
            // and 129 that SetPanel(false) fills from bufVFOInit, are rebuilt from the list rows,
            // so listChannel must hold at least 130 items.
            for (no = 0; no < 130; no++)
            {
                // A row with no RX frequency becomes sixteen 0xff bytes. SetChInfo sees bit 5 of
                // byte 12 set in such a record and shows the row empty.
                if (listChannel.Items[no].SubItems[2].Text == "")
                {
                    for (int i = 0; i < 16; i++)
                    {
                        bufChInfo[no * 16 + i] = 0xff;
                    }
                    continue;
                }
                // Any parse failure in the row, such as non-numeric text, falls into the catch
                // below, and the whole record is then written as 0xff, the same as an empty row.
                try
                {

                    // Byte 12 starts at zero and collects the range number and the flag bits
                    // below. Each flag is then set or cleared explicitly.
                    bufChInfo[no * 16 + 12] = 0x00;

                    // Bytes 0 to 3 hold the RX frequency text with its dot removed, big-endian:
                    // 145.00000 becomes 14500000 = 0x00DD40A0.
                    freq = Convert.ToInt32(listChannel.Items[no].SubItems[2].Text.Replace(".", ""));
                    bufChInfo[no * 16 + 0] = (byte)((freq & 0xff000000) >> 24);
                    bufChInfo[no * 16 + 1] = (byte)((freq & 0xff0000) >> 16);
                    bufChInfo[no * 16 + 2] = (byte)((freq & 0xff00) >> 8);
                    bufChInfo[no * 16 + 3] = (byte)(freq & 0xff);

                    // Bits 2 to 4 of byte 12 get a range number from the RX value. Below 13600000
                    // adds 0, up to 17400000 adds 4, below 24000000 adds 8, below 40000000 adds
                    // 12, up to 52000000 adds 16, and anything else adds 28. For example, 14500000
                    // adds 4.
                    if (freq >= 10000000 && freq < 13600000)
                        bufChInfo[no*16+12] += 0x00;
                    else if (freq >= 13600000 && freq <= 17400000)
                        bufChInfo[no * 16 + 12] += 4;
                    else if (freq > 17400000 && freq < 24000000)
                        bufChInfo[no * 16 + 12] += 8;
                    else if (freq >= 24000000 && freq < 40000000)
                        bufChInfo[no * 16 + 12] += 12;
                    else if (freq >= 40000000 && freq <= 52000000)
                        bufChInfo[no * 16 + 12] += 16;
                    else bufChInfo[no * 16 + 12] += 28;
                    // SaveSubaudio turns the RX tone text into a code whose bits 12 and 13 give
                    // its kind. Only bits 8 to 13 and the low byte are kept, so bits 6 and 7 of
                    // byte 4 stay zero for the DCS input setting below.
                    if (listChannel.Items[no].SubItems[10].Text == On_Off[0])
                    {
                        freq = SaveSubaudio(listChannel.Items[no].SubItems[3].Text, false);
                    }
                    else
                    {
                        freq = SaveSubaudio(listChannel.Items[no].SubItems[3].Text, true);
                    }
                    bufChInfo[no * 16 + 4] = (byte)((freq & 0x3f00) >> 8);
                    bufChInfo[no * 16 + 5] = (byte)(freq & 0xff);

                    // Bytes 6 to 9 hold the TX frequency in the same form as bytes 0 to 3.
                    freq = Convert.ToInt32(listChannel.Items[no].SubItems[4].Text.Replace(".", ""));
                    bufChInfo[no * 16 + 6] = (byte)((freq & 0xff000000) >> 24);
                    bufChInfo[no * 16 + 7] = (byte)((freq & 0xff0000) >> 16);
                    bufChInfo[no * 16 + 8] = (byte)((freq & 0xff00) >> 8);
                    bufChInfo[no * 16 + 9] = (byte)(freq & 0xff);

                    // The TX tone goes to bytes 10 and 11 the same way. Bits 6 and 7 of byte 10
                    // are then filled with the hopping choice.
                    if (listChannel.Items[no].SubItems[10].Text == On_Off[0])
                    {
                        freq = SaveSubaudio(listChannel.Items[no].SubItems[5].Text, false);
                    }
                    else
                    {
                        freq = SaveSubaudio(listChannel.Items[no].SubItems[5].Text, true);
                    }
                    bufChInfo[no * 16 + 10] = (byte)((freq & 0x3f00) >> 8);
                    bufChInfo[no * 16 + 11] = (byte)(freq & 0xff);

                    // Bit 7 of byte 12 is cleared for the first power entry of either language and
                    // set otherwise. SetChInfo maps bit 7 back to PowerItem index 0 or 1.
                    if (listChannel.Items[no].SubItems[6].Text ==PowerItem[0] || listChannel.Items[no].SubItems[6].Text == PowerItem[2])
                    {
                        bufChInfo[no * 16 + 12] &= 0x7f;
                    }
                    else
                    {
                        bufChInfo[no * 16 + 12] |= 0x80;
                    }
                    // Bit 1 holds the TX limit column; it is cleared for either language's Off.
                    if (listChannel.Items[no].SubItems[7].Text == On_Off[0] || listChannel.Items[no].SubItems[7].Text == On_Off[2])
                    {
                        bufChInfo[no * 16 + 12] &= 0xfd;
                    }
                    else
                    {
                        bufChInfo[no * 16 + 12] |= 0x02;
                    }

                    // Bit 6 holds the bandwidth column and bit 0 the scan column. Each is cleared
                    // for the first entry of its array in either language.
                    if (listChannel.Items[no].SubItems[8].Text == BandItem[0] || listChannel.Items[no].SubItems[8].Text == BandItem[2])
                    {
                        bufChInfo[no * 16 + 12] &= 0xbf;  //0:单带 
                    }
                    else
                    {
                        bufChInfo[no * 16 + 12] |= 0x40;
                    }

                    if (listChannel.Items[no].SubItems[9].Text == ScanAdd[0] || listChannel.Items[no].SubItems[9].Text == ScanAdd[2])
                        bufChInfo[no * 16 + 12] &= 0xfe;
                    else 
                        bufChInfo[no * 16 + 12] |= 0x01;

                    // Bits 6 and 7 of byte 10 take the hopping index 0 to 3 from Encrypt, matched
                    // in both languages. Text that matches none leaves them at the zero the tone
                    // code left.
                    if (listChannel.Items[no].SubItems[10].Text == Encrypt[0] || listChannel.Items[no].SubItems[10].Text == Encrypt[4])
                    {
                        bufChInfo[no * 16 + 10] &= 0x3f;
                    }
                    else if (listChannel.Items[no].SubItems[10].Text == Encrypt[1] || listChannel.Items[no].SubItems[10].Text == Encrypt[5])
                    {
                        bufChInfo[no * 16 + 10] &= 0x3f;
                        bufChInfo[no * 16 + 10] |= 0x40;
                    }
                    else if (listChannel.Items[no].SubItems[10].Text == Encrypt[2] || listChannel.Items[no].SubItems[10].Text == Encrypt[6])
                    {
                        bufChInfo[no * 16 + 10] &= 0x3f;
                        bufChInfo[no * 16 + 10] |= 0x80;
                    }
                    else if (listChannel.Items[no].SubItems[10].Text == Encrypt[3] || listChannel.Items[no].SubItems[10].Text == Encrypt[7])
                    {
                        bufChInfo[no * 16 + 10] |= 0xc0;
                    }

                    // Bits 6 and 7 of byte 4 take the DCS input index: 0 for Off, 0x40 for
                    // Standard, and 0x80 for any other text, including Custom.
                    if (listChannel.Items[no].SubItems[11].Text == DcsStandard[0] || listChannel.Items[no].SubItems[11].Text == DcsStandard[3])
                    {
                        bufChInfo[no * 16 + 4] &= 0x3f;
                    }
                    else if (listChannel.Items[no].SubItems[11].Text == DcsStandard[1] || listChannel.Items[no].SubItems[11].Text == DcsStandard[4])
                    {
                        bufChInfo[no * 16 + 4] &= 0x3f;
                        bufChInfo[no * 16 + 4] |= 0x40;
                    }
                    else
                    {
                        bufChInfo[no * 16 + 4] &= 0x3f;
                        bufChInfo[no * 16 + 4] |= 0x80;
                    }
                    // The DCS code column is stored in bytes 13 to 15 as a 24-bit big-endian
                    // number. Higher bits are dropped, so 16777216 is stored as 0.
                    freq =Convert.ToInt32(listChannel.Items[no].SubItems[12].Text);
                    bufChInfo[no * 16 + 13] = (byte)((freq & 0xff0000) >> 16);
                    bufChInfo[no * 16 + 14] = (byte)((freq & 0xff00) >> 8);
                    bufChInfo[no * 16 + 15] = (byte)(freq & 0xff);
                }
                catch (Exception)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        bufChInfo[no * 16 + i] = 0xff;
                    }
                }
            }
        }
    /// <summary>
    /// Pads a frequency text already accepted by CheckRxFreq to three digits, a dot and five
    /// decimals. For example, 145 and 145. both become 145.00000, and 145.5 becomes 145.50000. Text
    /// shorter than three characters gives an empty string.
    /// </summary>
    public string FreqToList(string s)
        {
            string str = "";
            try
            {
                if (s.Length < 3)
                {
                    return "";
                }
                if (s.Length == 3 || s.Length == 4)
                {
                    return s.Substring(0, 3) + ".00000";
                }
                str = s;
                for (int i = 0; i < (9 - s.Length); i++)
                {
                    str += "0";
                }
            }
            catch (Exception)
            {
                return "";
            }
            return str;
        }
    /// <summary>
    /// Accepts either three digits from 100 to 520, or three digits, a dot at index 3 and up to
    /// five more digits. In the second form the value, counted in the fifth decimal, must lie from
    /// 10000000 to 52000000.
    /// </summary>
    public bool CheckRxFreq(string s)
        {
            if (s.Length < 3 || s.Length > 9)
                return false;

            if (s.Length == 3)
            {
                for (int i = 0; i < 3; i++)
                {
                    if (s[i] < '0' || s[i] > '9')
                    {
                        return false;
                    }
                }
                if (Convert.ToInt32(s) > 520 || Convert.ToInt32(s) < 100)
                {
                    return false;
                }

            }
            else
            {
                // Beyond three characters, the dot must sit at index 3 and be the only one, and
                // every other character must be a digit.
                if (s[3] != '.')
                {
                    return false;
                }
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] == '.' && i != 3)
                    {
                        return false;
                    }
                    if ((s[i] < '0' && s[i] != '.') || s[i] > '9')
                    {
                        return false;
                    }
                }

                // The decimals are padded on the right to five digits before they are added. For
                // example, 145.5 gives h = 50000 and freq = 14500000 + 50000 = 14550000, while
                // 145. gives 14500000.
                int freq = 0;
                if (s.Length == 4)
                    freq = Convert.ToInt32(s.Substring(0, 3)) * 100000;
                else
                {
                    string h;
                    h = s.Substring(4, s.Length - 4);
                    for (int i = 0; i < 9 - s.Length; i++)
                    {
                        h += "0";
                    }
                    freq = Convert.ToInt32(s.Substring(0, 3)) * 100000 + Convert.ToInt32(h);
                }
                if (freq > 52000000 || freq < 10000000)
                    return false;
            }
            return true;
        }
    /// <summary>
    /// Validates the TX frequency text with the same format and range rules as CheckRxFreq: three
    /// digits from 100 to 520, or a dot at index 3 with at most five decimals, giving 10000000 to
    /// 52000000 after padding.
    /// </summary>
    public bool CheckTxFreq(string s, string rxfreq)
        {
            if (s.Length < 3 || s.Length > 9)
                return false;
            if (s.Length == 3)
            {
                for (int i = 0; i < 3; i++)
                {
                    if (s[i] < '0' || s[i] > '9')
                    {
                        return false;
                    }
                }
                if (Convert.ToInt32(s) > 520 || Convert.ToInt32(s) < 100)
                {
                    return false;
                }

            }
            else
            {
                if (s[3] != '.')
                {
                    return false;
                }
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] == '.' && i != 3)
                    {
                        return false;
                    }
                    if ((s[i] < '0' && s[i] != '.') || s[i] > '9')
                    {
                        return false;
                    }
                }
                int freq = 0;
                if (s.Length == 4)
                    freq = Convert.ToInt32(s.Substring(0, 3)) * 100000;
                else
                {
                    string h;
                    h = s.Substring(4, s.Length - 4);
                    for (int i = 0; i < 9 - s.Length; i++)
                    {
                        h += "0";
                    }
                    freq = Convert.ToInt32(s.Substring(0, 3)) * 100000 + Convert.ToInt32(h);
                }
                if (freq > 52000000 || freq < 10000000)
                {
                    return false;
                }
            }
            return true;
        }
    /// <summary>
    /// Accepts the tone texts that SaveSubaudio can encode. These are either language's None; a
    /// CTCSS value such as 67, 67., 67.0, 123, 123. or 123.4; or a DCS text made of D, three octal
    /// digits and N or I, such as D023N.
    /// </summary>
    public bool CheckSubaudio(string s)
        {
            // Either language's None is accepted before any format test.
            if (s == None[0] || s == None[1])
                return true;
            if (s == "")
                return false;
            // Without a leading D, a two-digit whole part must start with 6 to 9 and a three-digit
            // one with 0 to 2. So 67.0 and 254.1 pass, while 50.0 fails; more than five characters
            // also fail.
            if (s[0] != 'D')
            {
                if (s.Length < 2)
                    return false;
                if (s.Length == 2)
                {
                    if (s[0] < '6' || s[0] > '9' || s[1] < '0' || s[1] > '9')
                        return false;
                }
                if (s.Length == 3)
                {
                    if (s[2] == '.' && (s[0] < '6' || s[0] > '9' || s[1] < '0' || s[1] > '9'))
                        return false;
                    if (s[2] != '.' && (s[0] < '0' || s[0] > '2' || s[1] < '0' || s[1] > '9' || s[2] < '0' || s[2] > '9'))
                        return false;
                }
                if (s.Length == 4)
                {
                    if (s[2] != '.' && s[3] != '.')
                        return false;
                    if (s[2] == '.' && (s[0] < '6' || s[0] > '9' || s[1] < '0' || s[1] > '9' || s[3] < '0' || s[3] > '9'))
                        return false;
                    if (s[3] == '.' && (s[0] < '0' || s[0] > '2' || s[1] < '0' || s[1] > '9' || s[2] < '0' || s[2] > '9'))
                        return false;
                }
                if (s.Length == 5)
                {
                    if (s[3] != '.')
                        return false;
                    if (s[0] < '0' || s[0] > '2' || s[1] < '0' || s[1] > '9' || s[2] < '0' || s[2] > '9' || s[4] < '0' || s[4] > '9')
                        return false;
                }
                if (s.Length > 5)
                    return false;
            }
            else
            {
                // For DCS, characters 1 to 3 must be octal digits and character 4 must be N or I.
                if (s.Length < 5)
                    return false;
                if ((s[4] != 'N' && s[4] != 'I') || s[1] < '0' || s[1] > '7' || s[2] < '0' || s[2] > '7' || s[3] < '0' || s[3] > '7')
                    return false;
            }
            return true;
        }
    #endregion
    
    #region 位置控制		
    /// <summary>
    /// Moves the row editors over the selected list row. The difference between the channel numbers
    /// in column 1 is taken as the number of rows between the selection and the top visible row,
    /// and each row is 23 pixels. For example, with a difference of 3 on a system other than
    /// WindowsXP, the combo boxes land at y = 24 + 3*23 = 93 and the text boxes one pixel lower.
    /// </summary>
    public void PositionControl()
        {
            int index = Channelno - Topchannelno;
            int temp = 0;

            // The header offset depends on the OS string from GetOS.OSstm: 20 pixels for WindowsXP
            // and 24 for anything else.
            switch (GetOS.OSstm)
            {
                case "WindowsXP":
                    temp = 20;
                    break;
                default:
                    temp = 24;
                    break;
            }

            // Each editor starts where the previous one ends, from 61 pixels onward. A change to
            // one width therefore requires shifting every editor to its right.
            txtRxFreq.SetBounds(61, temp + 1 + index * 23, 90, 22);
            cboxRxSub.SetBounds(151, temp + index * 23, 70, 25);
            txtTxFreq.SetBounds(221, temp + 1 + index * 23, 90, 22);
            cboxTxSub.SetBounds(311, temp + index * 23, 70, 25);
            cboxPower.SetBounds(381, temp + index * 23, 50, 25);
            cboxTxLimit.SetBounds(431, temp + index * 23, 80, 25);
            cboxBand.SetBounds(511, temp + index * 23, 50, 25);
            cboxScan.SetBounds(561, temp + index * 23, 50, 25);
            cboxHopping.SetBounds(611, temp + index * 23, 80, 25);
            cboxDcsInput.SetBounds(691, temp + index * 23, 70, 25);
            txtDcsCode.SetBounds(761, temp + 1 + index * 23, 90, 22);        
        }
    #endregion
    #region subaudio处理
    /// <summary>
    /// Normalises an accepted tone text to the form shown in the list. 67 and 67. become 67.0, 123
    /// and 123. become 123.0, and DCS texts or full forms such as 67.0 pass unchanged. The text
    /// must not be empty because s[0] is read first; StoreRow calls this only after CheckSubaudio
    /// has refused empty text.
    /// </summary>
    public string SubaudioToList(string s)
        {
                if (s[0]=='D')
                {
                    return s;
                }
                else if (s.Length == 2)
                {
                    return s + ".0";
                }
                else if (s.Length == 3)
                {
                    if (s[2] == '.')
                    {
                        return s + "0";
                    }
                    else
                    {
                        return s + ".0";
                    }
                }
                else if (s.Length == 4)
                {
                    if (s[3] == '.')
                    {
                        return s + "0";
                    }
                    else
                    {
                        return s;
                    }
                }
                else
                {
                    return s;
                } 
        }
    public int SaveSubaudio(string Subaudio, bool encodeflag)
        {
            int arrayNumber = 0;
            try
            {
                if (Subaudio[0] != 'D')
                {
                    // CTCSS drops the dot and keeps the tenths as an integer: 88.5 becomes 885 =
                    // 0x375, which SetSubaudio turns back into 88.5.
                    arrayNumber = Convert.ToInt32(Subaudio.Replace(".", ""));
                    arrayNumber &= 0x0fff;
                }
                else
                {
                    // The three digits of a DCS text are read as an octal number. For example,
                    // D023N gives 0*64 + 2*8 + 3 = 19, and 0x1000 then marks N, giving 0x1013.
                    arrayNumber = (Subaudio[1] - '0') * 64 +
                                    (Subaudio[2] - '0') * 8 +
                                    (Subaudio[3] - '0');
                    arrayNumber &= 0x0fff;
                    if (Subaudio[4] == 'I')
                        arrayNumber |= 0x2000;
                    else arrayNumber |= 0x1000;
                }
            }
            catch (Exception)
            {
                // Any text that does not parse, such as either language's None or an empty string,
                // becomes 0x3000, which SetSubaudio shows as None.
                arrayNumber = 0x3000;
            }
            return arrayNumber;
        }
    public string SetSubaudio(byte[] Subaudio)
        {
            string str = "";
            int temp = 0;
            temp = (Subaudio[0] & 0x0f);
            temp <<= 8;
            temp += Subaudio[1];
            if ((Subaudio[0] & 0x30) == 0x00)
            {                
                // CTCSS shows tenths: 885 gives 88 and 5, so 88.5.
                str = (temp / 10).ToString() + "." + (temp % 10).ToString();
            }
            else if ((Subaudio[0] & 0x30) == 0x10)
            {
                // DCS looks up the text for the 12-bit value in DCS_NO and appends the polarity
                // letter.
                str = DCS_NO[temp] + "N";
            }
            else if ((Subaudio[0] & 0x30) == 0x20)
            {
                str = DCS_NO[temp] + "I";
            }
            else str = None[Language];
            return str;
        }
    #endregion    
    #region 显示数据
    /// <summary>
    /// Clears every list row and redraws the panel. With flag true, it shows bufConfigSave and all
    /// 130 records of bufChInfo. With flag false, it loads the default settings from bufConfigInit,
    /// copies bufVFOInit into records 128 and 129, and shows only those two rows.
    /// </summary>
    public void SetPanel(bool flag)
        {
            // This 48-byte buffer is the size of both bufConfigSave and bufConfigInit, so either
            // source is decoded through one path.
            byte[] bufpara = new byte[16 * 2 + 16];//用来暂存config.
            int temp = 0;
            int i = 0;
            #region 将所有数据清空
            // Columns 2 to 12 of every row are emptied, so rows not redrawn below stay blank;
            // columns 0 and 1 are kept.
            for (i = 0; i < 130; i++)
            {
                for (int j = 2; j < 13; j++)
                {
                    listChannel.Items[i].SubItems[j].Text = "";
                }
            }
            #endregion
            if (flag)
            {
                for (i = 0; i < 48; i++)
                {
                    bufpara[i] = bufConfigSave[i];
                }
                for (i = 0; i < 130; i++)
                {
                    SetChInfo(i);
                }
            }
            else
            {
                for (i = 0; i < 48; i++)
                {
                    bufpara[i] = bufConfigInit[i];
                }
                // 0x800 and 0x810 are 128*16 and 129*16, the records of rows 128 and 129. Records
                // 0 to 127 keep their old bytes here, but their rows are blank, so the next
                // SaveData writes them as 0xff.
                for (i = 0; i < 16; i++)
                {
                    bufChInfo[0x800 + i] = bufVFOInit[i];
                    bufChInfo[0x810 + i] = bufVFOInit[16 + i];
                }
                SetChInfo(0x80);
                SetChInfo(0x81);
            }
            // Setting a SelectedIndex or a numeric Value outside the control's range throws. The
            // catch then sets every setting control to its first entry or to zero.
            try
            {
                // Only 0x00 counts as checked, matching the 0x00 and 0xff that SaveData writes.
                for (i = 0; i < 23; i++)
                {
                    if (bufpara[i] == 0)
                        bufBand[i].CheckState = CheckState.Checked;
                    else bufBand[i].CheckState = CheckState.Unchecked;
                }
                // Offset 33 is 0x21 in SaveData; each field is shifted down and masked to its
                // width.
                cboxLanguage.SelectedIndex = (bufpara[33] >> 7) & 0x01;
                cboxVoice.SelectedIndex = (bufpara[33] >> 6) & 0x01;
                cboxBeep.SelectedIndex = (bufpara[33] >> 5) & 0x01;
                cboxVOX.SelectedIndex = (bufpara[33] >> 4) & 0x01;

                cboxTXPriority.SelectedIndex = (bufpara[33] >> 3) & 0x01;
                cboxBatterySave.SelectedIndex = bufpara[33] & 0x07;

                cboxDualStandby.SelectedIndex = (bufpara[34] >> 7) & 0x01;
                cboxCurrentArea.SelectedIndex = (bufpara[34] >> 6) & 0x01;
                cboxRogger.SelectedIndex = (bufpara[34] >> 4) & 0x01;
                cboxSQLevel.SelectedIndex = (bufpara[34]) & 0x0f;

                cboxVOXLevel.SelectedIndex = (bufpara[35] >> 4) & 0x0f;
                cboxVOXDelay.SelectedIndex = (bufpara[35]) & 0x0f;

                cboxDisplayMode.SelectedIndex = (bufpara[36] >> 7) & 0x01;
                cboxCHState.SelectedIndex = (bufpara[36] >> 6) & 0x01;
                cboxTOT.SelectedIndex = (bufpara[36]) & 0x3f;

                cboxOffsetDir.SelectedIndex = (bufpara[37] >> 6) & 0x03;
                cboxKeyLock.SelectedIndex = (bufpara[37]) & 0x3f;

                cboxBackLightOnOff.SelectedIndex = (bufpara[38] >> 7) & 0x01;
                cboxBackLight.SelectedIndex = (bufpara[38]) & 0x3f;

                // Bytes 39 to 42 are joined big-endian into the offset times 100000.
                temp = bufpara[39];
                temp <<= 8; temp += bufpara[40];
                temp <<= 8; temp += bufpara[41];
                temp <<= 8; temp += bufpara[42];
                numOffsetFreq.Value = (decimal)(temp / 100000.0);
                
                // The step takes the whole high nibble, since shifting a byte right by four leaves
                // only four bits.
                cboxFreqStep.SelectedIndex = (bufpara[43] >> 4);
                cboxScrambCode.SelectedIndex = bufpara[43] & 0x0f;

                cboxAreaACH.SelectedIndex = bufpara[44];
                cboxAreaBCH.SelectedIndex = bufpara[45];

                cboxRadioType.SelectedIndex = (bufpara[46] >> 7) & 0x01;
                cboxRadioStanby.SelectedIndex = (bufpara[46] >> 6) & 0x01;
                cboxTail.SelectedIndex = (bufpara[46] >> 5) & 0x01;

                // The radio frequency is the low five bits of byte 46 and all of byte 47, in
                // tenths: 0x03 and 0x6B give 875, shown as 87.5.
                temp = bufpara[46] & 0x1f;
                temp <<= 8; temp += bufpara[47];
                numRadioFreq.Value = (decimal)(temp / 10.0);
            }
            catch (Exception)
            {
                cboxLanguage.SelectedIndex = 0x00;
                cboxVoice.SelectedIndex = 0x00;
                cboxBeep.SelectedIndex = 0x00;
                cboxVOX.SelectedIndex = 0x00;

                cboxTXPriority.SelectedIndex = 0x00;
                cboxBatterySave.SelectedIndex = 0x00;

                cboxDualStandby.SelectedIndex = 0x00;
                cboxCurrentArea.SelectedIndex = 0x00;
                cboxRogger.SelectedIndex = 0x00;
                cboxSQLevel.SelectedIndex = 0x00;

                cboxVOXLevel.SelectedIndex = 0x00;
                cboxVOXDelay.SelectedIndex = 0x00;

                cboxDisplayMode.SelectedIndex = 0x00;
                cboxCHState.SelectedIndex = 0x00;
                cboxTOT.SelectedIndex = 0x00;

                cboxOffsetDir.SelectedIndex = 0x00;
                cboxKeyLock.SelectedIndex = 0x00;

                cboxBackLightOnOff.SelectedIndex = 0x00;
                cboxBackLight.SelectedIndex = 0x00;
                numOffsetFreq.Value = 0;

                cboxFreqStep.SelectedIndex = 0x00;
                cboxScrambCode.SelectedIndex = 0x00;

                cboxAreaACH.SelectedIndex = 0x00;
                cboxAreaBCH.SelectedIndex = 0x00;

                cboxRadioType.SelectedIndex = 0x00;
                cboxRadioStanby.SelectedIndex = 0x00;
                cboxTail.SelectedIndex = 0x00;
                numRadioFreq.Value = 0;
            }
        }
    /// <summary>
    /// Fills the texts of row chno from its 16-byte record in bufChInfo, the reverse of SaveData's
    /// packing; the row index is also the record number. A record with bit 5 of byte 12 set, such
    /// as all 0xff, or with an RX value of 0, leaves the row blank.
    /// </summary>
    public void SetChInfo(int chno)
        {
            int temp = 0;
            byte[] subaudiobuf = new byte[2];
            if ((bufChInfo[chno * 16 + 12] & 0x20) != 0)
            {
                for (int i = 2; i < 13; i++)
                {
                    listChannel.Items[chno].SubItems[i].Text = "";
                }
            }
            else
            {

                // Bytes 0 to 3 form the RX value big-endian, shown with five decimals: 14500000
                // gives 145 and 00000, so 145.00000, the same form that FreqToList produces.
                temp = bufChInfo[chno * 16];
                temp <<= 8;
                temp += bufChInfo[chno * 16 + 1];
                temp <<= 8;
                temp += bufChInfo[chno * 16 + 2];
                temp <<= 8;
                temp += bufChInfo[chno * 16 + 3];
                listChannel.Items[chno].SubItems[2].Text = (temp / 100000).ToString() + "." + (temp % 100000).ToString("00000");
                if (listChannel.Items[chno].SubItems[2].Text == "0.00000")
                {
                    for (int i = 2; i < 13; i++)
                    {
                        listChannel.Items[chno].SubItems[i].Text = "";
                    }
                }
                else
                {


                    subaudiobuf[0] = bufChInfo[chno * 16 + 4];
                    subaudiobuf[1] = bufChInfo[chno * 16 + 5];
                    listChannel.Items[chno].SubItems[3].Text = SetSubaudio(subaudiobuf);

                    temp = bufChInfo[chno * 16 + 6];
                    temp <<= 8;
                    temp += bufChInfo[chno * 16 + 7];
                    temp <<= 8;
                    temp += bufChInfo[chno * 16 + 8];
                    temp <<= 8;
                    temp += bufChInfo[chno * 16 + 9];
                    listChannel.Items[chno].SubItems[4].Text = (temp / 100000).ToString() + "." + (temp % 100000).ToString("00000");

                    subaudiobuf[0] = bufChInfo[chno * 16 + 10];
                    subaudiobuf[1] = bufChInfo[chno * 16 + 11];
                    listChannel.Items[chno].SubItems[5].Text = SetSubaudio(subaudiobuf);

                    // Each flag picks its text from the current language's part of its array.
                    // Language 0 uses the first pair and Language 1 the second, so bit 7 set with
                    // Language 1 shows PowerItem[3], Low.
                    temp = bufChInfo[chno * 16 + 12] >> 7;
                    listChannel.Items[chno].SubItems[6].Text = PowerItem[temp + Language * 2];

                    temp = (bufChInfo[chno * 16 + 12] >> 6) & 0x01;
                    listChannel.Items[chno].SubItems[8].Text = BandItem[temp + Language * 2];

                    temp = bufChInfo[chno * 16 + 12] & 0x01;
                    listChannel.Items[chno].SubItems[9].Text =  ScanAdd[temp + Language * 2];

                    // Hopping has four entries per language and DCS input three, so their offsets
                    // step by 4 and 3.
                    temp = (bufChInfo[chno * 16 + 10] >> 6) & 0x03;
                    listChannel.Items[chno].SubItems[10].Text = Encrypt[temp + Language * 4];

                    temp = (bufChInfo[chno * 16 + 4] >> 6) & 0x03;
                    listChannel.Items[chno].SubItems[11].Text = DcsStandard[temp + Language * 3];

                    temp = (bufChInfo[chno * 16 + 12] >> 1) & 0x01;
                    listChannel.Items[chno].SubItems[7].Text = On_Off[temp + Language * 2];

                    // Bytes 13 to 15 form the DCS code, shown as a decimal number.
                    temp = bufChInfo[chno * 16 + 13];
                    temp <<= 8;
                    temp += bufChInfo[chno * 16 + 14];
                    temp <<= 8;
                    temp += bufChInfo[chno * 16 + 15];
                    listChannel.Items[chno].SubItems[12].Text = temp.ToString();
                    
                }

            }
            
        }
    #endregion     
  
        
    /// <summary>
    /// Hides every row editor and resets it to empty text or its first entry. The scan box is set
    /// to index 1 instead, the second entry of ScanAdd (Add in English).
    /// </summary>
    public void HideControl()
		{
			txtRxFreq.Visible = false;
            txtRxFreq.Text = "";
            cboxRxSub.Visible = false;
            cboxRxSub.SelectedIndex = 0;
            txtTxFreq.Visible = false;
            txtTxFreq.Text = "";
            cboxTxSub.Visible = false;
            cboxTxSub.SelectedIndex = 0;

            cboxPower.Visible = false;
            cboxPower.SelectedIndex = 0;
            cboxTxLimit.Visible = false;
            cboxTxLimit.SelectedIndex = 0;
            cboxBand.Visible = false;
            cboxBand.SelectedIndex = 0;
            cboxScan.Visible = false;
            cboxScan.SelectedIndex = 1;
            cboxHopping.Visible = false;
            cboxHopping.SelectedIndex = 0;
            cboxDcsInput.Visible = false;
            cboxDcsInput.SelectedIndex = 0;
            txtDcsCode.Visible = false;
            txtDcsCode.Text = "";
		}
    /// <summary>
    /// Blanks columns 2 to 12 of one row, the state that SaveData stores as an all-0xff record.
    /// </summary>
    public void ClearRow(int channo)
    {
        for (int j = 2; j < 13; j++)
            listChannel.Items[channo].SubItems[j].Text = "";
    }
    #region 内置变量
    // Lower case: Mono's registry gives subkey names in lower case, and IsRegeditItemExist
    // compares them exactly.
    public const string PortKey = "uv_radio_software";
    /// <summary>
    /// Holds 130 records of 16 bytes, one per list row. Its length, together with that of
    /// bufConfigSave, also fixes the file size that OpenFile accepts.
    /// </summary>
    public byte[] bufChInfo = new byte[130 * 16];
    /// <summary>
    /// Settings image: bytes 0 to 22 are band flags and 0x20 to 0x2f are packed settings. SaveData
    /// writes it and SetPanel(true) reads it.
    /// </summary>
    public byte[] bufConfigSave = new byte[48];
    /// <summary>
    /// Default settings shown by SetPanel(false), laid out like bufConfigSave.
    /// </summary>
    public byte[] bufConfigInit = {
        0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff,
        0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
        0x55, 0x61, 0x85, 0x22, 0x84, 0x00, 0x81, 0x00, 0x00, 0x00, 0x00, 0x40, 0x00, 0x00, 0x03, 0x75 };
    /// <summary>
    /// Two default records, which SetPanel(false) copies into the records of rows 128 and 129.
    /// </summary>
    public byte[] bufVFOInit = {
        0x00, 0xdd, 0x40, 0xa0, 0x30, 0x00, 0x00, 0xdd, 0x40, 0xa0, 0x30, 0x00, 0x04, 0x00, 0x00, 0x00,
        0x02, 0x97, 0xc1, 0xe0, 0x30, 0x00, 0x02, 0x97, 0xc1, 0xe0, 0x30, 0x00, 0x10, 0x00, 0x00, 0x00 };
    /// <summary>
    /// Band checkboxes, matched by index to bytes 0 to 22 of the settings image.
    /// </summary>
    public CheckBox[] bufBand = new CheckBox[23];
    /// <summary>
    /// Must be 0 or 1. It selects the language's part of each text array below.
    /// </summary>
    public int Language = 0;
    /// <summary>
    /// Each text array holds the Chinese entries first and the English entries after, with the same
    /// count per language. SaveData compares against both halves, and SetChInfo picks a half by
    /// Language.
    /// </summary>
    public string[] On_Off = { "关", "开", "Off", "On" };
    public string[] PowerItem = { "高", "低", "High", "Low" };
    public string[] BandItem = { "宽带", "窄带", "Wide", "Narrow" };
    public string[] ScanAdd = { "删除", "添加", "Del", "Add" };
    public string[] Encrypt = { "关", "跳频1", "跳频2", "跳频3", "Off", "Hop 1", "Hop 2", "Hop 3" };
    public string[] DcsStandard = { "关", "标准", "自定义", "Off", "Standard", "Custom" };
    public string[] None = { "无", "None" };
    public string[] DCS_NO = new string[512];
    /// <summary>
    /// The row being edited, or -1 when the editors are not in use; StoreRow returns at once while
    /// it is -1.
    /// </summary>
    private int editRow = -1;
    /// <summary>
    /// Index of the top visible row when editing began; timer1_Tick compares against it to detect
    /// scrolling.
    /// </summary>
    private int topRow = 0;
    #endregion

    #region 多语言
    /// <summary>
    /// Switches all visible text to Chinese (0) or English (1) and refills the combo boxes from the
    /// language's strings. Refilling clears the boxes and their selections, so the language handler
    /// packs the panel before calling this and redraws it afterward.
    /// </summary>
    public void SetLanguage(int lang)
        {
            // Each item here gets the text at the same position in texts, so adding an item needs
            // a text at the same place in both language lists.
            object[] items = { this, mbtnFile, mbtnNew, mbtnOpen, mbtnSave, mbtnExit, mbtnProgram, mbtnRead, mbtnWrite, mbtnPort,
                mbtnLanguage, mbtnHelp, mbtnAbout, tbtnNew, tbtnOpen, tbtnSave, tbtnRead, tbtnWrite, tbtnPort, tbtnLock, tbtnUnlock,
                tbtnAbout, labPort, toolStripStatusLabel7, tabPage1, tabPage2, tabPage3, label1, label2,
                label30, label7, label8, label6, label17, label13, label21, label31, label22, label20, label19, label9, label10, label11,
                label29, label34, label15, label28, label26, label27, label12, label16, label14, label24, label25, label32, label33,
                label23, label5, label4, chboxPwChange, columnHeader2, columnHeader3, columnHeader4, columnHeader5, columnHeader6,
                columnHeader7, columnHeader8, columnHeader9, columnHeader10, columnHeader11, columnHeader12, columnHeader13 };
            string[] texts = lang == 0 ? new string[] { "UV对讲机写频软件", "文件(&F)", "新建(&N)", "打开(&O)", "保存(&S)", "退出(&X)",
                "编程(&P)", "读频(&R)", "写频(&W)", "端口(&C)", "语言(&L)", "帮助(&H)", "关于(&A)", "新建", "打开", "保存", "读频", "写频",
                "端口", "锁定", "解锁", "关于", "端口:", "时间:", "基本设置", "信道", "发射限制", "勾选的频段允许发射",
                "警告：用户如需开放本页频段的发射功能，请确认机器是否支持该部分频段，并选择合适频段的天线进行匹配！",
                "语言", "语音提示", "按键音", "显示模式", "信道状态", "省电模式", "键盘锁", "背光", "背光时间", "发射超时", "静噪等级",
                "声控", "声控等级", "声控延时", "确认音", "尾音消除", "加扰", "步进", "偏移方向", "偏移频率", "双守", "发射优先",
                "当前区域", "A区信道", "B区信道", "收音机波段", "收音机待机", "收音机频率", "旧密码", "新密码", "修改密码",
                "信道", "接收频率", "接收亚音", "发射频率", "发射亚音", "功率", "发射限制", "带宽", "扫描", "跳频", "DCS输入", "DCS码" }
                : new string[] { "UV Radio Software", "&File", "&New", "&Open", "&Save", "E&xit", "&Program", "&Read", "&Write",
                "&Port", "&Language", "&Help", "&About", "New", "Open", "Save", "Read", "Write", "Port", "Lock", "Unlock", "About",
                "Port:", "Time:", "Settings", "Channels", "TX Allow", "Checked bands may transmit",
                "Notice: Please use an appropriate antenna to match the frequecnies in this page!",
                "Language", "Voice", "Beep", "Display", "CH Mode", "Battery Save", "Key Lock", "Backlight", "Backlight Time", "TOT",
                "Squelch", "VOX", "VOX Level", "VOX Delay", "Roger", "Tail Elim.", "Scramble", "Step", "Offset Dir", "Offset (MHz)",
                "Dual Watch", "TX Priority", "Current Area", "Area A CH", "Area B CH", "Radio Band", "Radio Standby",
                "Radio (MHz)", "Old Password", "New Password", "Change Password",
                "CH", "RX Freq", "RX Tone", "TX Freq", "TX Tone", "Power", "TX Limit", "Band", "Scan", "Hopping", "DCS Input", "DCS Code" };
            for (int i = 0; i < items.Length; i++)
            {
                // Forms, labels, checkboxes and tab pages are Controls, and menu and toolbar items
                // are ToolStripItems. Anything else is cast to ColumnHeader, which throws for any
                // other type.
                if (items[i] is Control)
                    ((Control)items[i]).Text = texts[i];
                else if (items[i] is ToolStripItem)
                    ((ToolStripItem)items[i]).Text = texts[i];
                else ((ColumnHeader)items[i]).Text = texts[i];
            }
            // Only the menu item of the chosen language is shown checked.
            mbtnCN.Checked = lang == 0;
            mbtnEN.Checked = lang == 1;

            // These eight boxes take fixed lists split on |. Several of them start with the
            // language's Off word at index 0.
            string off = On_Off[lang * 2];
            ComboBox[] boxes = { cboxDisplayMode, cboxCHState, cboxTXPriority, cboxKeyLock, cboxBatterySave, cboxScrambCode, cboxTOT, cboxOffsetDir };
            string[] lists = { lang == 0 ? "频率|信道" : "Frequency|Channel", lang == 0 ? "频率模式|信道模式" : "VFO|Channel",
                lang == 0 ? "当前信道|忙信道" : "Current|Busy", lang == 0 ? "手动|自动" : "Manual|Auto", off + "|1:1|1:2|1:3|1:4",
                off + "|1|2|3|4|5|6|7|8", off + "|15s|30s|45s|60s|90s|120s|180s|240s|300s|600s", off + "|+|-" };
            for (int i = 0; i < boxes.Length; i++)
            {
                string[] list = lists[i].Split('|');
                SetItems(boxes[i], list, 0, list.Length);
            }
            // These boxes take the two On_Off words of the language. The boxes below take their
            // entries from the same arrays that SaveData compares row texts against.
            foreach (ComboBox box in new ComboBox[] { cboxVoice, cboxBeep, cboxVOX, cboxDualStandby, cboxRogger, cboxBackLightOnOff,
                cboxRadioStanby, cboxTail, cboxTxLimit })
                SetItems(box, On_Off, lang * 2, 2);
            SetItems(cboxPower, PowerItem, lang * 2, 2);
            SetItems(cboxBand, BandItem, lang * 2, 2);
            SetItems(cboxScan, ScanAdd, lang * 2, 2);
            SetItems(cboxHopping, Encrypt, lang * 4, 4);
            SetItems(cboxDcsInput, DcsStandard, lang * 3, 3);
            // Tone list layout: index 0 is None, 1 to 50 are the 50 CTCSS values, 51 to 562 are
            // the DCS codes with N, and 563 to 1074 are the DCS codes with I, 1075 entries in all.
            string[] tones = new string[1 + 50 + 1024];
            tones[0] = None[lang];
            ("67.0 69.3 71.9 74.4 77.0 79.7 82.5 85.4 88.5 91.5 94.8 97.4 100.0 103.5 107.2 110.9 114.8 118.8 123.0 127.3 131.8 " +
                "136.5 141.3 146.2 151.4 156.7 159.8 162.2 165.5 167.9 171.3 173.8 177.3 179.9 183.5 186.2 189.9 192.8 196.6 " +
                "199.5 203.5 206.5 210.7 218.1 225.7 229.1 233.6 241.8 250.3 254.1").Split(' ').CopyTo(tones, 1);
            for (int i = 0; i < 512; i++)
            {
                tones[51 + i] = DCS_NO[i] + "N";
                tones[563 + i] = DCS_NO[i] + "I";
            }
            SetItems(cboxRxSub, tones, 0, tones.Length);
            SetItems(cboxTxSub, tones, 0, tones.Length);
        }
    /// <summary>
    /// Replaces the box's entries with count strings from items, starting at first. For example,
    /// first 2 and count 2 take the English pair of a four-entry array.
    /// </summary>
    private void SetItems(ComboBox box, string[] items, int first, int count)
        {
            box.Items.Clear();
            for (int i = first; i < first + count; i++)
                box.Items.Add(items[i]);
        }
    #endregion

    #region 信道编辑
    /// <summary>
    /// Commits any row being edited, then opens the editors over the clicked row. It records the
    /// row and the top visible row, places and resets the editors, copies the row's texts into them
    /// when the row is not empty, and shows them.
    /// </summary>
    private void listChannel_MouseClick(object sender, MouseEventArgs e)
        {
            StoreRow();
            if (listChannel.SelectedItems.Count == 0)
                return;
            ListViewItem item = listChannel.SelectedItems[0];
            editRow = item.Index;
            topRow = listChannel.TopItem.Index;
            PositionControl();
            HideControl();
            // An empty row leaves the editors at the defaults set by HideControl, so a new channel
            // starts from those values.
            if (item.SubItems[2].Text != "")
            {
                txtRxFreq.Text = item.SubItems[2].Text;
                cboxRxSub.Text = item.SubItems[3].Text;
                txtTxFreq.Text = item.SubItems[4].Text;
                cboxTxSub.Text = item.SubItems[5].Text;
                // Columns 6 to 11 correspond to these six boxes, in order.
                ComboBox[] boxes = { cboxPower, cboxTxLimit, cboxBand, cboxScan, cboxHopping, cboxDcsInput };
                for (int i = 0; i < boxes.Length; i++)
                    boxes[i].SelectedItem = item.SubItems[6 + i].Text;
                txtDcsCode.Text = item.SubItems[12].Text;
            }
            // Every control on tabPage2 is made visible, which brings back the editors that
            // HideControl hid.
            foreach (Control c in tabPage2.Controls)
                c.Visible = true;
            txtRxFreq.Focus();
        }
    /// <summary>
    /// Stores the editors into the row they lie over, then hides them. A wrong value is refused
    /// with a message and the row keeps its texts.
    /// </summary>
    public void StoreRow()
        {
            if (editRow < 0)
                return;
            ListViewItem item = listChannel.Items[editRow];
            // An empty TX frequency takes the RX value, and an empty DCS code becomes 0.
            string rx = txtRxFreq.Text, tx = txtTxFreq.Text == "" ? rx : txtTxFreq.Text;
            string code = txtDcsCode.Text == "" ? "0" : txtDcsCode.Text;
            int number;
            string field = null;
            // The checks run in this order, and only the first failure is reported, named by its
            // column header text in the current language. An empty RX frequency clears the row
            // without a message.
            if (rx == "")
                ClearRow(editRow);
            else if (!CheckRxFreq(rx))
                field = columnHeader3.Text;
            else if (!CheckTxFreq(tx, rx))
                field = columnHeader5.Text;
            else if (!CheckSubaudio(cboxRxSub.Text))
                field = columnHeader4.Text;
            else if (!CheckSubaudio(cboxTxSub.Text))
                field = columnHeader6.Text;
            else if (!int.TryParse(code, out number))
                field = columnHeader13.Text;
            else
            {
                // Stored texts are normalised, so 145.5 is kept as 145.50000 and 67 as 67.0. The
                // eleven texts fill columns 2 to 12.
                string[] texts = { FreqToList(rx), SubaudioToList(cboxRxSub.Text), FreqToList(tx), SubaudioToList(cboxTxSub.Text),
                    cboxPower.Text, cboxTxLimit.Text, cboxBand.Text, cboxScan.Text, cboxHopping.Text, cboxDcsInput.Text, code };
                for (int i = 0; i < texts.Length; i++)
                    item.SubItems[2 + i].Text = texts[i];
            }
            // editRow is reset before the message box, so a timer tick during the box finds no row
            // to store.
            editRow = -1;
            HideControl();
            if (field != null)
                MessageBox.Show(this, (Language == 0 ? "输入错误: " : "Wrong value: ") + field, Text);
        }
    #endregion
    #region 菜单和工具栏
    /// <summary>
    /// Commits the edit and shows the defaults; bufConfigSave is not changed until SaveData runs.
    /// </summary>
    private void btnNew_Click(object sender, EventArgs e)
        {
            StoreRow();
            SetPanel(false);
        }
    private void btnOpen_Click(object sender, EventArgs e)
        {
            StoreRow();
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
                OpenFile(dialog.FileName);
        }
    /// <summary>
    /// The panel is packed into the buffers before the dialog opens, so the file holds what is
    /// shown; a cancelled dialog still leaves the buffers updated.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
        {
            StoreRow();
            SaveData();
            SaveFileDialog dialog = new SaveFileDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
                SaveFile(dialog.FileName);
        }
    /// <summary>
    /// Loads an image of bufConfigSave (48 bytes) and bufChInfo (2,080 bytes); a file of another
    /// size is refused and nothing changes.
    /// </summary>
    public void OpenFile(string name)
        {
            byte[] image = System.IO.File.ReadAllBytes(name);
            // The file must be exactly 2,128 bytes, the two buffer lengths added together.
            if (image.Length != bufConfigSave.Length + bufChInfo.Length)
            {
                MessageBox.Show(this, (Language == 0 ? "文件大小错误: " : "Wrong file size: ") + name, Text);
                return;
            }
            // The first 48 bytes go to bufConfigSave and the rest to bufChInfo, the order in which
            // SaveFile writes them.
            Array.Copy(image, bufConfigSave, bufConfigSave.Length);
            Array.Copy(image, bufConfigSave.Length, bufChInfo, 0, bufChInfo.Length);
            SetPanel(true);
        }
    /// <summary>
    /// Writes bufConfigSave and then bufChInfo as one 2,128-byte image, without packing the panel;
    /// callers run SaveData first.
    /// </summary>
    public void SaveFile(string name)
        {
            byte[] image = new byte[bufConfigSave.Length + bufChInfo.Length];
            bufConfigSave.CopyTo(image, 0);
            bufChInfo.CopyTo(image, bufConfigSave.Length);
            System.IO.File.WriteAllBytes(name, image);
        }
    /// <summary>
    /// ReadForm receives this form. When it closes with OK, the panel is redrawn from bufConfigSave
    /// and bufChInfo.
    /// </summary>
    private void btnRead_Click(object sender, EventArgs e)
        {
            StoreRow();
            FormRead = new ReadForm(this);
            if (FormRead.ShowDialog(this) == DialogResult.OK)
                SetPanel(true);
        }
    private void btnWrite_Click(object sender, EventArgs e)
        {
            StoreRow();
            // The panel is packed first, so the buffers match what is shown before WriteForm opens
            // with this form.
            SaveData();
            FormWrite = new WriteForm(this);
            FormWrite.ShowDialog(this);
        }
    private void btnPort_Click(object sender, EventArgs e)
        {
            new PortForm(this).ShowDialog(this);
        }
    private void btnAbout_Click(object sender, EventArgs e)
        {
            // Shows the window title and the application's product version.
            MessageBox.Show(this, Text + "\r\nV" + Application.ProductVersion, tbtnAbout.Text);
        }
    /// <summary>
    /// Shared by the Chinese and English menu items. The panel is packed into the buffers, the
    /// texts and lists are swapped, and SetPanel(true) redraws every row and setting in the new
    /// language from the buffers, since SetLanguage cleared the combo box selections.
    /// </summary>
    private void mbtnLanguage_Click(object sender, EventArgs e)
        {
            StoreRow();
            SaveData();
            Language = sender == mbtnEN ? 1 : 0;
            SetLanguage(Language);
            SetPanel(true);
        }
    private void tbtnLock_Click(object sender, EventArgs e)
        {
            // Shared by Lock and Unlock: tabPage3 is enabled only when Unlock was clicked.
            tabPage3.Enabled = sender == tbtnUnlock;
        }
    private void CH_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox band = (CheckBox)sender;
            // Checked bands are shown in green and the others in black.
            band.ForeColor = band.CheckState == CheckState.Checked ? System.Drawing.Color.Green : System.Drawing.Color.Black;
        }
    private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick shows the current time and also checks the list for scrolling.
            labDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // A ListView has no scroll event: a row whose editors no longer lie over it is left.
            if (editRow >= 0 && listChannel.TopItem != null && listChannel.TopItem.Index != topRow)
                StoreRow();
        }
    #endregion
		#endregion
	}	
}
