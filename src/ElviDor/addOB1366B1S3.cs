/*
 * Runs a number-calling board. The operator types a number: it becomes the called number, the
 * earlier ones move down into three waiting slots, and the slot buttons and both patient display
 * forms are updated, with a sound, a blink and a delayed screen capture. BoardCommon reads the
 * settings into main_line and main_subline, and main_readdataSet turns them into fields; the
 * config dialog reloads them and offers to exit when a signature built from some fields no longer
 * matches the one taken at load. On exit, the state of the two memo windows is folded into
 * main_line and the settings file is rewritten.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using KenKenTyu100;
using Microsoft.Web.WebView2;
using Microsoft.Web.WebView2.WinForms;
using WMPLib;
using AxWMPLib;
using Microsoft.Win32;
using KenKenTyuPLUS260G;
using KenKenTyuPLUS260G11;


namespace ElviDor
{
	public partial class addOB1366B1S3 : Form
	{
		/// <summary>
		/// Raw settings lines; dataSet_and_wight writes entries 1 to 37 back to the file, so these
		/// must hold the current file contents before that call.
		/// </summary>
		private string[] main_line = new string[39];
		/// <summary>
		/// Setting values indexed like main_line; main_readdataSet parses fixed indices of it, and
		/// int.Parse throws if one of those entries is not a number.
		/// </summary>
		private string[] main_subline = new string[39];
		// Memo 1 uses mdata[1..10], mText[1..3] and fSize1; memo 2 mdata[11..20], mText[4..6] and fSize2.
		private int[] mdata = new int[21];
		private string[] mText = new string[7];
		private float fSize1;
		private float fSize2;
		private KenKenTyuPLUS260E4.FormMemo1 fm1;
		private KenKenTyuPLUS260E4.FormMemo2 fm2;
		// Slot 0 is the number called now, slots 1-3 the numbers shown as waiting.
		private string[] d_Display_c = { "", "", "", "" };
		/// <summary>
		/// Button order must match slot order, because slotButton_Click maps the clicked button to
		/// its slot with Array.IndexOf.
		/// </summary>
		private Button[] slotButtons;
		private string bouYoTXT1;
		private string bouYoTXT2;
		private string yomi01;
		private string yomi02;
		/// <summary>
		/// Set to 1 by d_set_max when a new number was entered; d_set_wait and Button1001_Click
		/// read it, and Button1001_Click resets it to 0.
		/// </summary>
		private int diff;
		/// <summary>
		/// Blink ticks left; timer2_Tick counts it down to 0 and then stops the timer.
		/// </summary>
		private int BLKcounter;
		private int NumBlink;
		/// <summary>
		/// 0 selects FormDSP, any other value FormDSP1280; the blink and the waiting-time box only
		/// touch the selected form.
		/// </summary>
		private int resolution;
		/// <summary>
		/// Value of resolution at load; button1005_Click puts it back after a reload, so a changed
		/// resolution only takes effect after a restart.
		/// </summary>
		private int origi_reso;
		private FormDSP formDSP;
		private FormDSP1280 formDSP1280;
		/// <summary>
		/// Number of leading slots Batch_finished keeps; befor_mot3 holds the previous value so a
		/// reload can detect a change.
		/// </summary>
		private int mot_Comb3;
		private int befor_mot3;
		private int mot_Comb10;
		private string Form_Color;
		private string resultExit;
		/// <summary>
		/// Signature taken at load; button1005_Click compares its own signature with it to decide
		/// whether to offer an exit.
		/// </summary>
		private string reStart_value;
		/// <summary>
		/// Number of screens at load; 1 disables the image copy on exit, and 2 or more makes the
		/// capture use the second screen.
		/// </summary>
		private int iCount;
		private int ss_timing;
		private int SShow;
		private string up_path;

		public addOB1366B1S3()
		{
			InitializeComponent();
			// The four slot buttons must be listed in slot order, 0 to 3.
			slotButtons = new Button[] { button1002, button1007, button1008, button1009 };
		}

		/// <summary>
		/// Reads the settings, builds both displays (the one Resolution names shown on the last
		/// screen) in large letters and brings back the memos that were open.
		/// </summary>
		private void addOB1366B1S3_Load(object sender, EventArgs e)
		{
			iCount = Screen.AllScreens.Length;
			main_textRead();
			main_readdataSet();
			// The settings are read before this, so origi_reso holds the resolution from the file.
			origi_reso = resolution;
			reStart_value = BoardCommon.RestartSignature(main_subline);
			// With only one screen, mot_Comb10 is forced to 0, so Exit_process skips the image
			// copy and Capture is handed 0.
			if (iCount == 1)
			{
				mot_Comb10 = 0;
			}
			formDSP = new FormDSP();
			formDSP1280 = new FormDSP1280();
			// Both forms are built and styled, but only the one resolution selects is shown; the
			// other is still updated so both stay in step.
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
			// The slide-show button works only when setting 11 is nonzero.
			button1020.Enabled = SShow != 0;
			// timer3 is one-shot (timer3_Tick stops it), so every Start gives a single capture
			// ss_timing milliseconds later.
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
			// Saves the previous mot_Comb3 before it is re-read, so button1005_Click can tell
			// whether the slot count changed.
			befor_mot3 = mot_Comb3;
			Form_Color = main_subline[3];
			bouYoTXT1 = main_subline[5];
			bouYoTXT2 = main_subline[6];
			NumBlink = int.Parse(main_subline[7]);
			ss_timing = int.Parse(main_subline[8]);
			mot_Comb10 = int.Parse(main_subline[9]);
			up_path = main_subline[10];
			SShow = int.Parse(main_subline[11]);
			mot_Comb3 = int.Parse(main_subline[13]);
			resolution = int.Parse(main_subline[15]);
			// Memo 1 fills mdata from index 1 and mText from index 1, and memo 2 from 11 and 4;
			// the returned font size is kept for when the memo is next opened.
			fSize1 = BoardCommon.ReadMemo(main_subline[28], main_subline[29], mdata, 1, mText, 1);
			fSize2 = BoardCommon.ReadMemo(main_subline[30], main_subline[31], mdata, 11, mText, 4);
		}

		private void decision_btn_Flag()
		{
			// Focuses the input box and selects its text, so the next number typed replaces the
			// last one.
			textBox1011.Focus();
			textBox1011.SelectAll();
		}

		/// <summary>
		/// Stops a blink still running and puts back the normal colours.
		/// </summary>
		private void enter_blink_off()
		{
			timer2.Enabled = false;
			// Both forms are reset, because the blink may have been running on either one.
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
			// An empty box, or the number already called, leaves diff unchanged, so
			// Button1001_Click neither shifts the slots nor plays a sound.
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
				// Array.Copy handles overlapping ranges, so the shift is correct: with slots 12,
				// 9, 7, 5 and input 15, the result is 15, 12, 9, 7.
				Array.Copy(d_Display_c, 0, d_Display_c, 1, d_Display_c.Length - 1);
				d_Display_c[0] = textBox1011.Text;
			}
		}

		/// <summary>
		/// Shows the slots on the slot buttons and on both displays.
		/// </summary>
		private void operat_moji()
		{
			// Assumes d_Display_c and slotButtons have the same length, which is four here.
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
			// With mot_Comb3 = 0 all four slots are cleared, with 1 the called number stays, and
			// with 4 or more nothing is cleared.
			for (int i = mot_Comb3; i < d_Display_c.Length; i++)
			{
				d_Display_c[i] = "";
			}
			textBox1011.Text = "";
			operat_moji();
		}

		private void Mask_the_picture()
		{
			// Only the first character of setting 12 is checked; "1" puts pictureBox5 over the
			// other controls and anything else puts it behind them.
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
			// Clears only that slot; the other numbers do not move up.
			d_Display_c[Array.IndexOf(slotButtons, sender)] = "";
			operat_moji();
		}

		// Blink: odd counts show the flash colour, even ones the normal colours, as addOB1366Video's timer2_Tick does.
		private void timer2_Tick(object sender, EventArgs e)
		{
			// Example: NumBlink 3 gives BLKcounter 6. Ticks at 6, 4, 2 and 0 show normal colours
			// and ticks at 5, 3 and 1 show red, so there are three flashes over seven ticks,
			// ending on normal colours when 0 stops the timer.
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
			// Stopped first, so each Start gives exactly one capture.
			timer3.Stop();
			CaptureSelect();
		}

		/// <summary>
		/// Captures the patient display: the second screen when there are two or more.
		/// </summary>
		private void CaptureSelect()
		{
			textBox66.Text = "更新時間";
			// The capture target is screen index 1 with two or more screens, otherwise 0;
			// mot_Comb10, up_path and the two controls are passed through to BoardCommon.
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
			// A closed memo is disposed, so IsDisposed lets it be opened again; a memo already
			// open is left as it is.
			if (fm1 == null || fm1.IsDisposed)
			{
				fm1 = new KenKenTyuPLUS260E4.FormMemo1();
				// The int array gives the closed defaults: left, top, width, height, then the
				// background RGB and the text RGB.
				fSize1 = BoardCommon.OpenMemo(fm1, fm1.textBox1, mdata, 1, mText, 1, fSize1, new int[] { 460, 0, 300, 120, 255, 255, 128, 0, 0, 0 });
			}
		}

		private void MEMO2_Load()
		{
			if (fm2 == null || fm2.IsDisposed)
			{
				fm2 = new KenKenTyuPLUS260E4.FormMemo2();
				fSize2 = BoardCommon.OpenMemo(fm2, fm2.textBox1, mdata, 11, mText, 4, fSize2, new int[] { 800, 0, 300, 120, 255, 192, 255, 0, 0, 0 });
			}
		}

		private void dataSet_and_wight()
		{
			// Uses the bounds of the screen that shows this board, which is not necessarily the
			// primary screen.
			Screen primaryScreen = Screen.FromControl(this);
			int iScreenWidth = primaryScreen.Bounds.Width;
			int iScreenHeight = primaryScreen.Bounds.Height;
			int iScreenLeft = primaryScreen.Bounds.X;
			int iScreenTop = primaryScreen.Bounds.Y;
			// Highest allowed left and top values; they keep at least 100 by 30 pixels of a memo
			// on this screen.
			int combIWidth = iScreenLeft + iScreenWidth - 100;
			int combIHeight = iScreenTop + iScreenHeight - 30;
			if (fm1 != null && !fm1.IsDisposed)
			{
				string posX = fm1.Location.X.ToString();
				string posY = fm1.Location.Y.ToString();
				string width = fm1.Width.ToString();
				string height = fm1.Height.ToString();
				// Example on a 1920x1080 screen at 0,0: a memo at x 1900 is moved to 1820, and its
				// width of 300 is then cut to 100, the space left to the right edge.
				if (int.Parse(posX) < iScreenLeft)
				{
					posX = iScreenLeft.ToString().PadRight(5, ' ');
				}
				if (int.Parse(posX) > combIWidth)
				{
					posX = combIWidth.ToString().PadRight(5, ' ');
				}
				if (int.Parse(posY) < iScreenTop)
				{
					posY = iScreenTop.ToString().PadRight(5, ' ');
				}
				if (int.Parse(posY) > combIHeight)
				{
					posY = combIHeight.ToString().PadRight(5, ' ');
				}
				// Width and height are cut to the space between the clamped position and the
				// screen's right and bottom edges.
				int combWidth = iScreenLeft + iScreenWidth - int.Parse(posX);
				int combHeight = iScreenTop + iScreenHeight - int.Parse(posY);
				if (combWidth < int.Parse(width))
				{
					width = combWidth.ToString().PadRight(5, ' ');
				}
				if (combHeight < int.Parse(height))
				{
					height = combHeight.ToString().PadRight(5, ' ');
				}
				Color tbx1BCol = fm1.textBox1.BackColor;
				byte tbx1BR = tbx1BCol.R;
				byte tbx1BG = tbx1BCol.G;
				byte tbx1BB = tbx1BCol.B;
				string bgr = tbx1BR.ToString();
				string bgg = tbx1BG.ToString();
				string bgb = tbx1BB.ToString();
				Color tbx1FCol = fm1.textBox1.ForeColor;
				byte tbx1FR = tbx1FCol.R;
				byte tbx1FG = tbx1FCol.G;
				byte tbx1FB = tbx1FCol.B;
				string fgr = tbx1FR.ToString();
				string fgg = tbx1FG.ToString();
				string fgb = tbx1FB.ToString();
				float fmSize = fm1.textBox1.Font.Size;
				// Two decimals plus padding to 6 give fixed-width fields like those in the closed
				// default, e.g. 18 becomes "18.00 ".
				string fontSize = fmSize.ToString("F2");
				string fontName = fm1.textBox1.Font.Name;
				string memoText = fm1.textBox1.Text;
				// Line breaks become "$|", so the memo text fits on one line of the settings file.
				memoText = memoText.Replace("\r\n", "$|");
				// The "opened" state is what makes addOB1366B1S3_Load reopen the memo at the next
				// start.
				main_line[28] = "Memo1_Conf:opened*PosX:" + posX.PadRight(5, ' ') + "*PosY:" + posY.PadRight(5, ' ') + "*Widt:" + width.PadRight(5, ' ') + "*Heig:" + height.PadRight(5, ' ') + "*tBcR:" + bgr.PadRight(3, ' ') + "*tBcG:" + bgg.PadRight(3, ' ') + "*tBcB:" + bgb.PadRight(3, ' ') + "*tFcR:" + fgr.PadRight(3, ' ') + "*tFcG:" + fgg.PadRight(3, ' ') + "*tFcB:" + fgb.PadRight(3, ' ') + "*Size:" + fontSize.PadRight(6, ' ') + "*Name:" + fontName;
				main_line[29] = "Memo1_Text:" + memoText;
				// The memo is closed and disposed here, so its values are read before the board
				// closes.
				fm1.Close();
				fm1.Dispose();
			}
			else
			{
				// The closed default holds the same values as the fallback array in MEMO1_Load.
				main_line[28] = "Memo1_Conf:closed*PosX:460  *PosY:0    *Widt:300  *Heig:120  *tBcR:255*tBcG:255*tBcB:128*tFcR:0  *tFcG:0  *tFcB:0  *Size:18.00 *Name:Yu Gothic UI";
				main_line[29] = "Memo1_Text:";
			}
			if (fm2 != null && !fm2.IsDisposed)
			{
				string posX = fm2.Location.X.ToString();
				string posY = fm2.Location.Y.ToString();
				string width = fm2.Width.ToString();
				string height = fm2.Height.ToString();
				if (int.Parse(posX) < iScreenLeft)
				{
					posX = iScreenLeft.ToString().PadRight(5, ' ');
				}
				if (int.Parse(posX) > combIWidth)
				{
					posX = combIWidth.ToString().PadRight(5, ' ');
				}
				if (int.Parse(posY) < iScreenTop)
				{
					posY = iScreenTop.ToString().PadRight(5, ' ');
				}
				if (int.Parse(posY) > combIHeight)
				{
					posY = combIHeight.ToString().PadRight(5, ' ');
				}
				int combWidth = iScreenLeft + iScreenWidth - int.Parse(posX);
				int combHeight = iScreenTop + iScreenHeight - int.Parse(posY);
				if (combWidth < int.Parse(width))
				{
					width = combWidth.ToString().PadRight(5, ' ');
				}
				if (combHeight < int.Parse(height))
				{
					height = combHeight.ToString().PadRight(5, ' ');
				}
				Color tbx1BCol = fm2.textBox1.BackColor;
				byte tbx1BR = tbx1BCol.R;
				byte tbx1BG = tbx1BCol.G;
				byte tbx1BB = tbx1BCol.B;
				string bgr = tbx1BR.ToString();
				string bgg = tbx1BG.ToString();
				string bgb = tbx1BB.ToString();
				Color tbx1FCol = fm2.textBox1.ForeColor;
				byte tbx1FR = tbx1FCol.R;
				byte tbx1FG = tbx1FCol.G;
				byte tbx1FB = tbx1FCol.B;
				string fgr = tbx1FR.ToString();
				string fgg = tbx1FG.ToString();
				string fgb = tbx1FB.ToString();
				float fmSize = fm2.textBox1.Font.Size;
				string fontSize = fmSize.ToString("F2");
				string fontName = fm2.textBox1.Font.Name;
				string memoText = fm2.textBox1.Text;
				memoText = memoText.Replace("\r\n", "$|");
				main_line[30] = "Memo2_Conf:opened*PosX:" + posX.PadRight(5, ' ') + "*PosY:" + posY.PadRight(5, ' ') + "*Widt:" + width.PadRight(5, ' ') + "*Heig:" + height.PadRight(5, ' ') + "*tBcR:" + bgr.PadRight(3, ' ') + "*tBcG:" + bgg.PadRight(3, ' ') + "*tBcB:" + bgb.PadRight(3, ' ') + "*tFcR:" + fgr.PadRight(3, ' ') + "*tFcG:" + fgg.PadRight(3, ' ') + "*tFcB:" + fgb.PadRight(3, ' ') + "*Size:" + fontSize.PadRight(6, ' ') + "*Name:" + fontName;
				main_line[31] = "Memo2_Text:" + memoText;
				fm2.Close();
				fm2.Dispose();
			}
			else
			{
				// The closed default holds the same values as the fallback array in MEMO2_Load.
				main_line[30] = "Memo2_Conf:closed*PosX:800  *PosY:0    *Widt:300  *Heig:120  *tBcR:255*tBcG:192*tBcB:255*tFcR:0  *tFcG:0  *tFcB:0  *Size:18.00 *Name:Yu Gothic UI";
				main_line[31] = "Memo2_Text:";
			}
			string baseDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			string filePath = Path.Combine(baseDirectory, "configPLUS260K.ini");
			// Entries 0 and 38 are not written, so main_line[1] becomes the first line of the
			// file.
			string[] lines = new string[]
			{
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
			// Replaces the whole file; on every exit path, main_textRead runs just before this
			// method.
			File.WriteAllLines(filePath, lines, Encoding.UTF8);
		}

		private void yomiageTEXT()
		{
			// The called number plus 番 replaces every &A in the first template; an empty slot 0
			// gives a single space instead.
			string w = d_Display_c[0] + "番";
			string s0 = bouYoTXT1.Replace("&A", w);
			if (d_Display_c[0] == "")
			{
				s0 = " ";
			}
			w = "";
			// Example: waiting slots 12, empty, 7 give "12番、7番、", which replaces &A in the second
			// template; with no waiting numbers the part is a single space.
			for (int i = 1; i <= 3; i++)
			{
				if (d_Display_c[i] != "")
				{
					w = w + d_Display_c[i] + "番、";
				}
			}
			string s3;
			if (w == "")
			{
				s3 = " ";
			}
			else
			{
				s3 = bouYoTXT2.Replace("&A", w);
			}
			yomi01 = s0 + s3;
			// Only possible when both templates are empty; the single space keeps
			// Clipboard.SetText from getting an empty string.
			if (yomi01 == "")
			{
				yomi01 = " ";
			}
			// yomi02 is yomi01 plus one space; buttons 1017 and 1018 swap places on each click, so
			// consecutive copies alternate between the two.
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

		private void button1020_Click(object sender, EventArgs e)
		{
			string baseDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			string targetPath = Path.Combine(baseDirectory, "scrTyu");
			string exePath = Path.Combine(targetPath, "scrTyu015.exe");
			// Any error starting the program is caught and nothing is shown, so a failed start
			// simply does nothing.
			try
			{
				ProcessStartInfo psi = new ProcessStartInfo();
				psi.FileName = exePath;
				Process.Start(psi);
			}
			catch (Exception)
			{
			}
		}

		private void Button1001_Click(object sender, EventArgs e)
		{
			decision_btn_Flag();
			// The blink is stopped before the new number is handled, so a new call starts from
			// normal colours.
			enter_blink_off();
			koushinTIME();
			// d_set_max must run before d_set_wait, which depends on the diff it sets.
			d_set_max();
			d_set_wait();
			if (diff == 1)
			{
				timer3.Start();
				PlaySound();
				timer2.Enabled = true;
				// Two ticks per blink; see timer2_Tick.
				BLKcounter = NumBlink * 2;
			}
			operat_moji();
			// Reset so the next click is judged afresh.
			diff = 0;
		}
		private void button1003_Click(object sender, EventArgs e)
		{
			KenKenTyu100.WaitingTimeBoard waitingTimeBoard = new KenKenTyu100.WaitingTimeBoard();
			// The dialog is seeded with the current label, and its strParam is read back as the
			// new label.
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
			// While the label is the default, button1003 is pushed back so button1023 shows;
			// otherwise button1023 is pushed back.
			if (button1003.Text == "待ち時間")
			{
				button1003.SendToBack();
			}
			else
			{
				button1023.SendToBack();
			}
			// Captures the display again after the delay, so the new waiting time is included.
			timer3.Start();
		}

		private void button1023_Click(object sender, EventArgs e)
		{
			KenKenTyu100.WaitingTimeBoard waitingTimeBoard = new KenKenTyu100.WaitingTimeBoard();
			// This handler also seeds the dialog from button1003.Text, so both buttons edit the
			// same value.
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
			// Re-reads the settings the dialog may have changed; mot_Comb3 is compared with the
			// value it had before the reload.
			main_textRead();
			main_readdataSet();
			if (mot_Comb3 != befor_mot3)
			{
				Batch_finished();
			}
			formDSP.textBox81.Text = Form_Color;
			formDSP1280.textBox81.Text = Form_Color;
			// Substring throws if any of these settings is shorter than the length taken.
			resultExit = main_subline[1].Substring(0, 2) + "+" + main_subline[15].Substring(0, 1) + "+" + main_subline[16].Substring(0, 1) + "+" + main_subline[17].Substring(0, 3) + "+" + main_subline[18].Substring(0, 3) + "+" + main_subline[19].Substring(0, 1) + "+" + main_subline[21].Substring(0, 1) + "+" + main_subline[27].Substring(0, 1) + "+" + main_subline[34].Substring(0, 1);
			// Undoes any resolution change from the reload; the other display form is not shown
			// until a restart.
			resolution = origi_reso;
			if (iCount == 1)
			{
				mot_Comb10 = 0;
			}
			timer3.Interval = ss_timing;
			textBox61.Text = "設定：" + ss_timing;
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
			// A mismatch means a setting that only applies after a restart has changed, so the
			// user is offered an exit now.
			if (resultExit != reStart_value)
			{
				KenKenTyuPLUS260G.ConfirmExit confirmExit = new KenKenTyuPLUS260G.ConfirmExit();
				confirmExit.button3.BackColor = Color.LightCoral;
				confirmExit.textBox1.BackColor = Color.MistyRose;
				confirmExit.textBox1.TextAlign = HorizontalAlignment.Left;
				confirmExit.textBox1.Text = "今すぐソフトを終了しますか？　（反映にソフトの終了が必要な項目が含まれています）　　";
				confirmExit.ShowDialog(this);
				switch (confirmExit.DialogResult)
				{
				case DialogResult.OK:
					confirmExit.Dispose();
					// The file is re-read so main_line matches what the config dialog saved before
					// the memo lines are replaced and everything is written back.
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
				// Setting 0 makes Batch_finished clear every slot; mot_Comb3 keeps 0 until the
				// settings are next read.
				mot_Comb3 = 0;
				Batch_finished();
				diff = 0;
				// With the input box cleared, Button1001 only resets the blink, the time and the
				// display, and calls no number.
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
			// The image is copied only with two or more screens and mot_Comb10 = 1; an existing
			// file at the destination is overwritten.
			if (mot_Comb10 == 1 && iCount != 1)
			{
				string baseDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
				string sourceFile = Path.Combine(baseDirectory, "direction_board.jpg");
				string destFile = Path.Combine(up_path, "番号案内.jpg");
				try
				{
					File.Copy(sourceFile, destFile, overwrite: true);
				}
				catch (Exception)
				{
					// A failed copy only shows a message; the board still closes afterwards.
					Button1001.Focus();
					KenKenTyuPLUS260G11.CheckMessage checkMessage = new KenKenTyuPLUS260G11.CheckMessage();
					checkMessage.textBox1.Text = "スマホで確認用の画像（番号案内.jpg）を保存できません。" + Environment.NewLine + "設定でOneDrive内のフォルダーを指定しているか確認し、direction_board.jpgがKenKenTyuPLUS260K.exeと同じ場所にあるかも確認してください。" + Environment.NewLine + "また保存先への書き込み権限の可能性もあります。あわせて確認ください。";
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
