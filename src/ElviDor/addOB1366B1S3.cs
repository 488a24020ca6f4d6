using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using RenbeViaTyu100;
using Microsoft.Web.WebView2;
using Microsoft.Web.WebView2.WinForms;
using WMPLib;
using AxWMPLib;
using Microsoft.Win32;
using RenbeViaTyuPLUS260G;
using RenbeViaTyuPLUS260G6;
using RenbeViaTyuPLUS260G4;
using RenbeViaTyuPLUS260G10;
using RenbeViaTyuPLUS260G11;
using RenbeViaTyuPLUS260G12;
using RenbeViaTyuPLUS260G13;
using RenbeViaTyuPLUS260G15;
using RenbeViaTyuPLUS260G16;
using RenbeViaTyuPLUS260G18;
using RenbeViaTyuPLUS260G22;
using ElviDor4;


namespace ElviDor
{
	public partial class addOB1366B1S3 : Form
	{
		private void dataSet_and_wight()
		{
			// Positions are clamped to the screen of this form, keeping at least 100 px
			// horizontally and 30 px vertically visible, so a restored memo window can still be
			// reached and dragged.
			Screen primaryScreen = Screen.FromControl(this);
			int iScreenWidth = primaryScreen.Bounds.Width;
			int iScreenHeight = primaryScreen.Bounds.Height;
			int combIWidth = iScreenWidth - 100;
			int combIHeight = iScreenHeight - 30;
			if (fm1 != null && !fm1.IsDisposed)
			{
				// Values stay as strings because they are written into fixed-width fields.
				// int.Parse accepts the trailing spaces added by PadRight, so the later checks
				// still work on clamped values.
				string posX = fm1.Location.X.ToString();
				string posY = fm1.Location.Y.ToString();
				string width = fm1.Width.ToString();
				string height = fm1.Height.ToString();
				if (int.Parse(posX) < 0)
				{
					posX = "0    ";
				}
				// Example: on a 1920-wide screen, combIWidth is 1820, so X = 1850 becomes "1820 ".
				if (int.Parse(posX) > combIWidth)
				{
					posX = combIWidth.ToString().PadRight(5, ' ');
				}
				if (int.Parse(posY) < 0)
				{
					posY = "0    ";
				}
				if (int.Parse(posY) > combIHeight)
				{
					posY = combIHeight.ToString().PadRight(5, ' ');
				}
				// Width and height are shrunk so the window ends at the screen edge. Example: X
				// 1820 on a 1920 screen leaves 100, so a width of 300 is saved as "100  ".
				int combWidth = iScreenWidth - int.Parse(posX);
				int combHeight = iScreenHeight - int.Parse(posY);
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
				// Colour bytes are 0 to 255, so each fits the 3-character field it is padded to.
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
				string Size = fmSize.ToString("F2");
				string Name = fm1.textBox1.Font.Name;
				string memoText = fm1.textBox1.Text;
				// Line breaks become "$|" so the memo text stays on a single line of the settings
				// file.
				memoText = memoText.Replace("\r\n", "$|");
				// Field widths (5 for geometry, 3 for colours, 6 for size) keep the record layout
				// fixed; Name comes last because it has no fixed width.
				main_line[28] = "Memo1_Conf:opened*PosX:" + posX.PadRight(5, ' ') + "*PosY:" + posY.PadRight(5, ' ') + "*Widt:" + width.PadRight(5, ' ') + "*Heig:" + height.PadRight(5, ' ') + "*tBcR:" + bgr.PadRight(3, ' ') + "*tBcG:" + bgg.PadRight(3, ' ') + "*tBcB:" + bgb.PadRight(3, ' ') + "*tFcR:" + fgr.PadRight(3, ' ') + "*tFcG:" + fgg.PadRight(3, ' ') + "*tFcB:" + fgb.PadRight(3, ' ') + "*Size:" + Size.PadRight(6, ' ') + "*Name:" + Name;
				main_line[29] = "Memo1_Text:" + memoText;
				// Close and Dispose come only after every property has been read; reading after
				// Dispose would fail.
				fm1.Close();
				fm1.Dispose();
			}
			else
			{
				// A window that is not open is saved as "closed" with fixed default geometry,
				// colours and font, and an empty memo.
				main_line[28] = "Memo1_Conf:closed*PosX:460  *PosY:0    *Widt:300  *Heig:120  *tBcR:255*tBcG:255*tBcB:128*tFcR:0  *tFcG:0  *tFcB:0  *Size:18.00 *Name:Yu Gothic UI";
				main_line[29] = "Memo1_Text:";
			}
			if (fm2 != null && !fm2.IsDisposed)
			{
				string posX = fm2.Location.X.ToString();
				string posY = fm2.Location.Y.ToString();
				string width = fm2.Width.ToString();
				string height = fm2.Height.ToString();
				if (int.Parse(posX) < 0)
				{
					posX = "0    ";
				}
				if (int.Parse(posX) > combIWidth)
				{
					posX = combIWidth.ToString().PadRight(5, ' ');
				}
				if (int.Parse(posY) < 0)
				{
					posY = "0    ";
				}
				if (int.Parse(posY) > combIHeight)
				{
					posY = combIHeight.ToString().PadRight(5, ' ');
				}
				int combWidth = iScreenWidth - int.Parse(posX);
				int combHeight = iScreenHeight - int.Parse(posY);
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
				string Size = fmSize.ToString("F2");
				string Name = fm2.textBox1.Font.Name;
				string memoText = fm2.textBox1.Text;
				memoText = memoText.Replace("\r\n", "$|");
				main_line[30] = "Memo2_Conf:opened*PosX:" + posX.PadRight(5, ' ') + "*PosY:" + posY.PadRight(5, ' ') + "*Widt:" + width.PadRight(5, ' ') + "*Heig:" + height.PadRight(5, ' ') + "*tBcR:" + bgr.PadRight(3, ' ') + "*tBcG:" + bgg.PadRight(3, ' ') + "*tBcB:" + bgb.PadRight(3, ' ') + "*tFcR:" + fgr.PadRight(3, ' ') + "*tFcG:" + fgg.PadRight(3, ' ') + "*tFcB:" + fgb.PadRight(3, ' ') + "*Size:" + Size.PadRight(6, ' ') + "*Name:" + Name;
				main_line[31] = "Memo2_Text:" + memoText;
				fm2.Close();
				fm2.Dispose();
			}
			else
			{
				// Same default layout as Memo1, at a different X position and background colour.
				main_line[30] = "Memo2_Conf:closed*PosX:800  *PosY:0    *Widt:300  *Heig:120  *tBcR:255*tBcG:192*tBcB:255*tFcR:0  *tFcG:0  *tFcB:0  *Size:18.00 *Name:Yu Gothic UI";
				main_line[31] = "Memo2_Text:";
			}
			string baseDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			string filePath = Path.Combine(baseDirectory, "configPLUS260K.ini");
			// Only main_line[1] to [37] are written, 37 lines in order. Element 0 is not saved,
			// and the file is fully rewritten.
			string[] lines = new string[37]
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
			// Encoding.UTF8 writes a byte-order mark at the start of the file.
			File.WriteAllLines(filePath, lines, Encoding.UTF8);
		}

