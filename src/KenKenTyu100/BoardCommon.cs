using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace KenKenTyu100
{
    /// <summary>
    /// What the four boards do the same way. Each board keeps its own members, which call these.
    /// </summary>
    public static class BoardCommon
    {
        public static readonly string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        /// <summary>
        /// Reads configPLUS260K.ini into main_line and main_subline from index 1, as Loading does:
        /// the subline is the line less its 11-character label.
        /// </summary>
        public static void ReadSettings(string[] main_line, string[] main_subline)
        {
            int num = 1;
            using (StreamReader reader = new StreamReader(Path.Combine(basePath, "configPLUS260K.ini")))
            {
                while (num < main_line.Length && (main_line[num] = reader.ReadLine()) != null)
                {
                    main_subline[num] = main_line[num].Substring(Math.Min(11, main_line[num].Length));
                    num++;
                }
            }
        }

        /// <summary>
        /// The settings that take effect only after a restart, in the form button1005 builds
        /// resultExit.
        /// </summary>
        public static string RestartSignature(string[] main_subline)
        {
            return main_subline[1].Substring(0, 2) + "+" + main_subline[15].Substring(0, 1) + "+" + main_subline[16].Substring(0, 1) + "+" +
                   main_subline[17].Substring(0, 3) + "+" + main_subline[18].Substring(0, 3) + "+" + main_subline[19].Substring(0, 1) + "+" +
                   main_subline[21].Substring(0, 1) + "+" + main_subline[27].Substring(0, 1) + "+" + main_subline[34].Substring(0, 1);
        }

        /// <summary>
        /// Parses a memo's Conf and Text lines as dataSet_and_wight writes them: "opened" or
        /// "closed", then *Name:value fields. Position, size and colours go to mdata[d..d+9], the
        /// state, font name and text (with "$|" back to line breaks) to mText[t..t+2]; returns the
        /// font size.
        /// </summary>
        public static float ReadMemo(string conf, string text, int[] mdata, int d, string[] mText, int t)
        {
            string[] fields = conf.Split('*');
            mText[t] = fields[0];
            for (int i = 0; i < 10; i++)
            {
                mdata[d + i] = int.Parse(fields[i + 1].Substring(5));
            }
            mText[t + 1] = fields[12].Substring(5);
            mText[t + 2] = text.Replace("$|", "\r\n");
            return float.Parse(fields[11].Substring(5));
        }

        /// <summary>
        /// Opens a memo window as the video boards' MEMO1_Load does, then resets the stored values
        /// to the board's closed defaults (closed: x, y, width, height, back and fore colour);
        /// returns the font size to keep.
        /// </summary>
        public static float OpenMemo(Form fm, TextBox box, int[] mdata, int d, string[] mText, int t, float size, int[] closed)
        {
            fm.Left = mdata[d];
            fm.Top = mdata[d + 1];
            fm.StartPosition = FormStartPosition.Manual;
            fm.Width = mdata[d + 2];
            fm.Height = mdata[d + 3];
            box.BackColor = Color.FromArgb(mdata[d + 4], mdata[d + 5], mdata[d + 6]);
            box.ForeColor = Color.FromArgb(mdata[d + 7], mdata[d + 8], mdata[d + 9]);
            box.Font = new Font(mText[t + 1], size);
            box.Text = mText[t + 2];
            fm.Show();
            if (mText[t] == "closed")
            {
                box.Text = "";
            }
            mText[t] = "closed";
            Array.Copy(closed, 0, mdata, d, 10);
            mText[t + 1] = "Yu Gothic UI";
            return 18;
        }

        /// <summary>
        /// Captures screen number `screen` to imgPS.jpg beside the program, shows it in the
        /// preview and, when mot_Comb10 is 1, saves it as up_path\番号案内.jpg for phones, as
        /// OB1366Video's Secondary_Num_Capture does.
        /// </summary>
        public static void Capture(Form board, int screen, string up_path, int mot_Comb10, PictureBox pictureBox3, Button Button1001)
        {
            Rectangle bounds = Screen.AllScreens[screen].Bounds;
            using (Bitmap bmp = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.CopyFromScreen(bounds.Location, new Point(0, 0), bmp.Size);
                }
                string captureFile = Path.Combine(basePath, "imgPS.jpg");
                bmp.Save(captureFile, ImageFormat.Jpeg);
                pictureBox3.ImageLocation = captureFile;
                if (mot_Comb10 == 1)
                {
                    try
                    {
                        bmp.Save(Path.Combine(up_path, "番号案内.jpg"), ImageFormat.Jpeg);
                    }
                    catch (Exception)
                    {
                        Button1001.Focus();
                        KenKenTyuPLUS260G11.CheckMessage b99 = new KenKenTyuPLUS260G11.CheckMessage();
                        b99.textBox1.Text = "スマホで確認用にキャプチャーした画像を保存できません。" + Environment.NewLine + "設定でOneDrive内のフォルダーを指定してください。" + Environment.NewLine + "または、スマホで確認の設定を「使用しない」にしてください。" + Environment.NewLine + "保存先への書き込み権限の可能性もあります。あわせて確認ください。";
                        b99.ShowDialog(board);
                    }
                }
            }
        }

        /// <summary>
        /// Plays the chime, sample.wav beside the program.
        /// </summary>
        public static void PlaySound()
        {
            new SoundPlayer(Path.Combine(basePath, "sample.wav")).Play();
        }
    }
}
