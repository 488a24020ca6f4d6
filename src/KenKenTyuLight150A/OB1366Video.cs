/*
 * Runs the operator window of a number-calling board. The operator types a number, which becomes
 * the number called now, and the eight waiting slots fill with the numbers that follow it. The
 * slots are mirrored on the operator's slot buttons and on one of two patient display forms,
 * picked by the resolution setting. Settings are read through BoardCommon at load and again after
 * the config dialog, and dataSet_and_wight writes the raw lines back, with the memo windows'
 * state, when the form exits. After a call, timer2 blinks the display and timer4 fires once to
 * capture a screen to an image file, which can also be copied to a shared folder.
 */
using AxWMPLib;
using KenKenTyu100;
using KenKenTyuPLUS260E4;
using KenKenTyuPLUS260G;
using KenKenTyuPLUS260G11;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace KenKenTyuLight150A
{
    public partial class OB1366Video : Form
    {
        /// <summary>
        /// Raw settings lines; dataSet_and_wight writes entries 1 to 37 back to the file, so
        /// entries 0 and 38 never reach it.
        /// </summary>
        private string[] main_line = new string[39];
        /// <summary>
        /// Values read along with main_line and parsed by index: 3 is the form colour, 14 the video
        /// file, 15 the resolution, and 28 to 31 the two memos.
        /// </summary>
        private string[] main_subline = new string[39];
        // Memo 1 uses mdata[1..10], mText[1..3] and fSize1; memo 2 mdata[11..20], mText[4..6] and fSize2.
        private int[] mdata = new int[21];
        private string[] mText = new string[7];
        private float fSize1;
        private float fSize2;
        private FormMemo1 fm1;
        private FormMemo2 fm2;
        // Slot 0 is the number called now, slots 1-8 the numbers shown as waiting.
        private string[] d_Display_c = { "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// slotButtons[i] shows and clears d_Display_c[i], so the button order must follow the slot
        /// order.
        /// </summary>
        private Button[] slotButtons;
        private string bouYoTXT1;
        private string bouYoTXT2;
        private string yomi01;
        private string yomi02;
        /// <summary>
        /// Set to 1 while a call changes the current number. Button1001_Click sets it back to 0 at
        /// its end.
        /// </summary>
        private int diff;
        /// <summary>
        /// Ticks of timer2 left in a blink. Each call starts it at NumBlink * 2.
        /// </summary>
        private int BLKcounter;
        private int NumBlink;
        /// <summary>
        /// 0 picks FormDSP and any other value FormDSP1280. origi_reso keeps the value from load,
        /// so a changed setting only takes effect after a restart.
        /// </summary>
        private int resolution;
        private int origi_reso;
        private FormDSP formDSP;
        private FormDSP1280 formDSP1280;
        /// <summary>
        /// mot_Comb3 is the first slot that Batch_finished clears. befor_mot3 holds the value from
        /// before the last settings read, so a change can be detected.
        /// </summary>
        private int mot_Comb3;
        private int befor_mot3;
        /// <summary>
        /// When 1, captures and the exit image are also saved into up_path. It is forced to 0 when
        /// there is only one screen.
        /// </summary>
        private int mot_Comb10;
        private string Form_Color;
        /// <summary>
        /// resultExit is built from the settings that need a restart, and reStart_value is taken at
        /// load. If the two differ after the config dialog, the user is offered an exit.
        /// </summary>
        private string resultExit;
        private string reStart_value;
        private int iCount;
        /// <summary>
        /// Interval of timer4 in milliseconds, which is the delay between a call and its screen
        /// capture.
        /// </summary>
        private int ss_timing;
        private int SShow;
        private string up_path;

        public OB1366Video()
        {
            InitializeComponent();
            // Built after InitializeComponent because the button fields only exist once that
            // method has run.
            slotButtons = new Button[] { button1002, button1007, button1008, button1009, button1010, button1011, button1012, button1013, button1014 };
        }

        /// <summary>
        /// Reads the settings, builds both displays (the one Resolution names shown on the last
        /// screen), starts the video and brings back the memos that were open.
        /// </summary>
        private void OB1366Video_Load(object sender, EventArgs e)
        {
            // Screens are counted once here. The capture and exit code use this count and do not
            // read the live value.
            iCount = Screen.AllScreens.Length;
            main_textRead();
            main_readdataSet();
            // Taken right after the first settings read, so that later reloads can be compared
            // with the state the form started in.
            origi_reso = resolution;
            reStart_value = BoardCommon.RestartSignature(main_subline);
            // With one screen there is no separate patient display to capture for the shared
            // folder, so that copy is turned off.
            if (iCount == 1)
            {
                mot_Comb10 = 0;
            }
            formDSP = new FormDSP();
            formDSP1280 = new FormDSP1280();
            // Both display forms are built, so every other method can refer to either one, but
            // only the form that resolution picks is shown. The colour, text and number updates
            // below go to both forms.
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
            // The video file is basePath/mp4Video/<main_subline[14]>. It is set on the operator's
            // player and on the players of both display forms.
            string video = Path.Combine(BoardCommon.basePath, "mp4Video", main_subline[14]);
            axWindowsMediaPlayer1.URL = video;
            formDSP.axWindowsMediaPlayer2.URL = video;
            formDSP1280.axWindowsMediaPlayer3.URL = video;
            subDSP_moji();
            operat_moji();
            Mask_the_picture();
            // The screenshot button works only when SShow is not 0. The capture delay and its
            // label come from ss_timing.
            button1022.Enabled = SShow != 0;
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
        }

        private void main_textRead()
        {
            BoardCommon.ReadSettings(main_line, main_subline);
        }

        private void main_readdataSet()
        {
            // Saved before mot_Comb3 is overwritten, so button1005_Click can compare the old and
            // new values.
            befor_mot3 = mot_Comb3;
            Form_Color = main_subline[3];
            textBox15.Text = main_line[4].Substring(30);
            bouYoTXT1 = main_subline[5];
            bouYoTXT2 = main_subline[6];
            // int.Parse throws if a numeric setting is not a whole number.
            NumBlink = int.Parse(main_subline[7]);
            ss_timing = int.Parse(main_subline[8]);
            mot_Comb10 = int.Parse(main_subline[9]);
            up_path = main_subline[10];
            SShow = int.Parse(main_subline[11]);
            mot_Comb3 = int.Parse(main_subline[13]);
            resolution = int.Parse(main_subline[15]);
            // Memo 1 settings fill mdata from index 1 and mText from index 1. Memo 2 settings fill
            // them from index 11 and 4. Each call returns that memo's font size.
            fSize1 = BoardCommon.ReadMemo(main_subline[28], main_subline[29], mdata, 1, mText, 1);
            fSize2 = BoardCommon.ReadMemo(main_subline[30], main_subline[31], mdata, 11, mText, 4);
        }

        private void decision_btn_Flag()
        {
            textBox1011.Focus();
            textBox1011.SelectAll();
        }

        private void enter_blink_off()
        {
            // Stops any blink still running and puts both displays back to the normal colours
            // before a new call starts.
            timer2.Enabled = false;
            formDSP.NumberColors(Color.Yellow, Color.White);
            formDSP1280.NumberColors(Color.Yellow, Color.White);
        }

        private void koushinTIME()
        {
            textBox66.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// A typed number that differs from the one called now sets diff.
        /// </summary>
        private void d_set_max()
        {
            // With an empty box, or the same number as now, diff stays unchanged. The call then
            // makes no sound, no blink and no capture.
            if (textBox1011.Text != "" && textBox1011.Text != d_Display_c[0])
            {
                diff = 1;
            }
        }

        private void d_set_wait()
        {
            // Must run after d_set_max, which compares against the old slot 0 before it is
            // overwritten here.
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
            // Example: typing 15 fills slots 1 to 8 with 16 to 23. Input that is not a whole
            // number goes into slot 0 but leaves the waiting slots as they were.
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
            // Walks all nine slots. slotButtons and d_Display_c have the same length.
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
            // Example: with mot_Comb3 = 3, slots 3 to 8 are cleared and slots 0 to 2 are kept. A
            // value of 0 clears every slot, and 9 or more clears none.
            for (int i = mot_Comb3; i < d_Display_c.Length; i++)
            {
                d_Display_c[i] = "";
            }
            textBox1011.Text = "";
            operat_moji();
        }

        private void Mask_the_picture()
        {
            // The mask is on when the first character of main_subline[12] is "1". Setting Checked
            // raises checkBox1_CheckedChanged, which moves pictureBox5.
            checkBox1.Checked = main_subline[12].Substring(0, 1) == "1";
        }

        /// <summary>
        /// A slot button clears its slot: that patient is done.
        /// </summary>
        private void slotButton_Click(object sender, EventArgs e)
        {
            // The sender's position in slotButtons is the slot index, so button1002 clears slot 0.
            d_Display_c[Array.IndexOf(slotButtons, sender)] = "";
            operat_moji();
        }

        // Blink: odd counts show the flash colour, even ones the normal colours, as addOB1366Video's timer2_Tick does.
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Example: with NumBlink = 3 the counter starts at 6. Counts 5, 3 and 1 flash and the
            // others show normal colours. On the seventh tick the counter reaches 0 and the timer
            // stops, leaving the normal colours on screen.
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

        private void timer4_Tick(object sender, EventArgs e)
        {
            // Stopped first, so each Start gives exactly one capture after ss_timing milliseconds.
            timer4.Stop();
            CaptureSelect();
        }

        /// <summary>
        /// Captures the patient display: the second screen when there are two or more.
        /// </summary>
        private void CaptureSelect()
        {
            // Setting this marker text hides textBox66 through textBox66_TextChanged. koushinTIME
            // shows the box again when the next call writes the time.
            textBox66.Text = "更新時間";
            if (iCount >= 2)
            {
                Secondary_Num_Capture();
            }
            else
            {
                Primary_Num_Capture();
            }
        }

        private void Secondary_Num_Capture()
        {
            // Screen 1 is the patient display. The bitmap has the full size of that screen and is
            // filled from the screen's top-left corner.
            Screen s = Screen.AllScreens[1];
            int x = s.Bounds.X;
            int y = s.Bounds.Y;
            int width = s.Bounds.Width;
            int height = s.Bounds.Height;

            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.CopyFromScreen(new Point(x, y), new Point(0, 0), bmp.Size);
                    string startupPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    string captureFile = Path.Combine(startupPath, "imgPS.jpg");
                    string phoneFile = Path.Combine(up_path, "番号案内.jpg");
                    // The image is saved first and then loaded into pictureBox3 from that file, so
                    // the preview shows the image just written.
                    bmp.Save(captureFile, ImageFormat.Jpeg);
                    pictureBox3.ImageLocation = captureFile;
                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            // A failed save to the shared folder opens a message dialog and does
                            // not stop the capture. The local copy is already written by then.
                            bmp.Save(phoneFile, ImageFormat.Jpeg);
                        }
                        catch (Exception)
                        {
                             Button1001.Focus();
                             CheckMessage b99 = new CheckMessage();
                             b99.textBox1.Text = "スマホで確認用にキャプチャーした画像を保存できません。" + Environment.NewLine + "設定でOneDrive内のフォルダーを指定してください。" + Environment.NewLine + "または、スマホで確認の設定を「使用しない」にしてください。" + Environment.NewLine + "保存先への書き込み権限の可能性もあります。あわせて確認ください。";
                             b99.ShowDialog(this);
                        }


                    }


                }
            }
        }
        private void Primary_Num_Capture()
        {
            // With a single screen, the operator's own screen is captured, in the same way as
            // Secondary_Num_Capture.
            Screen s = Screen.AllScreens[0];
            int x = s.Bounds.X;
            int y = s.Bounds.Y;
            int width = s.Bounds.Width;
            int height = s.Bounds.Height;

            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.CopyFromScreen(new Point(x, y), new Point(0, 0), bmp.Size);
                    string startupPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    string captureFile = Path.Combine(startupPath, "imgPS.jpg");
                    string phoneFile = Path.Combine(up_path, "番号案内.jpg");
                    bmp.Save(captureFile, ImageFormat.Jpeg);
                    pictureBox3.ImageLocation = captureFile;
                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            bmp.Save(phoneFile, ImageFormat.Jpeg);
                        }
                        catch (Exception)
                        {

                            Button1001.Focus();
                            CheckMessage b99 = new CheckMessage();
                            b99.textBox1.Text = "スマホで確認用にキャプチャーした画像を保存できません。" + Environment.NewLine + "設定でOneDrive内のフォルダーを指定してください。" + Environment.NewLine + "または、スマホで確認の設定を「使用しない」にしてください。" + Environment.NewLine + "保存先への書き込み権限の可能性もあります。あわせて確認ください。";
                            b99.ShowDialog(this);
                        }

                    }


                }
            }
        }

        private void textBox66_TextChanged(object sender, EventArgs e)
        {
            if (textBox66.Text == "更新時間")
            {
                // The update-time box is shown only while it holds a time, not the marker text.
                textBox66.Visible = false;
            }
            else
            {
                textBox66.Visible = true;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                // Brings pictureBox5 in front of its sibling controls when checked and sends it
                // behind them when unchecked.
                pictureBox5.BringToFront();
            }
            else
            {
                pictureBox5.SendToBack();
            }

        }

        private void textBox1011_TextChanged(object sender, EventArgs e)
        {

        }

        private void button1030_Click(object sender, EventArgs e)
        {
            // The operator's player is always paused, but only the display player that resolution
            // picks. button1039 is then brought to the front, and the play handler brings
            // button1030 back.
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
            // Mutes the operator's player and the shown display's player. A light green button1032
            // marks that mute is on, and button1033_Click turns it back to WhiteSmoke.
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

        private void button1015_Click(object sender, EventArgs e)
        {
            // Only one memo 1 window exists at a time. Clicking again while it is open does
            // nothing.
            if (fm1 == null || fm1.IsDisposed)
            {
                fm1 = new FormMemo1();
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
                // The saved text is kept only if the memo was open when the settings were saved. A
                // memo saved as closed opens empty.
                if (mText[1] == "closed")
                {
                    fm1.textBox1.Text = "";
                }
                // After the window opens, the stored state is reset to closed with the default
                // position, size, colours and font. Example: after the user closes the window, the
                // next click opens it empty at (400, 0) with size 300 x 105.
                mText[1] = "closed";
                mdata[1] = 400;
                mdata[2] = 000;
                mdata[3] = 300;
                mdata[4] = 105;
                mdata[5] = 255;
                mdata[6] = 255;
                mdata[7] = 128;
                mdata[8] = 000;
                mdata[9] = 000;
                mdata[10] = 000;
                fSize1 = 18;
                mText[2] = "Yu Gothic UI";
            }
        }


        private void MEMO1_Load()
        {
            // Runs the same steps as button1015_Click. The load code calls it when mText[1] is
            // "opened".
            if (fm1 == null || fm1.IsDisposed)
            {
                fm1 = new FormMemo1();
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
                if (mText[1] == "closed")
                {
                    fm1.textBox1.Text = "";
                }
                mText[1] = "closed";
                mdata[1] = 400;
                mdata[2] = 000;
                mdata[3] = 300;
                mdata[4] = 105;
                mdata[5] = 255;
                mdata[6] = 255;
                mdata[7] = 128;
                mdata[8] = 000;
                mdata[9] = 000;
                mdata[10] = 000;
                fSize1 = 18;
                mText[2] = "Yu Gothic UI";
            }
        }

        private void button1016_Click(object sender, EventArgs e)
        {
            // Works like the memo 1 button, but reads mdata from index 11 and mText from index 4.
            // Its default position is (750, 0).
            if (fm2 == null || fm2.IsDisposed)
            {
                fm2 = new FormMemo2();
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
                if (mText[4] == "closed")
                {
                    fm2.textBox1.Text = "";
                }
                mText[4] = "closed";
                mdata[11] = 750;
                mdata[12] = 000;
                mdata[13] = 300;
                mdata[14] = 105;
                mdata[15] = 255;
                mdata[16] = 192;
                mdata[17] = 255;
                mdata[18] = 000;
                mdata[19] = 000;
                mdata[20] = 000;
                fSize2 = 18;
                mText[5] = "Yu Gothic UI";
            }
        }

        private void MEMO2_Load()
        {
            // Runs the same steps as button1016_Click. The load code calls it when mText[4] is
            // "opened".
            if (fm2 == null || fm2.IsDisposed)
            {
                fm2 = new FormMemo2();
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
                if (mText[4] == "closed")
                {
                    fm2.textBox1.Text = "";
                }
                mText[4] = "closed";
                mdata[11] = 750;
                mdata[12] = 000;
                mdata[13] = 300;
                mdata[14] = 105;
                mdata[15] = 255;
                mdata[16] = 192;
                mdata[17] = 255;
                mdata[18] = 000;
                mdata[19] = 000;
                mdata[20] = 000;
                fSize2 = 18;
                mText[5] = "Yu Gothic UI";
            }
        }



        private void dataSet_and_wight()
        {
            // 画面サイズを取得する
            Screen s = Screen.FromControl(this);
            // fx and fy are the largest saved left and top: the screen's right and bottom edges
            // less 100 and 30. A memo dragged mostly off screen still comes back with a strip in
            // reach.
            int fx = (s.Bounds.Right) - 100;
            int fy = (s.Bounds.Bottom) - 30;
            // Uses the screen that shows this form, not the screen the memo is on.
            int x = s.Bounds.Right;
            int y = s.Bounds.Bottom;



            if (fm1 != null && !fm1.IsDisposed)
            {
                string strM1x = fm1.Location.X.ToString();
                string strM1y = fm1.Location.Y.ToString();
                string strM1W = fm1.Width.ToString();
                string strM1H = fm1.Height.ToString();

                // Example: on a screen from 0 to 1366 wide, fx is 1266. A memo at x = 1340 is
                // saved at 1266, and its width of 300 is cut to 1366 - 1266 = 100.
                if (int.Parse(strM1x) < s.Bounds.X)
                {
                    strM1x = s.Bounds.X.ToString().PadRight(5, ' ');
                }
                if (int.Parse(strM1x) > fx)
                {
                    strM1x = fx.ToString().PadRight(5, ' ');
                }
                if (int.Parse(strM1y) < s.Bounds.Y)
                {
                    strM1y = s.Bounds.Y.ToString().PadRight(5, ' ');
                }
                if (int.Parse(strM1y) > fy)
                {
                    strM1y = fy.ToString().PadRight(5, ' ');
                }
                // int.Parse accepts the padded strings because the default integer style allows
                // trailing spaces.
                int mem1rest1 = x - int.Parse(strM1x);
                int mem1rest2 = y - int.Parse(strM1y);
                if (mem1rest1 < int.Parse(strM1W)) strM1W = mem1rest1.ToString().PadRight(5, ' ');
                if (mem1rest2 < int.Parse(strM1H)) strM1H = mem1rest2.ToString().PadRight(5, ' ');

                Color mcolor1 = fm1.textBox1.BackColor;
                byte r = mcolor1.R;
                byte g = mcolor1.G;
                byte b = mcolor1.B;
                string MEM1TBr = r.ToString();
                string MEM1TBg = g.ToString();
                string MEM1TBb = b.ToString();

                Color mcolor2 = fm1.textBox1.ForeColor;
                byte r2 = mcolor2.R;
                byte g2 = mcolor2.G;
                byte b2 = mcolor2.B;
                string MEM1TFr = r2.ToString();
                string MEM1TFg = g2.ToString();
                string MEM1TFb = b2.ToString();

                float MEM1SIZE = fm1.textBox1.Font.Size;
                // Two decimals, for example "18.00", padded to six characters.
                string strM1SIZE = MEM1SIZE.ToString("F2");

                string strM1name = fm1.textBox1.Font.Name;

                string strM1text = fm1.textBox1.Text;
                // Line breaks become "$|", so text with several lines fits on the single line
                // main_line[29].
                strM1text = strM1text.Replace("\r\n", "$|");
                //main_text複数行を１行に置換


                main_line[28] = "Memo1_Conf:opened" + "*PosX:" + strM1x.PadRight(5, ' ') + "*PosY:" + strM1y.PadRight(5, ' ') + "*Widt:" + strM1W.PadRight(5, ' ') + "*Heig:" + strM1H.PadRight(5, ' ') +
                    "*tBcR:" + MEM1TBr.PadRight(3, ' ') + "*tBcG:" + MEM1TBg.PadRight(3, ' ') + "*tBcB:" + MEM1TBb.PadRight(3, ' ') +
                        "*tFcR:" + MEM1TFr.PadRight(3, ' ') + "*tFcG:" + MEM1TFg.PadRight(3, ' ') + "*tFcB:" + MEM1TFb.PadRight(3, ' ') +
                         "*Size:" + strM1SIZE.PadRight(6, ' ') + "*Name:" + strM1name;
                main_line[29] = "Memo1_Text:" + strM1text;
                // The window is closed and disposed here, because its state is now in main_line.
                fm1.Close();
                fm1.Dispose();
            }
            else
            {
                // When memo 1 is not open, the default closed record is written. These are the
                // same values the memo buttons reset to.
                main_line[28] = "Memo1_Conf:closed" + "*PosX:400  *PosY:0    *Widt:300  *Heig:105  " +
                                    "*tBcR:255*tBcG:255*tBcB:128*tFcR:0  *tFcG:0  *tFcB:0  " +
                                    "*Size:18.00 *Name:Yu Gothic UI";
                main_line[29] = "Memo1_Text:";
            }


            if (fm2 != null && !fm2.IsDisposed)
            {
                string strM2x = fm2.Location.X.ToString();
                string strM2y = fm2.Location.Y.ToString();
                string strM2W = fm2.Width.ToString();
                string strM2H = fm2.Height.ToString();

                if (int.Parse(strM2x) < s.Bounds.X)
                {
                    strM2x = s.Bounds.X.ToString().PadRight(5, ' ');
                }
                if (int.Parse(strM2x) > fx)
                {
                    strM2x = fx.ToString().PadRight(5, ' ');
                }
                if (int.Parse(strM2y) < s.Bounds.Y)
                {
                    strM2y = s.Bounds.Y.ToString().PadRight(5, ' ');
                }
                if (int.Parse(strM2y) > fy)
                {
                    strM2y = fy.ToString().PadRight(5, ' ');
                }
                int mem2rest1 = x - int.Parse(strM2x);
                int mem2rest2 = y - int.Parse(strM2y);
                if (mem2rest1 < int.Parse(strM2W)) strM2W = mem2rest1.ToString().PadRight(5, ' ');
                if (mem2rest2 < int.Parse(strM2H)) strM2H = mem2rest2.ToString().PadRight(5, ' ');

                Color cmcolor1 = fm2.textBox1.BackColor;
                byte r = cmcolor1.R;
                byte g = cmcolor1.G;
                byte b = cmcolor1.B;
                string MEM2TBr = r.ToString();
                string MEM2TBg = g.ToString();
                string MEM2TBb = b.ToString();

                Color cmcolor2 = fm2.textBox1.ForeColor;
                byte r2 = cmcolor2.R;
                byte g2 = cmcolor2.G;
                byte b2 = cmcolor2.B;
                string MEM2TFr = r2.ToString();
                string MEM2TFg = g2.ToString();
                string MEM2TFb = b2.ToString();

                float MEM2SIZE = fm2.textBox1.Font.Size;
                string strM2SIZE = MEM2SIZE.ToString("F2");

                string strM2name = fm2.textBox1.Font.Name;

                string strM2text = fm2.textBox1.Text;
                strM2text = strM2text.Replace("\r\n", "$|");
                //main_text複数行を１行に置換


                main_line[30] = "Memo2_Conf:opened" + "*PosX:" + strM2x.PadRight(5, ' ') + "*PosY:" + strM2y.PadRight(5, ' ') + "*Widt:" + strM2W.PadRight(5, ' ') + "*Heig:" + strM2H.PadRight(5, ' ') +
                    "*tBcR:" + MEM2TBr.PadRight(3, ' ') + "*tBcG:" + MEM2TBg.PadRight(3, ' ') + "*tBcB:" + MEM2TBb.PadRight(3, ' ') +
                        "*tFcR:" + MEM2TFr.PadRight(3, ' ') + "*tFcG:" + MEM2TFg.PadRight(3, ' ') + "*tFcB:" + MEM2TFb.PadRight(3, ' ') +
                         "*Size:" + strM2SIZE.PadRight(6, ' ') + "*Name:" + strM2name;
                main_line[31] = "Memo2_Text:" + strM2text;
                fm2.Close();
                fm2.Dispose();
            }
            else
            {
                main_line[30] = "Memo2_Conf:closed" + "*PosX:750  *PosY:0    *Widt:300  *Heig:105  " +
                                    "*tBcR:255*tBcG:192*tBcB:255*tFcR:0  *tFcG:0  *tFcB:0  " +
                                    "*Size:18.00 *Name:Yu Gothic UI";
                main_line[31] = "Memo2_Text:";

            }

            string MAX_t1 = main_line[4].Substring(0, 30);
            string MAX_t2 = textBox15.Text;
            main_line[4] = MAX_t1 + MAX_t2;

            string appStartupPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            string filename = Path.Combine(appStartupPath, "configPLUS260K.ini");
            // Entries 1 to 37 are written in order as UTF-8 to configPLUS260K.ini in the
            // application folder, replacing the whole file.
            string[] lines_ = { main_line[1], main_line[2], main_line[3], main_line[4], main_line[5], main_line[6], main_line[7], main_line[8],
                                main_line[9], main_line[10], main_line[11], main_line[12], main_line[13], main_line[14], main_line[15],
                                main_line[16], main_line[17], main_line[18], main_line[19], main_line[20], main_line[21], main_line[22],
                                main_line[23], main_line[24], main_line[25], main_line[26], main_line[27],
                                main_line[28], main_line[29], main_line[30], main_line[31],
                                main_line[32], main_line[33], main_line[34], main_line[35], main_line[36], main_line[37] };
            System.IO.File.WriteAllLines(filename, lines_, System.Text.Encoding.UTF8);
        }

        private void yomiageTEXT()
        {
            // Example: if bouYoTXT1 is "Now &A" and slot 0 holds "15", the first part becomes "Now
            // 15番".
            string st_m3 = d_Display_c[0] + "番";
            string bouYoTXT1_ = bouYoTXT1.Replace("&A", st_m3);
            // With no current number, both parts become a single space.
            if (d_Display_c[0] == "") bouYoTXT1_ = " ";

            st_m3 = "";
            // Each waiting number that is not empty is added followed by "番、". If slot 0 holds 15
            // and slots 1 and 2 hold 16 and 17, &A in bouYoTXT2 becomes "16番、17番、".
            for (int i = 1; i <= 8; i++)
            {
                if (d_Display_c[i] != "")
                {
                    st_m3 = st_m3 + d_Display_c[i] + "番、";
                }
            }
            string bouYoTXT2_;
            if (st_m3 == "" || d_Display_c[0] == "")
            {
                bouYoTXT2_ = " ";
            }
            else
            {
                bouYoTXT2_ = bouYoTXT2.Replace("&A", st_m3);
            }
            yomi01 = (bouYoTXT1_) + (bouYoTXT2_);
            // Keeps the text from being empty, because Clipboard.SetText throws on an empty
            // string.
            if (yomi01 == "") yomi01 = " ";
            // yomi02 differs only by one trailing space. The two copy buttons take turns, so two
            // copies in a row never put the same text on the clipboard.
            yomi02 = yomi01 + " ";

        }

        private void button1017_Click(object sender, EventArgs e)
        {
            yomiageTEXT();

            Clipboard.SetText(yomi01);
            button1018.BringToFront();
        }

        private void button1018_Click(object sender, EventArgs e)
        {
            yomiageTEXT();
            Clipboard.SetText(yomi02);
            button1017.BringToFront();

        }

        private void Button1001_Click(object sender, EventArgs e)
        {

            // The input box keeps focus with its text selected, so the next number typed replaces
            // it.
            decision_btn_Flag();
            /////決定はしたものの、待ち時間内はブリンク処理しない。常に点灯。
            enter_blink_off();
            koushinTIME();
            //必要な変数調整
            d_set_max();
            d_set_wait();
            wait_No9();
            if (diff == 1)
            {
                timer4.Start();
                PlaySound();

                timer2.Enabled = true;
                // Example: NumBlink = 3 sets the counter to 6, which gives three red flashes.
                BLKcounter = NumBlink * 2;

            }
            operat_moji();
            // Cleared so the next call starts with no change recorded.
            diff = 0;
        }


        private void button1003_Click(object sender, EventArgs e)
        {
            WaitingTimeBoard f4 = new WaitingTimeBoard();
            // The dialog edits the waiting-time text. The result goes to button1003 and to the
            // textBox9 of the display that resolution picks.
            f4.strParam = button1003.Text;
            f4.ShowDialog(this);
            button1003.Text = f4.strParam;
            if (resolution == 0)
            {
                formDSP.textBox9.Text = f4.strParam;
            }
            else
            {
                formDSP1280.textBox9.Text = f4.strParam;
            }

            f4.Dispose();
            // If the default text comes back, button1003 is sent behind the other controls.
            // Otherwise button1023 is.
            if (button1003.Text == "待ち時間")
            {
                button1003.SendToBack();
            }
            else
            {
                button1023.SendToBack();
            }
            //ちらつかない純正フォーカスが合うように（時間が短すぎるとちらつく）
            timer4.Start();
        }

        private void button1023_Click(object sender, EventArgs e)
        {
            WaitingTimeBoard f4 = new WaitingTimeBoard();
            // Works the same as button1003_Click and also starts from button1003's text.
            f4.strParam = button1003.Text;
            f4.ShowDialog(this);
            button1003.Text = f4.strParam;
            button1023.SendToBack();
            if (resolution == 0)
            {
                formDSP.textBox9.Text = f4.strParam;
            }
            else
            {
                formDSP1280.textBox9.Text = f4.strParam;
            }
            f4.Dispose();

            if (button1003.Text == "待ち時間")
            {
                button1003.SendToBack();
            }
            else
            {
                button1023.SendToBack();
            }
            //ちらつかない純正フォーカスが合うように（時間が短すぎるとちらつく）
            timer4.Start();
        }

        private void button1022_Click(object sender, EventArgs e)
        {
            string startupPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            string folder = Path.Combine(startupPath, "scrTyu");
            string exeFile = Path.Combine(folder, "scrTyu015.exe");
            try
            {
                // 外部プログラムを実行
                ProcessStartInfo pInfo = new ProcessStartInfo();
                pInfo.FileName = exeFile;
                // Starts scrTyu015.exe from the scrTyu folder. Any exception is caught and nothing
                // is shown.
                Process.Start(pInfo);

            }
            catch (Exception)
            {
            }


        }

        private void button1004_Click(object sender, EventArgs e)
        {
            PlaySound();

        }

        private void button1005_Click(object sender, EventArgs e)
        {
            ConfigBoard f2 = new ConfigBoard();
            f2.ShowDialog(this);
            f2.Dispose();

            // Reads the file the config dialog saved and parses it again.
            main_textRead();
            main_readdataSet();

            // Clears the slots from the new mot_Comb3 on only if that value changed.
            if (mot_Comb3 != befor_mot3)
            {
                Batch_finished();
            }
            //「反映が書き換わっていない」対策  

            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;

            //要リスタートの項目調整
            resultExit = main_subline[1].Substring(0, 2) + "+" + main_subline[15].Substring(0, 1) + "+" + main_subline[16].Substring(0, 1) + "+" +
                             main_subline[17].Substring(0, 3) + "+" + main_subline[18].Substring(0, 3) + "+" + main_subline[19].Substring(0, 1)
                             + "+" + main_subline[21].Substring(0, 1) + "+" + main_subline[27].Substring(0, 1) + "+" + main_subline[34].Substring(0, 1);

            //解像度対策（要起動）
            resolution = origi_reso;

            //みかん画像対応
            if (iCount == 1)
            {
                mot_Comb10 = 0;
            }

            //メニュー進行状況の時間調整
            timer4.Interval = ss_timing;
            textBox61.Text = "設定：" + ss_timing.ToString();

            //部署変更対応
            subDSP_moji();

            //メニュー表示反映
            operat_moji();

            //情報更新時間をもとに戻す（ノーマル時は消えているはず）
            timer4.Start();

            ///呼び出し抑揚の反映
            yomiageTEXT();

            ///Mask設定の反映
            Mask_the_picture();

            ///スクリーンショットボタンの反映
            if (SShow == 0)
            {
                button1022.Enabled = false;
            }
            else
            {
                button1022.Enabled = true;
            }
            // The exit offer appears only when a setting that needs a restart has changed since
            // load.
            if (resultExit != reStart_value)
            {
                ConfirmExit f3 = new ConfirmExit();
                f3.button3.BackColor = Color.LightCoral;
                f3.textBox1.BackColor = Color.MistyRose;
                f3.textBox1.TextAlign = HorizontalAlignment.Left;
                f3.textBox1.Text = "今すぐソフトを終了しますか？" + "　" + "（反映にソフトの終了が必要な項目が含まれています）" + "　　";
                f3.ShowDialog(this);
                switch (f3.DialogResult)
                {
                    case DialogResult.OK:
                        f3.Dispose();
                         main_textRead();
                        dataSet_and_wight();
                         Exit_process();
                        break;
                    case DialogResult.Cancel:
                        f3.Dispose();
                        break;
                }
                Button1001.Focus();
            }
        }

        private void button1019_Click(object sender, EventArgs e)
        {
            ConfirmExit f1 = new ConfirmExit();
            f1.button3.BackColor = Color.DarkSeaGreen;
            f1.textBox1.BackColor = Color.PaleGoldenrod;
            f1.textBox1.TextAlign = HorizontalAlignment.Left;
            f1.textBox1.Text = "一括クリアし結果は患者用モニターに反映します。よろしいですか？";
            f1.ShowDialog(this);
            switch (f1.DialogResult)
            {
                case DialogResult.OK:
                    f1.Dispose();

                    // Sets mot_Comb3 to 0 in memory only, so Batch_finished clears every slot and
                    // the input box. The next settings read restores mot_Comb3 from the file, and
                    // that counts as a change if the file value is not 0.
                    mot_Comb3 = 0;
                    Batch_finished();　//部分クリアする内部処理
                    diff = 0;
                    // The input box is empty, so this call leaves diff at 0: no sound and no
                    // blink, but the time is written and the slots are shown again.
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

                    //メニュー表示反映
                    operat_moji();
                    //情報更新時間をもとに戻す（ノーマル時は消えているはず）
                    timer4.Start();
                    yomiageTEXT();
                    break;
                case DialogResult.Cancel:
                    f1.Dispose();
                    break;
            }

        }

        private void button1006_Click(object sender, EventArgs e)
        {
            ConfirmExit f1 = new ConfirmExit();
            f1.button3.BackColor = Color.CadetBlue;
            f1.textBox1.BackColor = Color.LightBlue;
            f1.textBox1.TextAlign = HorizontalAlignment.Center;
            f1.textBox1.Text = "終了しますか？";
            f1.ShowDialog(this);
            switch (f1.DialogResult)
            {
                case DialogResult.OK:
                    f1.Dispose();
                    // Reads the settings again before saving, for the same reason as the restart
                    // exit path.
                    main_textRead();
                    dataSet_and_wight();
                    Exit_process();
                    break;
                case DialogResult.Cancel:
                    f1.Dispose();
                    break;
            }
        }

        private void Exit_process()
        {
            // When the shared-folder copy is on, direction_board.jpg from the application folder
            // overwrites the captured image there. A failure opens a message dialog and the form
            // still closes.
            if (mot_Comb10 == 1 && iCount != 1)
            {
                string startupPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                string sourceFile = Path.Combine(startupPath, "direction_board.jpg");
                string destFile = Path.Combine(up_path, "番号案内.jpg");
                try
                {
                    File.Copy(sourceFile, destFile, true);
                }
                catch (Exception)
                {

                    Button1001.Focus();
                    CheckMessage b99 = new CheckMessage();
                    b99.textBox1.Text = "スマホで確認用の画像（番号案内.jpg）を保存できません。" + Environment.NewLine + "設定でOneDrive内のフォルダーを指定しているか確認し、direction_board.jpgがKenKenTyuPLUS260K.exeと同じ場所にあるかも確認してください。" + Environment.NewLine+"また保存先への書き込み権限の可能性もあります。あわせて確認ください。";
                    b99.ShowDialog(this);

                }
            }

            Close();
        }
        /// <summary>
        /// リソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