		/// <summary>
		/// Builds the announcement text. Slot 0 is the number being called, and slots 1 to 3 are
		/// the waiting numbers.
		/// </summary>
		private void yomiageTEXT()
		{
			string w = d_Display_c[0] + "番";
			string s0 = bouYoTXT1.Replace("&A", w);
			// With no called number, the first sentence becomes a single space instead of the
			// template.
			if (d_Display_c[0] == "")
			{
				s0 = " ";
			}
			w = "";
			// Empty slots are skipped. Example: slots "12", "", "15" give "12番、15番、".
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
			// The text is never empty, because Clipboard.SetText throws on an empty string.
			if (yomi01 == "")
			{
				yomi01 = " ";
			}
			// yomi02 differs from yomi01 only by a trailing space. The two copy buttons swap
			// places on each press, so consecutive copies are never identical.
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
			try
			{
				ProcessStartInfo psi = new ProcessStartInfo();
				psi.FileName = exePath;
				// A failure to start the program is ignored and nothing is shown to the user.
				Process.Start(psi);
			}
			catch (Exception)
			{
			}
		}

		private void Button1001_Click(object sender, EventArgs e)
		{
			decision_btn_Flag();
			enter_blink_off();
			koushinTIME();
			d_set_max();
			d_set_wait();
			// Sound and blinking happen only when diff is 1. diff is reset at the end, so the next
			// press does not repeat them unless diff is set again.
			if (diff == 1)
			{
				timer3.Start();
				PlaySound();
				timer2.Enabled = true;
				// The blink counter is twice NumBlink.
				BLKcounter = NumBlink * 2;
			}
			operat_moji();
			diff = 0;
		}
		private void button1003_Click(object sender, EventArgs e)
		{
			// button1003 and button1023 open the same dialog. Which one is sent back depends on
			// whether the text is still the default "待ち時間".
			RenbeViaTyu100.WaitingTimeBoard waitingTimeBoard = new RenbeViaTyu100.WaitingTimeBoard();
			waitingTimeBoard.strParam = button1003.Text;
			waitingTimeBoard.ShowDialog(this);
			button1003.Text = waitingTimeBoard.strParam;
			// resolution 0 targets formDSP; any other value targets formDSP1280.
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

		private void button1023_Click(object sender, EventArgs e)
		{
			RenbeViaTyu100.WaitingTimeBoard waitingTimeBoard = new RenbeViaTyu100.WaitingTimeBoard();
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
			RenbeViaTyu100.ConfigBoard configBoard = new RenbeViaTyu100.ConfigBoard();
			configBoard.ShowDialog(this);
			configBoard.Dispose();
			// Settings are reloaded from the file after the dialog closes, so both reads must come
			// before the values are used below.
			main_textRead();
			main_readdataSet();
			if (mot_Comb3 != befor_mot3)
			{
				Batch_finished();
			}
			formDSP.textBox81.Text = Form_Color;
			formDSP1280.textBox81.Text = Form_Color;
			// This is a snapshot of setting prefixes that need a restart to take effect. Substring
			// throws if any of these lines is shorter than the length taken.
			resultExit = main_subline[1].Substring(0, 2) + "+" + main_subline[15].Substring(0, 1) + "+" + main_subline[16].Substring(0, 1) + "+" + main_subline[17].Substring(0, 3) + "+" + main_subline[18].Substring(0, 3) + "+" + main_subline[19].Substring(0, 1) + "+" + main_subline[21].Substring(0, 1) + "+" + main_subline[27].Substring(0, 1) + "+" + main_subline[34].Substring(0, 1);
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
			// A difference from reStart_value means a restart-only setting changed, so the user is
			// offered an immediate exit.
			if (resultExit != reStart_value)
			{
				RenbeViaTyuPLUS260G.ConfirmExit confirmExit = new RenbeViaTyuPLUS260G.ConfirmExit();
				confirmExit.button3.BackColor = Color.LightCoral;
				confirmExit.textBox1.BackColor = Color.MistyRose;
				confirmExit.textBox1.TextAlign = HorizontalAlignment.Left;
				confirmExit.textBox1.Text = "今すぐソフトを終了しますか？　（反映にソフトの終了が必要な項目が含まれています）　　";
				confirmExit.ShowDialog(this);
				switch (confirmExit.DialogResult)
				{
				case DialogResult.OK:
					confirmExit.Dispose();
					// The file is reread before saving, so the settings just chosen are not
					// overwritten by older values held in memory.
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
			RenbeViaTyuPLUS260G.ConfirmExit confirmExit = new RenbeViaTyuPLUS260G.ConfirmExit();
			confirmExit.button3.BackColor = Color.DarkSeaGreen;
			confirmExit.textBox1.BackColor = Color.PaleGoldenrod;
			confirmExit.textBox1.TextAlign = HorizontalAlignment.Left;
			confirmExit.textBox1.Text = "一括クリアし結果は患者用モニターに反映します。よろしいですか？";
			confirmExit.ShowDialog(this);
			switch (confirmExit.DialogResult)
			{
			case DialogResult.OK:
				confirmExit.Dispose();
				// mot_Comb3 is zeroed before Batch_finished.
				mot_Comb3 = 0;
				Batch_finished();
				// diff is cleared before the simulated clicks, so Button1001 stays silent unless
				// one of the calls before it sets diff again.
				diff = 0;
				// Each PerformClick runs that button's normal handler, clearing every number slot
				// through the same path as manual use.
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
			RenbeViaTyuPLUS260G.ConfirmExit confirmExit = new RenbeViaTyuPLUS260G.ConfirmExit();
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
			// The guidance image is copied only when mot_Comb10 is 1 and iCount is not 1. The
			// button1005 handler forces mot_Comb10 to 0 when iCount is 1.
			if (mot_Comb10 == 1 && iCount != 1)
			{
				string baseDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
				string sourceFile = Path.Combine(baseDirectory, "direction_board.jpg");
				string destFile = Path.Combine(up_path, "番号案内.jpg");
				try
				{
					// An existing file in up_path is overwritten.
					File.Copy(sourceFile, destFile, overwrite: true);
				}
				catch (Exception)
				{
					// A failed copy only shows a message. The form still closes afterwards.
					Button1001.Focus();
					RenbeViaTyuPLUS260G11.CheckMessage checkMessage = new RenbeViaTyuPLUS260G11.CheckMessage();
					checkMessage.textBox1.Text = "スマホで確認用の画像（番号案内.jpg）を保存できません。" + Environment.NewLine + "設定でOneDrive内のフォルダーを指定しているか確認し、direction_board.jpgがTelbeDex.exeと同じ場所にあるかも確認してください。" + Environment.NewLine + "また保存先への書き込み権限の可能性もあります。あわせて確認ください。";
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
