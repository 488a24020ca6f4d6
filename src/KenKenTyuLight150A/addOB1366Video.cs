/*
 * Runs the operator window of a number-calling board. A number typed into the input box is called
 * with the call button, pushed into nine display slots, and shown on the slot buttons and on two
 * patient display forms; only the one chosen by resolution is put on screen. A new call pauses the
 * local video while a sound plays, starts a timer-driven colour flash on the live display, and
 * schedules a one-shot screen capture; a separate lamp timer alternates the buttons' colours.
 * Settings are read into main_line and main_subline on load and again after the settings dialog.
 * On exit they are written back to a file together with the two memo windows' position, colours,
 * font and text.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using KenKenTyu100;
namespace KenKenTyuLight150A
{
    public partial class addOB1366Video : Form
    {
        private string[] main_line = new string[39];
        /// <summary>
        /// Individual setting values read by index: 7 is the blink count, 8 the capture delay, 9
        /// the image-copy switch, 11 the script button switch, 13 the first slot to clear, 14 the
        /// video file, 15 the display choice, and 28 to 31 the two memos.
        /// </summary>
        private string[] main_subline = new string[39];
        // Memo 1 uses mdata[1..10], mText[1..3] and fSize1; memo 2 mdata[11..20], mText[4..6] and fSize2.
        private int[] mdata = new int[21];
        private string[] mText = new string[7];
        private float fSize1;
        private float fSize2;
        /// <summary>
        /// A memo window counts as closed when its field is null or disposed; the open handlers and
        /// the save code both test it that way.
        /// </summary>
        private KenKenTyuPLUS260E4.FormMemo1 fm1;
        private KenKenTyuPLUS260E4.FormMemo2 fm2;
        // Slot 0 is the number called now, slots 1-8 the numbers shown as waiting.
        private string[] d_Display_c = { "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Slot buttons in slot order, so slotButtons[i] shows d_Display_c[i]. The call button
        /// Button1001 is not in this array.
        /// </summary>
        private Button[] slotButtons;
        /// <summary>
        /// Read-out templates; yomiageTEXT replaces &amp;A in the first with the called number and
        /// in the second with the list of waiting numbers.
        /// </summary>
        private string bouYoTXT1;
        private string bouYoTXT2;
        /// <summary>
        /// The read-out text, and the same text with one trailing space. The two clipboard buttons
        /// alternate between them.
        /// </summary>
        private string yomi01;
        private string yomi02;
        /// <summary>
        /// Set to 1 by d_set_max when the typed number is new, read by d_set_wait and
        /// Button1001_Click, and put back to 0 at the end of every call.
        /// </summary>
        private int diff;
        // The lamp's phase (timer1): 0 turns it off, 1 on.
        private int blin;
        /// <summary>
        /// Flash ticks left: a call sets it to NumBlink * 2, and timer2 counts it down to 0.
        /// </summary>
        private int BLKcounter;
        private int NumBlink;
        /// <summary>
        /// 0 makes formDSP the live patient display; any other value makes formDSP1280 live.
        /// </summary>
        private int resolution;
        /// <summary>
        /// Display choice read at load. After the settings dialog, resolution is set back to this
        /// value, so a changed choice only takes effect after a restart.
        /// </summary>
        private int origi_reso;
        private FormDSP formDSP;
        private FormDSP1280 formDSP1280;
        /// <summary>
        /// First slot that Batch_finished empties. befor_mot3 keeps the value from before the
        /// latest settings read, so a change made in the dialog can be detected.
        /// </summary>
        private int mot_Comb3;
        private int befor_mot3;
        /// <summary>
        /// Forced to 0 when only one screen exists. When it is 1 and there are several screens,
        /// Exit_process copies the board image to up_path; it is also passed to the capture.
        /// </summary>
        private int mot_Comb10;
        private string Form_Color;
        /// <summary>
        /// Signature of the restart-needing settings, built after the settings dialog. Any
        /// difference from reStart_value, taken at load, offers to exit.
        /// </summary>
        private string resultExit;
        private string reStart_value;
        /// <summary>
        /// Number of screens seen at load; it picks the capture screen and gates mot_Comb10.
        /// </summary>
        private int iCount;
        /// <summary>
        /// Delay in milliseconds from a call or a board change to the screen capture (timer4
        /// interval).
        /// </summary>
        private int ss_timing;
        /// <summary>
        /// 0 disables the script-launch button button1022.
        /// </summary>
        private int SShow;
        private string up_path;

        /// <summary>
        /// The designer controls exist only after InitializeComponent, so the slot array has to be
        /// built afterwards.
        /// </summary>
        public addOB1366Video()
        {
            InitializeComponent();
            slotButtons = new Button[] { button1002, button1007, button1008, button1009, button1010, button1011, button1012, button1013, button1014 };
        }

        /// <summary>
        /// Reads the settings, builds both displays (the one Resolution names shown on the last
        /// screen), starts the video and the lamp and brings back the memos that were open.
        /// </summary>
        private void addOB1366Video_Load(object sender, EventArgs e)
        {
            // Counted before the settings are applied, because the single-screen case below
            // overrides mot_Comb10 from the settings.
            iCount = Screen.AllScreens.Length;
            main_textRead();
            main_readdataSet();
            // Remember the load-time display choice; button1005_Click restores resolution to it.
            origi_reso = resolution;
            // Signature of the restart-needing settings, compared after each settings dialog.
            reStart_value = BoardCommon.RestartSignature(main_subline);
            if (iCount == 1)
            {
                mot_Comb10 = 0;
            }
            // Both displays are created whatever the choice, so later updates can go to both even
            // though only one is shown.
            formDSP = new FormDSP();
            formDSP1280 = new FormDSP1280();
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
            // The video path is basePath\mp4Video\ plus setting 14. The same file goes to the
            // local player and to both displays' players.
            string video = Path.Combine(BoardCommon.basePath, "mp4Video", main_subline[14]);
            axWindowsMediaPlayer1.URL = video;
            formDSP.axWindowsMediaPlayer2.URL = video;
            formDSP1280.axWindowsMediaPlayer3.URL = video;
            // Title, slots and picture mask are drawn once before the lamp starts; the slots are
            // all empty at this point.
            subDSP_moji();
            operat_moji();
            Mask_the_picture();
            // Setting 11 decides whether the script launcher can be used.
            button1022.Enabled = SShow != 0;
            // Capture delay from setting 8; the box shows it with its label.
            timer4.Interval = ss_timing;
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
            // The lamp runs from load until the first call stops it.
            timer1.Start();
        }

        private void main_textRead()
        {
            BoardCommon.ReadSettings(main_line, main_subline);
        }

        private void main_readdataSet()
        {
            // Must run before mot_Comb3 is read below, so that befor_mot3 holds the previous
            // value.
            befor_mot3 = mot_Comb3;
            Form_Color = main_subline[3];
            textBox15.Text = main_line[4].Substring(30);
            bouYoTXT1 = main_subline[5];
            bouYoTXT2 = main_subline[6];
            // int.Parse throws on a non-numeric entry, so settings 7, 8, 9, 11, 13 and 15 must
            // hold plain integers.
            NumBlink = int.Parse(main_subline[7]);
            ss_timing = int.Parse(main_subline[8]);
            mot_Comb10 = int.Parse(main_subline[9]);
            up_path = main_subline[10];
            SShow = int.Parse(main_subline[11]);
            mot_Comb3 = int.Parse(main_subline[13]);
            resolution = int.Parse(main_subline[15]);
            // The offsets 1/1 and 11/4 match the mdata and mText ranges that the memo 1 and memo 2
            // handlers read.
            fSize1 = BoardCommon.ReadMemo(main_subline[28], main_subline[29], mdata, 1, mText, 1);
            fSize2 = BoardCommon.ReadMemo(main_subline[30], main_subline[31], mdata, 11, mText, 4);
        }

        private void decision_btn_Flag()
        {
            // Put focus back in the input box and select its text, so the next typed number
            // replaces the last one.
            textBox1011.Focus();
            textBox1011.SelectAll();
        }

        /// <summary>
        /// Stops a blink still running and the lamp, and puts back the normal colours.
        /// </summary>
        private void enter_blink_off()
        {
            // Stopping the lamp here leaves label0 visible. The lamp restarts only at load or from
            // a slot button.
            timer1.Stop();
            label0.Visible = true;
            Button1001.BackColor = Color.AliceBlue;
            foreach (Button button in slotButtons)
            {
                button.BackColor = Color.AliceBlue;
            }
            // Ends any flash still counting, then resets both displays' number colours to yellow
            // and white.
            timer2.Enabled = false;
            formDSP.NumberColors(Color.Yellow, Color.White);
            formDSP1280.NumberColors(Color.Yellow, Color.White);
        }

        private void koushinTIME()
        {
            // Setting a time stamp makes textBox66 visible again, because its text is no longer
            // the placeholder (see textBox66_TextChanged).
            textBox66.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// A typed number that differs from the one called now sets diff.
        /// </summary>
        private void d_set_max()
        {
            // Example: if slot 0 holds "12", typing "12" again leaves diff at 0 and nothing moves,
            // while "13" sets it to 1. An empty box never counts as new.
            if (textBox1011.Text != "" && textBox1011.Text != d_Display_c[0])
            {
                diff = 1;
            }
        }

        /// <summary>
        /// A new number takes slot 0; the numbers shown move down a slot and the last drops off.
        /// </summary>
        private void d_set_wait()
        {
            if (diff == 1)
            {
                // Array.Copy handles the overlap as if through a temporary buffer: slots 0 to 7
                // move to 1 to 8 and the old slot 8 is lost. Example: {"5","4",""...} with "6"
                // typed becomes {"6","5","4",""...}.
                Array.Copy(d_Display_c, 0, d_Display_c, 1, d_Display_c.Length - 1);
                d_Display_c[0] = textBox1011.Text;
            }
        }

        /// <summary>
        /// Shows the slots on the slot buttons and on both displays.
        /// </summary>
        private void operat_moji()
        {
            // Relies on slotButtons having as many entries as d_Display_c (nine).
            for (int i = 0; i < d_Display_c.Length; i++)
            {
                slotButtons[i].Text = d_Display_c[i];
            }
            // Both displays get the numbers, so switching display after a restart doesn't matter
            // for the current session.
            formDSP.ShowNumbers(d_Display_c);
            formDSP1280.ShowNumbers(d_Display_c);
        }

        private void subDSP_moji()
        {
            // Setting 2 is the title text on both displays.
            formDSP.label1.Text = main_subline[2];
            formDSP1280.label1.Text = main_subline[2];
        }

        private void PlaySound()
        {
            // Only the local player is paused; timer5 resumes it after one interval. The patient
            // displays' players keep playing.
            axWindowsMediaPlayer1.Ctlcontrols.pause();
            BoardCommon.PlaySound();
            timer5.Start();
        }

        /// <summary>
        /// Clears the slots from mot_Comb3 on and the input box.
        /// </summary>
        private void Batch_finished()
        {
            // Example: mot_Comb3 = 3 empties slots 3 to 8 and keeps 0 to 2, and 0 empties every
            // slot. A value of 9 or more clears nothing.
            for (int i = mot_Comb3; i < d_Display_c.Length; i++)
            {
                d_Display_c[i] = "";
            }
            textBox1011.Text = "";
            operat_moji();
        }

        private void Mask_the_picture()
        {
            // Only the first character of setting 12 counts: "1" puts the mask picture in front,
            // anything else sends it behind. An empty setting throws.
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
        /// A slot button clears its slot (that patient is done) and starts the lamp.
        /// </summary>
        private void slotButton_Click(object sender, EventArgs e)
        {
            // The sender's index in slotButtons picks the slot to empty. The lamp then restarts,
            // after a call had stopped it.
            d_Display_c[Array.IndexOf(slotButtons, sender)] = "";
            operat_moji();
            timer1.Start();
        }

        // The flash half of timer2_Tick: the live display's numbers take the flash colour.
        private void FlashPlace()
        {
            (resolution == 0 ? formDSP : formDSP1280).NumberColors(Color.Red, Color.Red);
        }

        /// <summary>
        /// Captures the patient display: the second screen when there are two or more.
        /// </summary>
        private void CaptureSelect()
        {
            // The placeholder text hides the time box through textBox66_TextChanged before the
            // capture runs.
            textBox66.Text = "更新時間";
            // Screen index 1 when two or more screens exist, otherwise 0. The other arguments are
            // handed to BoardCommon.Capture unchanged.
            BoardCommon.Capture(this, iCount >= 2 ? 1 : 0, up_path, mot_Comb10, pictureBox3, Button1001);
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // blin flips on every tick. Phase 0 hides the lamp and paints the call and slot
            // buttons AliceBlue; phase 1 shows it and paints them HotPink, so the colours change
            // once per timer1 interval.
            switch (blin)
            {
                case 0:
                    label0.Visible = false;                          //緑ランプ　OFF

                    // Buttun 文字色          
                    Button1001.BackColor = System.Drawing.Color.AliceBlue;
                    button1002.BackColor = System.Drawing.Color.AliceBlue;
                    button1007.BackColor = System.Drawing.Color.AliceBlue;
                    button1008.BackColor = System.Drawing.Color.AliceBlue;
                    button1009.BackColor = System.Drawing.Color.AliceBlue;
                    button1010.BackColor = System.Drawing.Color.AliceBlue;
                    button1011.BackColor = System.Drawing.Color.AliceBlue;
                    button1012.BackColor = System.Drawing.Color.AliceBlue;
                    button1013.BackColor = System.Drawing.Color.AliceBlue;
                    button1014.BackColor = System.Drawing.Color.AliceBlue;

                    blin = 1;
                    break;

                case 1:
                    label0.Visible = true;                          //緑ランプ　ON

                    // Buttun 文字色          
                    Button1001.BackColor = System.Drawing.Color.HotPink;
                    button1002.BackColor = System.Drawing.Color.HotPink;
                    button1007.BackColor = System.Drawing.Color.HotPink;
                    button1008.BackColor = System.Drawing.Color.HotPink;
                    button1009.BackColor = System.Drawing.Color.HotPink;
                    button1010.BackColor = System.Drawing.Color.HotPink;
                    button1011.BackColor = System.Drawing.Color.HotPink;
                    button1012.BackColor = System.Drawing.Color.HotPink;
                    button1013.BackColor = System.Drawing.Color.HotPink;
                    button1014.BackColor = System.Drawing.Color.HotPink;

                    blin = 0;
                    break;

            }

        }

        // 点滅時のカウンタ、文字点滅時の数(timer2)
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Odd counts paint the live display's numbers red, and even counts restore its normal
            // colours. Example: NumBlink = 3 gives BLKcounter 6; ticks at 6 down to 0 give four
            // normal and three red, ending on normal.
            if (BLKcounter % 2 != 0)
            {
                FlashPlace();
            }
            else
            {
                if (resolution == 0)
                {
                    formDSP.button11.ForeColor = Color.Yellow;
                    formDSP.textBox1.ForeColor = Color.White;
                    formDSP.textBox2.ForeColor = Color.White;
                    formDSP.textBox3.ForeColor = Color.White;
                    formDSP.textBox4.ForeColor = Color.White;
                    formDSP.textBox5.ForeColor = Color.White;
                    formDSP.textBox6.ForeColor = Color.White;
                    formDSP.textBox7.ForeColor = Color.White;
                    formDSP.textBox8.ForeColor = Color.White;
                }
                else
                {
                    formDSP1280.button11.ForeColor = Color.Yellow;
                    formDSP1280.textBox1.ForeColor = Color.White;
                    formDSP1280.textBox2.ForeColor = Color.White;
                    formDSP1280.textBox3.ForeColor = Color.White;
                    formDSP1280.textBox4.ForeColor = Color.White;
                    formDSP1280.textBox5.ForeColor = Color.White;
                    formDSP1280.textBox6.ForeColor = Color.White;
                    formDSP1280.textBox7.ForeColor = Color.White;
                    formDSP1280.textBox8.ForeColor = Color.White;
                }


            }

            // The tick at 0 stops the timer; BLKcounter stays 0 until the next call sets it again.
            if (BLKcounter == 0)
            {
                timer2.Enabled = false;
            }
            else
            {
                BLKcounter -= 1;
            }
            
        }



        private void timer4_Tick(object sender, EventArgs e)
        {
            // One-shot: the capture runs once, ss_timing milliseconds after the timer was started.
            timer4.Stop();
            CaptureSelect();
            
        }

        private void timer5_Tick(object sender, EventArgs e)
        {
            // One-shot: the local video resumes one interval after PlaySound paused it.
            timer5.Stop();
            axWindowsMediaPlayer1.Ctlcontrols.play();
        }


        #region button1015memoL_Click
        //メモ標準定期形
        private void button1015_Click(object sender, EventArgs e)
        {
            // Opens memo 1 only if none is showing. Its place, size, colours and font come from
            // mdata[1..10], mText[2] and fSize1, and its text from mText[3].
            if (fm1 == null || fm1.IsDisposed)
            {
                fm1 = new KenKenTyuPLUS260E4.FormMemo1();

                fm1.Left = mdata[1];
                fm1.Top = mdata[2];
                fm1.StartPosition = FormStartPosition.Manual;
                fm1.Width = mdata[3];
                fm1.Height = mdata[4];

                fm1.textBox1.BackColor = Color.FromArgb(mdata[5], mdata[6], mdata[7]);
                fm1.textBox1.ForeColor = Color.FromArgb(mdata[8], mdata[9], mdata[10]);
                fm1.textBox1.Font = new Font(mText[2], fSize1);

                fm1.textBox1.Text = mText[3];

                fm1.Show();

                if (mText[1] == "closed")            //前回起動時、クローズをしていた場合は、２回目の起動から内容テキストは空白にする
                {
                    fm1.textBox1.Text = "";
                }

                // Once a memo has been opened, the stored state is replaced by defaults marked
                // closed. A memo the user closes and reopens therefore comes back at the default
                // place, colours and font with empty text.
                mText[1] = "closed";

                mdata[1] = 400;
                mdata[2] = 0;
                mdata[3] = 300;
                mdata[4] = 105;
                mdata[5] = 255;
                mdata[6] = 255;
                mdata[7] = 128;
                mdata[8] = 0;
                mdata[9] = 0;
                mdata[10] = 0;
                fSize1 = 18;
                mText[2] = "Yu Gothic UI";

            }
        }

        //自動呼び出し
        private void MEMO1_Load() {

            // Same steps as button1015_Click. It runs from the load-time BeginInvoke when memo 1
            // was saved as opened, so the saved text stays.
            if (fm1 == null || fm1.IsDisposed)
            {
                fm1 = new KenKenTyuPLUS260E4.FormMemo1();

                fm1.Left = mdata[1];
                fm1.Top = mdata[2];
                fm1.StartPosition = FormStartPosition.Manual;
                fm1.Width = mdata[3];
                fm1.Height = mdata[4];

                fm1.textBox1.BackColor = Color.FromArgb(mdata[5], mdata[6], mdata[7]);
                fm1.textBox1.ForeColor = Color.FromArgb(mdata[8], mdata[9], mdata[10]);
                fm1.textBox1.Font = new Font(mText[2], fSize1);

                fm1.textBox1.Text = mText[3];

                fm1.Show();

                if (mText[1] == "closed")            //前回起動時、クローズをしていた場合は、２回目の起動から内容テキストは空白にする
                {
                    fm1.textBox1.Text = "";
                }

                mText[1] = "closed";

                mdata[1] = 400;
                mdata[2] = 0;
                mdata[3] = 300;
                mdata[4] = 105;
                mdata[5] = 255;
                mdata[6] = 255;
                mdata[7] = 128;
                mdata[8] = 0;
                mdata[9] = 0;
                mdata[10] = 0;
                fSize1 = 18;
                mText[2] = "Yu Gothic UI";
                
            }
            
        }
        #endregion


        #region button1016memoR_Click
        //メモ標準定期形
        private void button1016_Click(object sender, EventArgs e)
        {
            // Memo 2 works the same way as memo 1, using mdata[11..20], mText[4..6] and fSize2,
            // with its own defaults.
            if (fm2 == null || fm2.IsDisposed)
            {
                fm2 = new KenKenTyuPLUS260E4.FormMemo2();

                fm2.Left = mdata[11];
                fm2.Top = mdata[12];
                fm2.StartPosition = FormStartPosition.Manual;
                fm2.Width = mdata[13];
                fm2.Height = mdata[14];

                fm2.textBox1.BackColor = Color.FromArgb(mdata[15], mdata[16], mdata[17]);
                fm2.textBox1.ForeColor = Color.FromArgb(mdata[18], mdata[19], mdata[20]);
                fm2.textBox1.Font = new Font(mText[5], fSize2);

                fm2.textBox1.Text = mText[6];

                fm2.Show();

                if (mText[4] == "closed")            //前回起動時、クローズをしていた場合は、２回目の起動から内容テキストは空白にする
                {
                    fm2.textBox1.Text = "";
                }

                mText[4] = "closed";

                mdata[11] = 750;
                mdata[12] = 0;
                mdata[13] = 300;
                mdata[14] = 105;
                mdata[15] = 255;
                mdata[16] = 192;
                mdata[17] = 255;
                mdata[18] = 0;
                mdata[19] = 0;
                mdata[20] = 0;
                fSize2 = 18;
                mText[5] = "Yu Gothic UI";
                              
            }
        }


        //自動呼び出し
        private void MEMO2_Load()
        {
            // Same steps as button1016_Click, run at load when memo 2 was saved as opened.
            if (fm2 == null || fm2.IsDisposed)
            {
                fm2 = new KenKenTyuPLUS260E4.FormMemo2();

                fm2.Left = mdata[11];
                fm2.Top = mdata[12];
                fm2.StartPosition = FormStartPosition.Manual;
                fm2.Width = mdata[13];
                fm2.Height = mdata[14];

                fm2.textBox1.BackColor = Color.FromArgb(mdata[15], mdata[16], mdata[17]);
                fm2.textBox1.ForeColor = Color.FromArgb(mdata[18], mdata[19], mdata[20]);
                fm2.textBox1.Font = new Font(mText[5], fSize2);

                fm2.textBox1.Text = mText[6];

                fm2.Show();

                if (mText[4] == "closed")            //前回起動時、クローズをしていた場合は、２回目の起動から内容テキストは空白にする
                {
                    fm2.textBox1.Text = "";
                }
                

                mText[4] = "closed";

                mdata[11] = 750;
                mdata[12] = 0;
                mdata[13] = 300;
                mdata[14] = 105;
                mdata[15] = 255;
                mdata[16] = 192;
                mdata[17] = 255;
                mdata[18] = 0;
                mdata[19] = 0;
                mdata[20] = 0;
                fSize2 = 18;
                mText[5] = "Yu Gothic UI";

            }
        }
        #endregion


        #region 設定の保存
               
        private void dataSet_and_wight() {

            // プライマリディスプレイ情報を取得
            Screen myScreen = Screen.FromControl(this);

            // プライマリディスプレイの解像度を取得
            int iWidth1 = myScreen.Bounds.Width;
            int iHeight1 = myScreen.Bounds.Height;
            int iLeft1 = myScreen.Bounds.X;
            int iTop1 = myScreen.Bounds.Y;

            //文字列で１００の長さ分回避
            int lmax = iLeft1 + iWidth1 - 100;
            int tmax = iTop1 + iHeight1 - 30;

            if (fm1 != null && !fm1.IsDisposed)
            {
                //メインモニター状況（配置位置、変更後のサイズ、文字サイズと色）


                //配置位置
                string nLloc = fm1.Location.X.ToString();
                string nTloc = fm1.Location.Y.ToString();

                //（移動後）スクリーンサイズW、H

                string iCLocWidt = fm1.Width.ToString();
                string iCLocHeig = fm1.Height.ToString();


                //特別対応（表示場所・サイズ調整処理）：Start

                if (int.Parse(nLloc) < iLeft1) {
                    nLloc = iLeft1.ToString().PadRight(5, ' ');
                }
                if (int.Parse(nLloc) > lmax) {
                    nLloc = lmax.ToString().PadRight(5, ' ');
                }
                if (int.Parse(nTloc) < iTop1) {
                    nTloc = iTop1.ToString().PadRight(5, ' ');
                }
                if (int.Parse(nTloc) > tmax) {
                    nTloc = tmax.ToString().PadRight(5, ' ');
                }

                // 両方フルサイズ以下に収まるよう調整
                // nLoc + iCLocWidt <= iLeft1 + iWidth1
                // nTloc + iCLocHeig <= iTop1 + iHeight1

                int maxW = iLeft1 + iWidth1 - int.Parse(nLloc);
                int maxH = iTop1 + iHeight1 - int.Parse(nTloc);

                if (maxW < int.Parse(iCLocWidt)) {
                    iCLocWidt = maxW.ToString().PadRight(5, ' ');
                }
                if (maxH < int.Parse(iCLocHeig)) {
                    iCLocHeig = maxH.ToString().PadRight(5, ' ');
                }

                //特別対応（表示場所・サイズ調整処理）：End


                //背景カラー
                Color getColor = fm1.textBox1.BackColor;
                byte bkR = getColor.R;
                byte bkG = getColor.G;
                byte bkB = getColor.B;

                string cBackColorR = bkR.ToString();
                string cBackColorG = bkG.ToString();
                string cBackColorB = bkB.ToString();

                //前カラー
                Color getColor1 = fm1.textBox1.ForeColor;
                byte ftR = getColor1.R;
                byte ftG = getColor1.G;
                byte ftB = getColor1.B;

                string cForecolorR = ftR.ToString();
                string cForecolorG = ftG.ToString();
                string cForecolorB = ftB.ToString();


                //文字サイズ
                float iSize = fm1.textBox1.Font.Size;
                // Two decimals, so a size of 18 becomes "18.00", which is then padded to six
                // characters.
                string cSizeValue = iSize.ToString("F2");

                //文字種類
                string cStyleValue = fm1.textBox1.Font.Name;


                // メモ内テキストの改行文字を確認用に文字変更

                string strTextM1 = fm1.textBox1.Text;
                // CR LF becomes $| so that the whole memo text fits on one settings line.
                strTextM1 = strTextM1.Replace("\r\n", "$|");


                // Fields are padded to fixed widths: 5 for position and size, 3 for colours, 6 for
                // font size. This is the same layout as the default line written for a closed
                // memo.
                main_line[28] = "Memo1_Conf:opened*PosX:" + nLloc.PadRight(5) + "*PosY:" + nTloc.PadRight(5) + "*Widt:" + iCLocWidt.PadRight(5) + "*Heig:" + iCLocHeig.PadRight(5) + "*tBcR:" + cBackColorR.PadRight(3) + "*tBcG:" + cBackColorG.PadRight(3) + "*tBcB:" + cBackColorB.PadRight(3) + "*tFcR:" + cForecolorR.PadRight(3) + "*tFcG:" + cForecolorG.PadRight(3) + "*tFcB:" + cForecolorB.PadRight(3) + "*Size:" + cSizeValue.PadRight(6) + "*Name:" + cStyleValue;
                main_line[29] = "Memo1_Text:" + strTextM1;


                // The memo is closed and disposed only after its state has been read.
                fm1.Close();
                fm1.Dispose();

            }



            else
            {

                // With no memo showing, the defaults are saved marked closed with empty text, so
                // the next load doesn't reopen it.
                main_line[28] = "Memo1_Conf:closed*PosX:400  *PosY:0    *Widt:300  *Heig:105  *tBcR:255*tBcG:255*tBcB:128*tFcR:0  *tFcG:0  *tFcB:0  *Size:18.00 *Name:Yu Gothic UI";
                main_line[29] = "Memo1_Text:";
            }



            // Memo 2 is handled exactly as memo 1, with its own default line.
            if (fm2 != null && !fm2.IsDisposed)
            {
                // 次回起動時の保持：表示場所（左、上）

                //配置位置
                string nLloc = fm2.Location.X.ToString();
                string nTloc = fm2.Location.Y.ToString();

                //（移動後）スクリーンサイズW、H
                string iCLocWidt = fm2.Width.ToString();
                string iCLocHeig = fm2.Height.ToString();


                //特別対応（表示場所・サイズ調整処理）：Start

                if (int.Parse(nLloc) < iLeft1) {
                    nLloc = iLeft1.ToString().PadRight(5, ' ');
                }
                if (int.Parse(nLloc) > lmax) {
                    nLloc = lmax.ToString().PadRight(5, ' ');
                }
                if (int.Parse(nTloc) < iTop1) {
                    nTloc = iTop1.ToString().PadRight(5, ' ');
                }
                if (int.Parse(nTloc) > tmax) {
                    nTloc = tmax.ToString().PadRight(5, ' ');
                }

                // 両方フルサイズ以下に収まるよう調整
                // nLoc + iCLocWidt <= iLeft1 + iWidth1
                // nTloc + iCLocHeig <= iTop1 + iHeight1

                int maxW = iLeft1 + iWidth1 - int.Parse(nLloc);
                int maxH = iTop1 + iHeight1 - int.Parse(nTloc);

                if (maxW < int.Parse(iCLocWidt)) {
                    iCLocWidt = maxW.ToString().PadRight(5, ' ');
                }
                if (maxH < int.Parse(iCLocHeig)) {
                    iCLocHeig = maxH.ToString().PadRight(5, ' ');
                }

                //特別対応（表示場所・サイズ調整処理）：End


                //背景カラー
                Color getColor = fm2.textBox1.BackColor;
                byte bkR = getColor.R;
                byte bkG = getColor.G;
                byte bkB = getColor.B;

                string cBackColorR = bkR.ToString();
                string cBackColorG = bkG.ToString();
                string cBackColorB = bkB.ToString();

                //前カラー
                Color getColor1 = fm2.textBox1.ForeColor;
                byte ftR = getColor1.R;
                byte ftG = getColor1.G;
                byte ftB = getColor1.B;

                string cForecolorR = ftR.ToString();
                string cForecolorG = ftG.ToString();
                string cForecolorB = ftB.ToString();


                //文字サイズ
                float iSize = fm2.textBox1.Font.Size;
                string cSizeValue = iSize.ToString("F2");

                //文字種類
                string cStyleValue = fm2.textBox1.Font.Name;

                // メモ内テキストの改行文字を確認用に文字変更

                string strTextM2 = fm2.textBox1.Text;
                strTextM2 = strTextM2.Replace("\r\n", "$|");


                main_line[30] = "Memo2_Conf:opened*PosX:" + nLloc.PadRight(5) + "*PosY:" + nTloc.PadRight(5) + "*Widt:" + iCLocWidt.PadRight(5) + "*Heig:" + iCLocHeig.PadRight(5) + "*tBcR:" + cBackColorR.PadRight(3) + "*tBcG:" + cBackColorG.PadRight(3) + "*tBcB:" + cBackColorB.PadRight(3) + "*tFcR:" + cForecolorR.PadRight(3) + "*tFcG:" + cForecolorG.PadRight(3) + "*tFcB:" + cForecolorB.PadRight(3) + "*Size:" + cSizeValue.PadRight(6) + "*Name:" + cStyleValue;
                main_line[31] = "Memo2_Text:" + strTextM2;
                fm2.Close();
                fm2.Dispose();

            }



            else
            {

                main_line[30] = "Memo2_Conf:closed*PosX:750  *PosY:0    *Widt:300  *Heig:105  *tBcR:255*tBcG:192*tBcB:255*tFcR:0  *tFcG:0  *tFcB:0  *Size:18.00 *Name:Yu Gothic UI";
                main_line[31] = "Memo2_Text:";
            }


            //4行目：先頭30桁にテキストの内容をつなげる

            string strNEW = main_line[4].Substring(0, 30);
            string stForm2 = textBox15.Text;

            main_line[4] = strNEW + stForm2;



            //.exe実行ファイルと同じ場所にある　configファイル　に書き込む

            string exeDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            // The file sits beside the executable and is overwritten as a whole in UTF-8.
            string savePath = Path.Combine(exeDir, "configPLUS260K.ini");                 //保存場所ディレクトリ

            // Entries 1 to 37 in order; entries 0 and 38 are not included.
            string[] array = new string[] {

                main_line[1],
                main_line[2],
                main_line[3],
                main_line[4],
                main_line[5],
                main_line[6],
                main_line[7],
                main_line[8],
                main_line[9],
                main_line[10],
                main_line[11],
                main_line[12],
                main_line[13],
                main_line[14],
                main_line[15],
                main_line[16],
                main_line[17],
                main_line[18],
                main_line[19],
                main_line[20],
                main_line[21],
                main_line[22],
                main_line[23],
                main_line[24],
                main_line[25],
                main_line[26],
                main_line[27],
                main_line[28],
                main_line[29],
                main_line[30],
                main_line[31],
                main_line[32],
                main_line[33],
                main_line[34],
                main_line[35],
                main_line[36],
                main_line[37]


            };

            //書き込み処理
            File.WriteAllLines(savePath, array, Encoding.UTF8);

        }

        #endregion


        private void textBox66_TextChanged(object sender, EventArgs e)
        {
            // The placeholder text hides the box; any other text, such as a call time, shows it.
            if (textBox66.Text == "更新時間")
            {
                textBox66.Visible = false;
            }
            else
            {
                textBox66.Visible = true;
            }
        }


        #region ver2.91.0.3:番号呼出9枠対応番号案内スクリプト更新確認
        /// <summary>
        /// Starts scrTyu015.exe from the scrTyu folder beside the executable. The button is only
        /// enabled when setting 11 is non-zero.
        /// </summary>
        private void button1022_Click(object sender, EventArgs e) {

            //番号案内スクリーンの作動プログラム
            //exe実行ファイルと同じ場所にある「scrTyu」フォルダに入っている　scrTyu015.exe　を呼び出す方式

            string exeDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            string folder = Path.Combine(exeDir, @"scrTyu");

            //①起動するファイル
            string exeFile = Path.Combine(folder, @"scrTyu015.exe");

            try
            {
                System.Diagnostics.ProcessStartInfo pInfo = new System.Diagnostics.ProcessStartInfo();
                pInfo.FileName = exeFile;
                System.Diagnostics.Process.Start(pInfo);
            }
            catch (Exception ex) { 

            }

        }

        #endregion


        private void yomiageTEXT()
        {
            // Example: if slot 0 is "12" and the first template is "Number &A", yRead3 becomes
            // "Number 12番". An empty slot 0 gives a single space instead.
            string yRead2 = d_Display_c[0] + "番";
            string yRead3 = bouYoTXT1.Replace("&A", yRead2);

            if (d_Display_c[0] == "") {
                yRead3 = " ";
            }

            yRead2 = "";
            // Adds waiting slots 1 to 8, skipping empty ones, each as number plus 番、. Example:
            // slots 1 and 3 holding 7 and 5 give "7番、5番、", which replaces &A in the second
            // template.
            for (int i = 1; i <= 8; i++) {
                if (d_Display_c[i] != "") {
                    yRead2 = yRead2 + d_Display_c[i] + "番" + "、";
                }
            }

            string yRead4;
            if (yRead2 == "") {
                yRead4 = " ";
            }
            else {
                yRead4 = bouYoTXT2.Replace("&A", yRead2);
            }

            // The two parts are joined, and an empty result becomes one space.
            yomi01 = yRead3 + yRead4;
            //空白の場合は、スペースで対応しています
            if (yomi01 == "")
            {
                yomi01 = " ";
            }

            //yomi02 = 変数yomi01の後にスペース１個
            yomi02 = yomi01 + " ";
        }

        #region クリップボードへ
        /// <summary>
        /// Each click copies the freshly built text and brings the other button to the front, so
        /// clicks alternate between yomi01 and yomi02.
        /// </summary>
        private void button1017_Click_1(object sender, EventArgs e) {

            yomiageTEXT();
            Clipboard.SetText(yomi01);

            button1018.BringToFront();

        }

        private void button1018_Click_1(object sender, EventArgs e) {

            yomiageTEXT();
            Clipboard.SetText(yomi02);

            button1017.BringToFront();

        }

        #endregion


        private void textBox1011_TextChanged(object sender, EventArgs e)
        {

        }


        private void button1030_Click(object sender, EventArgs e)
        {
            // Pauses the local player and only the live display's player; button1039 is then
            // brought to the front.
            axWindowsMediaPlayer1.Ctlcontrols.pause();
            if (resolution == 0)
            {
                formDSP.axWindowsMediaPlayer2.Ctlcontrols.pause();
            }
            else
            {
                formDSP1280.axWindowsMediaPlayer3.Ctlcontrols.pause();
            }


            button1039.BringToFront();
        }

        private void button1031_Click(object sender, EventArgs e)
        {
            // Resumes the local player and the live display's player, and brings the pause button
            // back to the front.
            axWindowsMediaPlayer1.Ctlcontrols.play();
            if (resolution == 0)
            {
                formDSP.axWindowsMediaPlayer2.Ctlcontrols.play();
            }
            else
            {
                formDSP1280.axWindowsMediaPlayer3.Ctlcontrols.play();
            }


            button1030.BringToFront();
        }

        private void button1032_Click(object sender, EventArgs e)
        {
            // Mutes the local player and the live display's player and marks the button light
            // green; button1033 unmutes them and restores the colour.
            axWindowsMediaPlayer1.settings.mute = true;
            if (resolution == 0)
            {
                formDSP.axWindowsMediaPlayer2.settings.mute = true;
            }
            else
            {
                formDSP1280.axWindowsMediaPlayer3.settings.mute = true;
            }

            button1032.BackColor = Color.LightGreen;
        }

        private void button1033_Click(object sender, EventArgs e)
        {
            axWindowsMediaPlayer1.settings.mute = true;
            axWindowsMediaPlayer1.settings.mute = false;
            if (resolution == 0)
            {
                formDSP.axWindowsMediaPlayer2.settings.mute = false;
            }
            else
            {
                formDSP1280.axWindowsMediaPlayer3.settings.mute = false;
            }

            button1032.BackColor = Color.WhiteSmoke;
            
        }

        private void Button1001_Click(object sender, EventArgs e) {

            //コントロールボタン：コントロール画面　
            //押したボタンの文字表示挿入し＆音楽吹鳴＆子画面の点滅＆Timer開始

            decision_btn_Flag();  //double focus対応処理 

            // Order matters: the lamp and any flash stop and the time is stamped before the new
            // number is judged.
            enter_blink_off();
            koushinTIME();

            // d_set_max must run first, because d_set_wait only shifts the slots when diff is 1.
            d_set_max();

            d_set_wait();


            // Only a new number starts the capture, the sound and the flash; repeating the current
            // number only redraws the slots.
            if (diff == 1)
            {
                timer4.Start();
                PlaySound();         //音楽吹鳴
                timer2.Enabled = true;

                // Two ticks per blink, one flash and one normal (see timer2_Tick).
                BLKcounter = NumBlink * 2;

            }


            operat_moji();       //オペレーションモニタの通常表示
            // Reset, so the next call is judged afresh by d_set_max.
            diff = 0;

        }


        //待ち時間表示（待ち状態にする場合）
        private void button1003_Click(object sender, EventArgs e) {

            // The waiting-time dialog edits the button's text. The result goes to the button and
            // to the live display's textBox9.
            KenKenTyu100.WaitingTimeBoard f = new KenKenTyu100.WaitingTimeBoard();
            f.strParam = button1003.Text;
            f.ShowDialog(this);

            button1003.Text = f.strParam;

            if (resolution == 0)
            {
                formDSP.textBox9.Text = f.strParam;
            }
            else {
                formDSP1280.textBox9.Text = f.strParam;
            }

            f.Dispose();
             
            // When the text is still the default 待ち時間 label, button1003 goes behind; otherwise
            // button1023 does.
            if (button1003.Text == "待ち時間")
            {
                button1003.SendToBack();
            }
            else
            {
                button1023.SendToBack();
            }
            
            // A changed waiting time triggers a capture after the usual delay.
            timer4.Start();
        }


        //待ち時間表示
        private void button1023_Click(object sender, EventArgs e) {

            // Same flow as button1003_Click, starting from button1003's current text.
            KenKenTyu100.WaitingTimeBoard f = new KenKenTyu100.WaitingTimeBoard();

            f.strParam = button1003.Text;

            f.ShowDialog(this);

            button1003.Text = f.strParam;
            button1023.SendToBack();

            if (resolution == 0)                
            {
                formDSP.textBox9.Text = f.strParam;
            }
            else
            {
                formDSP1280.textBox9.Text = f.strParam;
            }

            f.Dispose();

            if (button1003.Text == "待ち時間")
            {
                button1003.SendToBack();
            }
            else
            {
                button1023.SendToBack();
            }

            timer4.Start();  //メイン画面へ戻ったらアップデート
        }




        //案内音声吹鳴
        private void button1004_Click(object sender, EventArgs e) {

            // Plays the sound again without calling a number, pausing the local video as on a
            // call.
            PlaySound();
        }

 
         private void button1005_Click(object sender, EventArgs e) {


            //設定画面を開く
            KenKenTyu100.ConfigBoard configBoard = new KenKenTyu100.ConfigBoard();
            // After the dialog, the settings are reread and every change that can apply live is
            // applied.
            configBoard.ShowDialog(this);
            configBoard.Dispose();

            main_textRead();
            main_readdataSet();

            // A changed first-clear slot empties the slots from its new value on.
            if (mot_Comb3 != befor_mot3)
            {
                Batch_finished();
            }

            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;

            //終了が必要な設定値の組み合わせ
            resultExit = (main_subline[1].Substring(0,  2) + "+" + main_subline[15].Substring(0,1) + "+" + main_subline[16].Substring(0, 1) + "+" + 
                          main_subline[17].Substring(0, 3) + "+" + main_subline[18].Substring(0, 3) + "+" + main_subline[19].Substring(0, 1) + "+" +
                          main_subline[21].Substring(0, 1) + "+" + main_subline[27].Substring(0, 1) + "+" + main_subline[34].Substring(0, 1));

            // The display choice stays as at load; a change is covered by the restart check below.
            resolution = origi_reso;

            if (iCount == 1) {
                mot_Comb10 = 0;
            }

            // The new capture delay applies from the next start of timer4.
            timer4.Interval = ss_timing;

            textBox61.Text = "設定：" + ss_timing.ToString();

            subDSP_moji();

            //再起動ではなく、表示に反映・即時可能な項目
            operat_moji();

            timer4.Start();
            
            yomiageTEXT();

            Mask_the_picture();


            if (SShow == 0) {
                button1022.Enabled = false;
            }
            else {
                button1022.Enabled = true;
            }

            // resultExit joins the leading characters of settings 1, 15 to 19, 21, 27 and 34. Each
            // of those settings must be long enough for its Substring, or this throws.
            if (resultExit != reStart_value)
            {
                KenKenTyuPLUS260G.ConfirmExit cm = new KenKenTyuPLUS260G.ConfirmExit();

                cm.button3.BackColor = System.Drawing.Color.LightCoral;
                cm.textBox1.BackColor = System.Drawing.Color.MistyRose;
                cm.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                cm.textBox1.Text = "今すぐソフトを終了しますか？" + "　（反映にソフトの終了が必要な項目が含まれています）" + "　　";
                cm.ShowDialog(this);

                switch (cm.DialogResult)
                {
                    case DialogResult.OK:

                        //ボタン
                        cm.Dispose();

                        main_textRead();

                        //最後に、設定の保存処理
                        dataSet_and_wight();



                        Exit_process();
                        break;


                    case DialogResult.Cancel:
                        cm.Dispose();
                        break;
                }

                // Cancel keeps running with the new settings partly applied; focus goes back to
                // the call button.
                Button1001.Focus();

            }

        }


        private void button1019_Click(object sender, EventArgs e) {

            //一括取消対応

            KenKenTyuPLUS260G.ConfirmExit cm = new KenKenTyuPLUS260G.ConfirmExit();

            cm.button3.BackColor = System.Drawing.Color.DarkSeaGreen;
            cm.textBox1.BackColor = System.Drawing.Color.PaleGoldenrod;
            cm.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cm.textBox1.Text = "一括クリアし結果は患者用モニターに反映します。よろしいですか？";
            cm.ShowDialog(this);

            switch (cm.DialogResult)
            {
                case DialogResult.OK:

                    //ボタン
                    cm.Dispose();


                    //画像の再配置
                    mot_Comb3 = 0;
                    // mot_Comb3 is set to 0 so that every slot empties; it stays 0 until the
                    // settings are reread.
                    Batch_finished();


                    //項目リセット
                    diff = 0;
                    // With the input box now empty, the call click changes no slots and stops the
                    // lamp and flash. The slot clicks then empty their already-empty slots and
                    // restart the lamp.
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
                    timer4.Start();

                    // Rebuilds the read-out text so the clipboard buttons reflect the cleared
                    // board.
                    yomiageTEXT();   


                    break;


                case DialogResult.Cancel:
                    cm.Dispose();
                    break;
            }
        }


        //×：通常の終了ボタン
        private void button1006_Click(object sender, EventArgs e) {

            // Asks before exiting; only OK saves and closes.
            KenKenTyuPLUS260G.ConfirmExit cm = new KenKenTyuPLUS260G.ConfirmExit();

            cm.button3.BackColor = System.Drawing.Color.CadetBlue;
            cm.textBox1.BackColor = System.Drawing.Color.LightBlue;
            cm.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            cm.textBox1.Text = "終了しますか？";
            cm.ShowDialog(this);

            switch (cm.DialogResult)
            {
                case DialogResult.OK:

                    //ボタン
                    cm.Dispose();

                    //最後に、設定の保存処理
                    main_textRead();
                    dataSet_and_wight();
                    Exit_process();
               
                    break;

                case DialogResult.Cancel:
                    cm.Dispose();
                    break;
            }

        }


        private void Exit_process() {

            //確認用画像：保存場所へ「番号案内.jpg」をコピーする
            if (mot_Comb10 == 1 && iCount != 1)
            {
                // Only when mot_Comb10 is 1 and more than one screen was found:
                // direction_board.jpg beside the executable is copied to up_path as 番号案内.jpg,
                // replacing any existing file.
                string exeDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                
                string sourceFile = Path.Combine(exeDir, @"direction_board.jpg");
                string destFile = Path.Combine(up_path, @"番号案内.jpg");

                try
                {
                    File.Copy(sourceFile, destFile, true);

                }
                catch (Exception ex)
                {
                    // If the copy fails, a message explains the likely causes, and the form still
                    // closes afterwards.
                    Button1001.Focus();
                    KenKenTyuPLUS260G11.CheckMessage f = new KenKenTyuPLUS260G11.CheckMessage();

                    f.textBox1.Text = "スマホで確認用の画像（番号案内.jpg）を保存できません。" + Environment.NewLine + "設定でOneDrive内のフォルダーを指定しているか確認し、direction_board.jpgがKenKenTyuPLUS260K.exeと同じ場所にあるかも確認してください。"
                                       + Environment.NewLine + "また保存先への書き込み権限の可能性もあります。あわせて確認ください。"
                                       ;

                    f.ShowDialog(this);

                }
            }

            //フォーム終了
            Close();

        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
