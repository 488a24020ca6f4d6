/*
 * Runs a number-calling board for a waiting room. The operator types a number, and the form moves
 * it into the "now called" slot, fills the three waiting slots with the numbers after it, and
 * mirrors all four slots on a large-letter display form chosen by the resolution setting. A new
 * number also plays a sound, makes the active display blink, and starts a one-shot timer whose
 * tick captures the display through BoardCommon.Capture. Settings come from
 * BoardCommon.ReadSettings into two 39-entry arrays that main_readdataSet parses by index. On
 * exit, dataSet_and_wight re-reads them, replaces the four memo lines with each memo's current
 * bounds, colours, font and text, and writes the lines back to configPLUS260K.ini.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using KenKenTyu100;

namespace ElviDor
{
    public partial class OBoard1366B1S3 : Form
    {
        /// <summary>
        /// Raw settings lines and their values, both filled by BoardCommon.ReadSettings.
        /// main_subline is parsed by fixed index in main_readdataSet, and main_line entries 1 to 37
        /// become the lines of the settings file written by dataSet_and_wight, in that order.
        /// </summary>
        private string[] main_line = new string[39];
        private string[] main_subline = new string[39];
        // Memo 1 uses mdata[1..10], mText[1..3] and fSize1; memo 2 mdata[11..20], mText[4..6] and fSize2.
        private int[] mdata = new int[21];
        private string[] mText = new string[7];
        private float fSize1;
        private float fSize2;
        /// <summary>
        /// Null until first opened and disposed once closed, which MEMO1_Load, MEMO2_Load and
        /// dataSet_and_wight all test through IsDisposed before touching the memo.
        /// </summary>
        private KenKenTyuPLUS260E4.FormMemo1 fm1;
        private KenKenTyuPLUS260E4.FormMemo2 fm2;
        // Slot 0 is the number called now, slots 1-3 the numbers shown as waiting.
        private string[] d_Display_c = { "", "", "", "" };
        /// <summary>
        /// Buttons in slot order, so a button's index in this array is the d_Display_c slot it
        /// shows and clears.
        /// </summary>
        private Button[] slotButtons;
        private string bouYoTXT1;
        private string bouYoTXT2;
        private string yomi01;
        private string yomi02;
        /// <summary>
        /// Set to 1 while the current Button1001 click has taken a new number; d_set_wait, wait_No9
        /// and the sound, blink and capture step act only on 1, and the click resets it to 0.
        /// </summary>
        private int diff;
        /// <summary>
        /// Blink ticks left, set to NumBlink * 2 on a new number and counted down by timer2_Tick.
        /// </summary>
        private int BLKcounter;
        private int NumBlink;
        /// <summary>
        /// 0 selects formDSP and any other value selects formDSP1280 for showing, blinking and the
        /// waiting-time text; origi_reso holds the load-time value so a re-read setting can't
        /// switch displays while running.
        /// </summary>
        private int resolution;
        private int origi_reso;
        private FormDSP formDSP;
        private FormDSP1280 formDSP1280;
        /// <summary>
        /// Start index for Batch_finished's clearing; befor_mot3 holds the value from before the
        /// last re-read, so the settings dialog can tell whether it changed.
        /// </summary>
        private int mot_Comb3;
        private int befor_mot3;
        /// <summary>
        /// A value of 1 turns on the image copy at exit and is passed to the capture; it is forced
        /// to 0 when only one screen is attached.
        /// </summary>
        private int mot_Comb10;
        private string Form_Color;
        /// <summary>
        /// reStart_value is taken from the settings at load and resultExit after each settings
        /// dialog; any difference between them opens the exit prompt.
        /// </summary>
        private string resultExit;
        private string reStart_value;
        /// <summary>
        /// Number of attached screens, read once at load.
        /// </summary>
        private int iCount;
        /// <summary>
        /// Delay in milliseconds before timer3 captures the display.
        /// </summary>
        private int ss_timing;
        /// <summary>
        /// A non-zero value enables button1020.
        /// </summary>
        private int SShow;
        private string up_path;

        public OBoard1366B1S3()
        {
            InitializeComponent();
            slotButtons = new Button[] { button1002, button1007, button1008, button1009 };
        }

        /// <summary>
        /// Reads the settings, builds both displays (the one Resolution names shown on the last
        /// screen) in large letters and brings back the memos that were open.
        /// </summary>
        private void OBoard1366B1S3_Load(object sender, EventArgs e)
        {
            // The screen count is read before the settings are parsed, so the single-screen
            // override of mot_Comb10 below applies to the freshly parsed value.
            iCount = Screen.AllScreens.Length;
            main_textRead();
            main_readdataSet();
            // Kept so button1005_Click can restore the display choice after the settings are read
            // again.
            origi_reso = resolution;
            reStart_value = BoardCommon.RestartSignature(main_subline);
            // With a single screen the image copy at exit stays off, whatever the setting says.
            if (iCount == 1)
            {
                mot_Comb10 = 0;
            }
            // Both display forms are built and fed the same text, numbers and colour, but only the
            // one that resolution picks is shown.
            formDSP = new FormDSP();
            formDSP1280 = new FormDSP1280();
            formDSP.BigLetters();
            formDSP1280.BigLetters();
            if (resolution == 0)
            {
                formDSP.ShowOn(this);
            }
            else
            {
                formDSP1280.ShowOn(this);
            }
            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;
            subDSP_moji();
            operat_moji();
            Mask_the_picture();
            button1020.Enabled = SShow != 0;
            // Timer.Interval throws ArgumentOutOfRangeException for values below 1, so the
            // ss_timing setting must be positive.
            timer3.Interval = ss_timing;
            textBox61.Text = "設定：" + ss_timing.ToString();
            // Mono disables every form open when the board's modal loop starts, so the memos that were
            // open come back once that loop runs, as FormDSP.ShowOn does.
            BeginInvoke(new Action(() =>
            {
                if (mText[1] == "opened")
                {
                    MEMO1_Load();
                }
                if (mText[4] == "opened")
                {
                    MEMO2_Load();
                }
            }));
        }

        private void main_textRead()
        {
            BoardCommon.ReadSettings(main_line, main_subline);
        }

        private void main_readdataSet()
        {
            // This is captured before mot_Comb3 is re-parsed, so after a re-read befor_mot3 holds
            // the previous value; on the first load both start from the default 0.
            befor_mot3 = mot_Comb3;
            Form_Color = main_subline[3];
            bouYoTXT1 = main_subline[5];
            bouYoTXT2 = main_subline[6];
            // Each int.Parse throws FormatException when its settings field isn't a whole number,
            // so a malformed file stops the load here.
            NumBlink = int.Parse(main_subline[7]);
            ss_timing = int.Parse(main_subline[8]);
            mot_Comb10 = int.Parse(main_subline[9]);
            up_path = main_subline[10];
            SShow = int.Parse(main_subline[11]);
            mot_Comb3 = int.Parse(main_subline[13]);
            resolution = int.Parse(main_subline[15]);
            // Memo 1 is read from entries 28 and 29 and memo 2 from entries 30 and 31, the same
            // lines dataSet_and_wight rewrites, so memo state round-trips through the settings
            // file.
            fSize1 = BoardCommon.ReadMemo(main_subline[28], main_subline[29], mdata, 1, mText, 1);
            fSize2 = BoardCommon.ReadMemo(main_subline[30], main_subline[31], mdata, 11, mText, 4);
        }

        private void decision_btn_Flag()
        {
            // Leaves the input box focused with its text selected, so the next typed number
            // replaces the old one.
            textBox1011.Focus();
            textBox1011.SelectAll();
        }

        private void enter_blink_off()
        {
            // Stops any blink still running from the previous number and resets both displays, not
            // only the active one, to the normal colours.
            timer2.Enabled = false;
            formDSP.NumberColors(Color.Yellow, Color.White);
            formDSP1280.NumberColors(Color.Yellow, Color.White);
        }

        private void koushinTIME()
        {
            // Records the time of the last call as hours, minutes and seconds on a 24-hour clock.
            textBox66.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// A typed number that differs from the one called now sets diff.
        /// </summary>
        private void d_set_max()
        {
            // An empty box or the same number again leaves diff at 0, so pressing the button twice
            // doesn't repeat the sound, blink and capture.
            if (textBox1011.Text != "" && textBox1011.Text != d_Display_c[0])
            {
                diff = 1;
            }
        }

        private void d_set_wait()
        {
            if (diff == 1)
            {
                d_Display_c[0] = textBox1011.Text;
            }
        }

        /// <summary>
        /// A new whole number n is followed by n+1, n+2, … in the waiting slots.
        /// </summary>
        private void wait_No9()
        {
            int n;
            // Non-numeric input such as "A12" still becomes slot 0, but TryParse fails and the
            // waiting slots keep their old values. For example, 12 fills the waiting slots with
            // 13, 14 and 15.
            if (diff == 1 && int.TryParse(d_Display_c[0], out n))
            {
                for (int i = 1; i < d_Display_c.Length; i++)
                {
                    d_Display_c[i] = (n + i).ToString();
                }
            }
        }

        /// <summary>
        /// Shows the slots on the slot buttons and on both displays.
        /// </summary>
        private void operat_moji()
        {
            // Writes each slot to the button at the same index, then passes the whole array to
            // both display forms.
            for (int i = 0; i < d_Display_c.Length; i++)
            {
                slotButtons[i].Text = d_Display_c[i];
            }
            formDSP.ShowNumbers(d_Display_c);
            formDSP1280.ShowNumbers(d_Display_c);
        }

        private void subDSP_moji()
        {
            formDSP.label1.Text = main_subline[2];
            formDSP1280.label1.Text = main_subline[2];
        }

        private void PlaySound()
        {
            BoardCommon.PlaySound();
        }

        /// <summary>
        /// Clears the slots from mot_Comb3 on and the input box.
        /// </summary>
        private void Batch_finished()
        {
            // For example, mot_Comb3 = 1 keeps slot 0 and blanks slots 1 to 3, and 0 blanks all
            // four. A value of 4 or more blanks none, though the input box is still cleared.
            for (int i = mot_Comb3; i < d_Display_c.Length; i++)
            {
                d_Display_c[i] = "";
            }
            textBox1011.Text = "";
            operat_moji();
        }

        private void Mask_the_picture()
        {
            // Only the first character of settings entry 12 counts: "1" puts pictureBox5 in front
            // of the other controls, and anything else puts it behind them.
            if (main_subline[12].Substring(0, 1) == "1")
            {
                pictureBox5.BringToFront();
            }
            else
            {
                pictureBox5.SendToBack();
            }
        }

        /// <summary>
        /// A slot button clears its slot: that patient is done.
        /// </summary>
        private void slotButton_Click(object sender, EventArgs e)
        {
            // The slot index comes from the sender's position in slotButtons; the other slots keep
            // their numbers.
            d_Display_c[Array.IndexOf(slotButtons, sender)] = "";
            operat_moji();
        }

        // Blink: odd counts show the flash colour, even ones the normal colours, as addOB1366Video's timer2_Tick does.
        private void timer2_Tick(object sender, EventArgs e)
        {
            // With NumBlink = 3 the counter starts at 6, and ticks 6 down to 0 alternate normal
            // and red. The numbers therefore flash red three times, and the seventh tick, at 0,
            // leaves the normal colours and stops the timer.
            if (BLKcounter % 2 != 0)
            {
                FlashPlace();
            }
            else
            {
                (resolution == 0 ? formDSP : formDSP1280).NumberColors(Color.Yellow, Color.White);
            }
            if (BLKcounter == 0)
            {
                timer2.Enabled = false;
            }
            else
            {
                BLKcounter -= 1;
            }
        }

        private void FlashPlace()
        {
            (resolution == 0 ? formDSP : formDSP1280).NumberColors(Color.Red, Color.Red);
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the capture one-shot; each later Start call restarts the full
            // interval.
            timer3.Stop();
            CaptureSelect();
        }

        /// <summary>
        /// Captures the patient display: the second screen when there are two or more.
        /// </summary>
        private void CaptureSelect()
        {
            // Replaces the last-call time with a fixed label before capturing; koushinTIME writes
            // a time again at the next call.
            textBox66.Text = "更新時間";
            // Uses screen index 1 when two or more screens are attached, and 0 otherwise.
            BoardCommon.Capture(this, iCount >= 2 ? 1 : 0, up_path, mot_Comb10, pictureBox3, Button1001);
        }

        private void button1015_Click(object sender, EventArgs e)
        {
            MEMO1_Load();
        }

        private void button1016_Click(object sender, EventArgs e)
        {
            MEMO2_Load();
        }

        /// <summary>
        /// Opens memo 1 unless it is open, as the video boards do, with this board's closed
        /// defaults (460,0 300x120).
        /// </summary>
        private void MEMO1_Load()
        {
            // A memo that is still open is left as is. One the user closed is disposed, so it is
            // created again, and fSize1 is replaced by the size OpenMemo returns.
            if (fm1 == null || fm1.IsDisposed)
            {
                fm1 = new KenKenTyuPLUS260E4.FormMemo1();
                fSize1 = BoardCommon.OpenMemo(fm1, fm1.textBox1, mdata, 1, mText, 1, fSize1, new int[] { 460, 0, 300, 120, 255, 255, 128, 0, 0, 0 });
            }
        }

        private void MEMO2_Load()
        {
            if (fm2 == null || fm2.IsDisposed)
            {
                fm2 = new KenKenTyuPLUS260E4.FormMemo2();
                // Same steps as MEMO1_Load for memo 2, using mdata from 11, mText from 4 and its
                // own defaults.
                fSize2 = BoardCommon.OpenMemo(fm2, fm2.textBox1, mdata, 11, mText, 4, fSize2, new int[] { 800, 0, 300, 120, 255, 192, 255, 0, 0, 0 });
            }
        }

        private void dataSet_and_wight()
        {
            // Each open memo's bounds are clamped to the screen the board is on before they are
            // saved.
            Screen curScreen = Screen.FromControl(this);
            int scrW = curScreen.Bounds.Width;
            int scrH = curScreen.Bounds.Height;
            int scrX = curScreen.Bounds.X;
            int scrY = curScreen.Bounds.Y;

            // The left edge may go up to 100 px short of the screen's right side and the top up to
            // 30 px short of its bottom, which keeps part of the memo on that screen.
            int scrW_Cond = scrX + scrW - 100;
            int scrH_Cond = scrY + scrH - 30;

            if (fm1 != null && !fm1.IsDisposed)
            {
                string text_X = fm1.Location.X.ToString();
                string text_Y = fm1.Location.Y.ToString();
                string text_W = fm1.Width.ToString();
                string text_H = fm1.Height.ToString();

                if (int.Parse(text_X) < scrX)
                {
                    text_X = scrX.ToString().PadRight(5, ' ');
                }
                if (int.Parse(text_X) > scrW_Cond)
                {
                    text_X = scrW_Cond.ToString().PadRight(5, ' ');
                }

                if (int.Parse(text_Y) < scrY)
                {
                    text_Y = scrY.ToString().PadRight(5, ' ');
                }
                if (int.Parse(text_Y) > scrH_Cond)
                {
                    text_Y = scrH_Cond.ToString().PadRight(5, ' ');
                }

                // Width and height are then cut to what remains up to the screen edge. For
                // example, on a 1366x768 screen at 0,0, a memo at X 1300 with width 300 gets X
                // 1266 (1366 - 100) and width 100.
                int adMargeW = scrX + scrW - int.Parse(text_X);
                int adMargeH = scrY + scrH - int.Parse(text_Y);

                if (adMargeW < int.Parse(text_W))
                {
                    text_W = adMargeW.ToString().PadRight(5, ' ');
                }
                if (adMargeH < int.Parse(text_H))
                {
                    text_H = adMargeH.ToString().PadRight(5, ' ');
                }

                Color color_01 = fm1.textBox1.BackColor;
                byte fm_R1 = color_01.R;
                byte fm_G1 = color_01.G;
                byte fm_B1 = color_01.B;
                string text_R1 = fm_R1.ToString();
                string text_G1 = fm_G1.ToString();
                string text_B1 = fm_B1.ToString();

                Color color_02 = fm1.textBox1.ForeColor;
                byte fm_R2 = color_02.R;
                byte fm_G2 = color_02.G;
                byte fm_B2 = color_02.B;
                string text_R2 = fm_R2.ToString();
                string text_G2 = fm_G2.ToString();
                string text_B2 = fm_B2.ToString();

                // The font size is saved with two decimals, so 18 becomes "18.00".
                float wiSiz = fm1.textBox1.Font.Size;
                string wiSize = wiSiz.ToString("F2");

                string wiGot = fm1.textBox1.Font.Name;

                string wiText = fm1.textBox1.Text;
                // Line breaks become "$|", so the memo text fits on its single settings line.
                wiText = wiText.Replace("\r\n", "$|");

                // Each field follows a label and '*' and is padded to a fixed width: 5 for bounds,
                // 3 for colour channels and 6 for size.
                main_line[28] = "Memo1_Conf:opened*PosX:" + text_X.PadRight(5, ' ') +
                                              "*PosY:" + text_Y.PadRight(5, ' ') +
                                              "*Widt:" + text_W.PadRight(5, ' ') +
                                              "*Heig:" + text_H.PadRight(5, ' ') +
                                              "*tBcR:" + text_R1.PadRight(3, ' ') +
                                              "*tBcG:" + text_G1.PadRight(3, ' ') +
                                              "*tBcB:" + text_B1.PadRight(3, ' ') +
                                              "*tFcR:" + text_R2.PadRight(3, ' ') +
                                              "*tFcG:" + text_G2.PadRight(3, ' ') +
                                              "*tFcB:" + text_B2.PadRight(3, ' ') +
                                              "*Size:" + wiSize.PadRight(6, ' ') +
                                              "*Name:" + wiGot;

                main_line[29] = "Memo1_Text:" + wiText;
                // The memo is closed and disposed once its state is read, because this method runs
                // only on the two exit paths.
                fm1.Close();
                fm1.Dispose();
            }
            else
            {
                // A closed memo is saved with the same bounds and colours that MEMO1_Load passes
                // as defaults, and with an empty text line.
                string text_XXX = "460";
                string text_YY1 = "0";
                string text_WWW = "300";
                string text_HHH = "120";
                string text_RR1 = "255";
                string text_GG1 = "255";
                string text_BB1 = "128";
                string text_RR2 = "0";
                string text_GG2 = "0";
                string text_BB2 = "0";
                string wiSize = "18.00";
                string wiGot = "Yu Gothic UI";
                main_line[28] = "Memo1_Conf:closed*PosX:" + text_XXX.PadRight(5, ' ') +
                                                "*PosY:" + text_YY1.PadRight(5, ' ') +
                                                "*Widt:" + text_WWW.PadRight(5, ' ') +
                                                "*Heig:" + text_HHH.PadRight(5, ' ') +
                                                "*tBcR:" + text_RR1.PadRight(3, ' ') +
                                                "*tBcG:" + text_GG1.PadRight(3, ' ') +
                                                "*tBcB:" + text_BB1.PadRight(3, ' ') +
                                                "*tFcR:" + text_RR2.PadRight(3, ' ') +
                                                "*tFcG:" + text_GG2.PadRight(3, ' ') +
                                                "*tFcB:" + text_BB2.PadRight(3, ' ') +
                                                "*Size:" + wiSize.PadRight(6, ' ') +
                                                "*Name:" + wiGot;
                main_line[29] = "Memo1_Text:";
            }

            // Memo 2 goes through the same clamping and formatting into entries 30 and 31, with
            // its own defaults when closed.
            if (fm2 != null && !fm2.IsDisposed)
            {
                string text_X = fm2.Location.X.ToString();
                string text_Y = fm2.Location.Y.ToString();
                string text_W = fm2.Width.ToString();
                string text_H = fm2.Height.ToString();

                if (int.Parse(text_X) < scrX)
                {
                    text_X = scrX.ToString().PadRight(5, ' ');
                }
                if (int.Parse(text_X) > scrW_Cond)
                {
                    text_X = scrW_Cond.ToString().PadRight(5, ' ');
                }

                if (int.Parse(text_Y) < scrY)
                {
                    text_Y = scrY.ToString().PadRight(5, ' ');
                }
                if (int.Parse(text_Y) > scrH_Cond)
                {
                    text_Y = scrH_Cond.ToString().PadRight(5, ' ');
                }

                int adMargeW = scrX + scrW - int.Parse(text_X);
                int adMargeH = scrY + scrH - int.Parse(text_Y);

                if (adMargeW < int.Parse(text_W))
                {
                    text_W = adMargeW.ToString().PadRight(5, ' ');
                }
                if (adMargeH < int.Parse(text_H))
                {
                    text_H = adMargeH.ToString().PadRight(5, ' ');
                }

                Color color_01 = fm2.textBox1.BackColor;
                byte fm_R1 = color_01.R;
                byte fm_G1 = color_01.G;
                byte fm_B1 = color_01.B;
                string text_R1 = fm_R1.ToString();
                string text_G1 = fm_G1.ToString();
                string text_B1 = fm_B1.ToString();

                Color color_02 = fm2.textBox1.ForeColor;
                byte fm_R2 = color_02.R;
                byte fm_G2 = color_02.G;
                byte fm_B2 = color_02.B;
                string text_R2 = fm_R2.ToString();
                string text_G2 = fm_G2.ToString();
                string text_B2 = fm_B2.ToString();

                float wiSiz = fm2.textBox1.Font.Size;
                string wiSize = wiSiz.ToString("F2");

                string wiGot = fm2.textBox1.Font.Name;

                string wiText = fm2.textBox1.Text;
                wiText = wiText.Replace("\r\n", "$|");

                main_line[30] = "Memo2_Conf:opened*PosX:" + text_X.PadRight(5, ' ') +
                                              "*PosY:" + text_Y.PadRight(5, ' ') +
                                              "*Widt:" + text_W.PadRight(5, ' ') +
                                              "*Heig:" + text_H.PadRight(5, ' ') +
                                              "*tBcR:" + text_R1.PadRight(3, ' ') +
                                              "*tBcG:" + text_G1.PadRight(3, ' ') +
                                              "*tBcB:" + text_B1.PadRight(3, ' ') +
                                              "*tFcR:" + text_R2.PadRight(3, ' ') +
                                              "*tFcG:" + text_G2.PadRight(3, ' ') +
                                              "*tFcB:" + text_B2.PadRight(3, ' ') +
                                              "*Size:" + wiSize.PadRight(6, ' ') +
                                              "*Name:" + wiGot;

                main_line[31] = "Memo2_Text:" + wiText;
                fm2.Close();
                fm2.Dispose();
            }
            else
            {
                string text_XXX = "800";
                string text_YY1 = "0";
                string text_WWW = "300";
                string text_HHH = "120";
                string text_RR1 = "255";
                string text_GG1 = "192";
                string text_BB1 = "255";
                string text_RR2 = "0";
                string text_GG2 = "0";
                string text_BB2 = "0";
                string wiSize = "18.00";
                string wiGot = "Yu Gothic UI";
                main_line[30] = "Memo2_Conf:closed*PosX:" + text_XXX.PadRight(5, ' ') +
                                                "*PosY:" + text_YY1.PadRight(5, ' ') +
                                                "*Widt:" + text_WWW.PadRight(5, ' ') +
                                                "*Heig:" + text_HHH.PadRight(5, ' ') +
                                                "*tBcR:" + text_RR1.PadRight(3, ' ') +
                                                "*tBcG:" + text_GG1.PadRight(3, ' ') +
                                                "*tBcB:" + text_BB1.PadRight(3, ' ') +
                                                "*tFcR:" + text_RR2.PadRight(3, ' ') +
                                                "*tFcG:" + text_GG2.PadRight(3, ' ') +
                                                "*tFcB:" + text_BB2.PadRight(3, ' ') +
                                                "*Size:" + wiSize.PadRight(6, ' ') +
                                                "*Name:" + wiGot;
                main_line[31] = "Memo2_Text:";
            }

            // Entries 1 to 37 are written in order as the whole file in UTF-8, replacing its
            // previous contents; entries 0 and 38 are not written.
            string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            string commPath = Path.Combine(basePath, "configPLUS260K.ini");
            string[] sets = new string[] {
                main_line[1], main_line[2], main_line[3], main_line[4], main_line[5], main_line[6], main_line[7],
                main_line[8], main_line[9], main_line[10], main_line[11], main_line[12], main_line[13],
                main_line[14], main_line[15], main_line[16], main_line[17], main_line[18], main_line[19],
                main_line[20], main_line[21], main_line[22], main_line[23], main_line[24], main_line[25],
                main_line[26], main_line[27], main_line[28], main_line[29], main_line[30],
                main_line[31],  main_line[32],  main_line[33],  main_line[34],  main_line[35],
                main_line[36],  main_line[37]
            };
            File.WriteAllLines(commPath, sets, System.Text.Encoding.UTF8);
        }

        private void yomiageTEXT()
        {
            // Slot 0 fills the "&A" placeholder of the first template with the 番 suffix; an empty
            // slot 0 gives a single space instead.
            string result = d_Display_c[0] + "番";
            string result2 = bouYoTXT1.Replace("&A", result);
            if (d_Display_c[0] == "")
            {
                result2 = " ";
            }

            result = "";
            // For example, slots "12", "13", "", "15" give "13番、15番、" for the second template,
            // because empty slots are skipped.
            for (int i = 1; i <= 3; i++)
            {
                if (d_Display_c[i] != "")
                {
                    result = result + d_Display_c[i] + "番、";
                }
            }

            string result3;
            // The waiting part becomes a single space when nothing waits or when nothing is
            // called.
            if (result == "" || d_Display_c[0] == "")
            {
                result3 = " ";
            }
            else
            {
                result3 = bouYoTXT2.Replace("&A", result);
            }

            yomi01 = result2 + result3;
            if (yomi01 == "")
            {
                yomi01 = " ";
            }

            // yomi02 differs from yomi01 only by a trailing space.
            yomi02 = yomi01 + " ";
        }

        private void button1017_Click(object sender, EventArgs e)
        {
            yomiageTEXT();
            // Presses alternate between yomi01 and yomi02: each button copies its own text and
            // brings the other button to the front.
            Clipboard.SetText(yomi01);
            button1018.BringToFront();
        }

        private void button1018_Click(object sender, EventArgs e)
        {
            yomiageTEXT();
            Clipboard.SetText(yomi02);
            button1017.BringToFront();
        }

        private void button1020_Click(object sender, EventArgs e)
        {
            string applicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            string folder = Path.Combine(applicationBase, "scrTyu");
            string file = Path.Combine(folder, "scrTyu015.exe");

            // A missing program or a failed start is ignored without a message.
            try
            {
                System.Diagnostics.ProcessStartInfo processStartup = new System.Diagnostics.ProcessStartInfo();
                processStartup.FileName = file;
                System.Diagnostics.Process.Start(processStartup);
            }
            catch (Exception)
            {
            }
        }

        private void Button1001_Click(object sender, EventArgs e)
        {
            // The order matters: d_set_max sets diff, d_set_wait and wait_No9 act on it, and diff
            // is cleared only after the displays are refreshed, so each click starts with diff at
            // 0.
            decision_btn_Flag();
            enter_blink_off();
            koushinTIME();
            d_set_max();
            d_set_wait();
            wait_No9();
            if (diff == 1)
            {
                // Only a new number restarts the capture timer, plays the sound and blinks.
                // BLKcounter is set before any tick can run, because the timer raises its ticks on
                // this same UI thread.
                timer3.Start();
                PlaySound();
                timer2.Enabled = true;
                BLKcounter = NumBlink * 2;
            }
            operat_moji();
            diff = 0;
        }

        private void button1003_Click(object sender, EventArgs e)
        {
            KenKenTyu100.WaitingTimeBoard waitingTimeBoard = new KenKenTyu100.WaitingTimeBoard();
            // The dialog is seeded with button1003's text, and its result goes back to that button
            // and to textBox19 of the active display only.
            waitingTimeBoard.strParam = button1003.Text;
            waitingTimeBoard.ShowDialog(this);
            button1003.Text = waitingTimeBoard.strParam;
            if (resolution == 0)
            {
                formDSP.textBox19.Text = waitingTimeBoard.strParam;
            }
            else
            {
                formDSP1280.textBox19.Text = waitingTimeBoard.strParam;
            }

            waitingTimeBoard.Dispose();
            if (button1003.Text == "待ち時間")
            {
                button1003.SendToBack();
            }
            else
            {
                button1023.SendToBack();
            }

            // Restarting timer3 recaptures the display with the new waiting time.
            timer3.Start();
        }

        private void button1023_Click(object sender, EventArgs e)
        {
            // Same steps as button1003_Click; both handlers edit button1003's text.
            KenKenTyu100.WaitingTimeBoard waitingTimeBoard = new KenKenTyu100.WaitingTimeBoard();
            waitingTimeBoard.strParam = button1003.Text;
            waitingTimeBoard.ShowDialog(this);
            button1003.Text = waitingTimeBoard.strParam;
            button1023.SendToBack();
            if (resolution == 0)
            {
                formDSP.textBox19.Text = waitingTimeBoard.strParam;
            }
            else
            {
                formDSP1280.textBox19.Text = waitingTimeBoard.strParam;
            }

            waitingTimeBoard.Dispose();
            if (button1003.Text == "待ち時間")
            {
                button1003.SendToBack();
            }
            else
            {
                button1023.SendToBack();
            }

            timer3.Start();
        }

        private void button1004_Click(object sender, EventArgs e)
        {
            PlaySound();
        }

        private void button1005_Click(object sender, EventArgs e)
        {
            KenKenTyu100.ConfigBoard configBoard = new KenKenTyu100.ConfigBoard();
            configBoard.ShowDialog(this);
            configBoard.Dispose();
            // Settings are read and parsed again in the same order as at load.
            main_textRead();
            main_readdataSet();
            // A changed mot_Comb3 clears the slots from its new value on.
            if (mot_Comb3 != befor_mot3)
            {
                Batch_finished();
            }

            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;
            // The first characters of several settings fields are joined with '+'. Substring
            // throws ArgumentOutOfRangeException when a field is shorter than the length taken.
            resultExit = main_subline[1].Substring(0, 2) + "+" + main_subline[15].Substring(0, 1) + "+" +
                         main_subline[16].Substring(0, 1) + "+" + main_subline[17].Substring(0, 3) + "+" +
                         main_subline[18].Substring(0, 3) + "+" + main_subline[19].Substring(0, 1) + "+" +
                         main_subline[21].Substring(0, 1) + "+" + main_subline[27].Substring(0, 1) + "+" +
                         main_subline[34].Substring(0, 1);
            // The display choice goes back to the load-time value, so a changed resolution shows
            // only after a restart.
            resolution = origi_reso;
            if (iCount == 1)
            {
                mot_Comb10 = 0;
            }

            timer3.Interval = ss_timing;
            textBox61.Text = "設定：" + ss_timing.ToString();
            subDSP_moji();
            operat_moji();
            timer3.Start();
            yomiageTEXT();
            Mask_the_picture();
            if (SShow == 0)
            {
                button1020.Enabled = false;
            }
            else
            {
                button1020.Enabled = true;
            }

            // When the signature differs from the load-time one, the user is asked to quit: OK
            // saves memos and settings lines and closes, and Cancel keeps the board running.
            if (resultExit != reStart_value)
            {
                KenKenTyuPLUS260G.ConfirmExit confirmExit = new KenKenTyuPLUS260G.ConfirmExit();
                confirmExit.button3.BackColor = Color.LightCoral;
                confirmExit.textBox1.BackColor = Color.MistyRose;
                confirmExit.textBox1.TextAlign = HorizontalAlignment.Left;
                confirmExit.textBox1.Text = "今すぐソフトを終了しますか？\u3000" +
                                            "（反映にソフトの終了が必要な項目が含まれています）\u3000\u3000";
                confirmExit.ShowDialog(this);
                switch (confirmExit.DialogResult)
                {
                    case DialogResult.OK:
                        confirmExit.Dispose();
                        // Re-reading first makes main_line hold the file's current lines, so only
                        // the memo entries change when they are written back.
                        main_textRead();
                        dataSet_and_wight();
                        Exit_process();
                        break;
                    case DialogResult.Cancel:
                        confirmExit.Dispose();
                        break;
                }

                Button1001.Focus();
            }
        }

        private void button1019_Click(object sender, EventArgs e)
        {
            KenKenTyuPLUS260G.ConfirmExit confirmExit = new KenKenTyuPLUS260G.ConfirmExit();
            confirmExit.button3.BackColor = Color.DarkSeaGreen;
            confirmExit.textBox1.BackColor = Color.PaleGoldenrod;
            confirmExit.textBox1.TextAlign = HorizontalAlignment.Left;
            confirmExit.textBox1.Text = "一括クリアし結果は患者用モニターに反映します。よろしいですか？";
            confirmExit.ShowDialog(this);
            switch (confirmExit.DialogResult)
            {
                case DialogResult.OK:
                    confirmExit.Dispose();
                    // Zero makes Batch_finished blank all four slots and the input box. diff is
                    // cleared, so the following Button1001 click, with an empty box, only
                    // refreshes without sound, blink or capture.
                    mot_Comb3 = 0;
                    Batch_finished();
                    diff = 0;
                    Button1001.PerformClick();
                    button1002.PerformClick();
                    button1007.PerformClick();
                    button1008.PerformClick();
                    button1009.PerformClick();
                    button1010.PerformClick();
                    button1011.PerformClick();
                    button1012.PerformClick();
                    button1013.PerformClick();
                    button1014.PerformClick();
                    subDSP_moji();
                    operat_moji();
                    // The capture timer then puts the cleared board on the captured image.
                    timer3.Start();
                    yomiageTEXT();
                    break;
                case DialogResult.Cancel:
                    confirmExit.Dispose();
                    break;
            }
        }

        private void button1006_Click(object sender, EventArgs e)
        {
            KenKenTyuPLUS260G.ConfirmExit confirmExit = new KenKenTyuPLUS260G.ConfirmExit();
            confirmExit.button3.BackColor = Color.CadetBlue;
            confirmExit.textBox1.BackColor = Color.LightBlue;
            confirmExit.textBox1.TextAlign = HorizontalAlignment.Center;
            confirmExit.textBox1.Text = "終了しますか？";
            confirmExit.ShowDialog(this);
            switch (confirmExit.DialogResult)
            {
                case DialogResult.OK:
                    confirmExit.Dispose();
                    // Same exit path as the restart prompt in button1005_Click.
                    main_textRead();
                    dataSet_and_wight();
                    Exit_process();
                    break;
                case DialogResult.Cancel:
                    confirmExit.Dispose();
                    break;
            }
        }

        private void Exit_process()
        {
            // The image is copied only when mot_Comb10 is 1 and more than one screen is attached.
            // A failed copy shows a message, and the form closes either way.
            if (mot_Comb10 == 1 && iCount != 1)
            {
                string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                string comPath = Path.Combine(basePath, "direction_board.jpg");
                string copPath = Path.Combine(up_path, "番号案内.jpg");

                try
                {
                    // Overwrites any earlier copy in the folder that up_path names.
                    File.Copy(comPath, copPath, overwrite: true);
                }
                catch (Exception)
                {
                    Button1001.Focus();
                    KenKenTyuPLUS260G11.CheckMessage checkMessage = new KenKenTyuPLUS260G11.CheckMessage();
                    checkMessage.textBox1.Text = "スマホで確認用の画像（番号案内.jpg）を保存できません。" +
                                                 Environment.NewLine + "設定でOneDrive内のフォルダーを指定しているか確認し、" +
                                                 "direction_board.jpgがKenKenTyuPLUS260K.exeと同じ場所にあるかも確認してください。" +
                                                 Environment.NewLine + "また保存先への書き込み権限の可能性もあります。あわせて確認ください。";
                    checkMessage.ShowDialog(this);
                }
            }

            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
