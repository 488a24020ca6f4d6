/*
 * Runs the program's startup sequence from a splash form that has no control box. It warns when
 * only one monitor is found and asks Windows to keep the display and system awake. It then checks
 * that the required files and folders sit beside the executable. Only when every check passes does
 * it read the settings file, optionally launch the SilentPlayerKKT21 helper, and open the single
 * operation form chosen by the settings. The steps run in a fixed order inside the Load handler
 * and pass results through instance fields. When the chosen form closes, processes named
 * SilentPlayerKKT21 are stopped and the splash form closes itself.
 */
namespace KenKenTyu100
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Splash form whose Load handler drives the whole startup. Apart from Loading_Load, each
    /// method is private and relies on fields set by the step before it.
    /// </summary>
    public class Loading : Form
    {
        /// <summary>
        /// Operation-board type read from the first settings line. Select_Form compares it against
        /// fixed strings, and any value that matches none of them ends startup with an error
        /// message.
        /// </summary>
        private string OBtype;
        /// <summary>
        /// Scratch path, overwritten before every file check and again before each read or launch.
        /// </summary>
        private string TargetFile;
        private string run_SilentP;
        /// <summary>
        /// Result of Files_Check: "" after the reset in Loading_Load, or "foul" once any required
        /// item is missing.
        /// </summary>
        private string TestResults;
        /// <summary>
        /// Raw settings lines, kept by index so that main_line[n] is line n of the file.
        /// </summary>
        private string[] main_line = new string[39];
        private string[] main_subline = new string[39];
        /// <summary>
        /// Application base directory. Every checked or read path is combined with it, so the
        /// current working directory plays no part.
        /// </summary>
        private string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        private IContainer components = null;

        /// <summary>
        /// Only builds the layout. The startup work runs later, when the Load event fires.
        /// </summary>
        public Loading()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each check sets TestResults to "foul" and keeps going rather than returning. So three
        /// missing items give three message boxes in turn, and any one of them blocks the rest of
        /// startup.
        /// </summary>
        private void Files_Check()
        {
            this.TargetFile = Path.Combine(this.basePath, "sample.wav");
            if (!File.Exists(this.TargetFile))
            {
                // The message says the file was not found, must be in the same folder as the
                // program, and that the program will end. The later checks use the same wording.
                MessageBox.Show(this, "sample.wavがみつかりません。" + Environment.NewLine + "sample.wavはプログラム本体と同じフォルダに必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, "Scroll_Text260.html");
            if (!File.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "Scroll_Text260.htmlがみつかりません。" + Environment.NewLine + "Scroll_Text260.htmlはプログラム本体と同じフォルダに必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, "SilentPlayerKKT21.exe");
            if (!File.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "SilentPlayerKKT21.exeがみつかりません。" + Environment.NewLine + "SilentPlayerKKT21.exeはプログラム本体と同じフォルダに必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, "silent.wav");
            if (!File.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "silent.wavがみつかりません。" + Environment.NewLine + "silent.wavはプログラム本体と同じフォルダに必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            // Folders are tested with Directory.Exists, so a file with the same name does not pass
            // this check.
            this.TargetFile = Path.Combine(this.basePath, "imgFolder");
            if (!Directory.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "フォルダ imgFolde がみつかりません。" + Environment.NewLine + "imgFoldeはプログラム本体と同じ場所に必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, "mp4Video");
            if (!Directory.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "フォルダ mp4Video がみつかりません。" + Environment.NewLine + "imgFoldeはプログラム本体と同じ場所に必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, "AxInterop.WMPLib.dll");
            if (!File.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "AxInterop.WMPLib.dllがみつかりません。" + Environment.NewLine + "AxInterop.WMPLib.dllはプログラム本体と同じフォルダに必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, "Interop.WMPLib.dll");
            if (!File.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "Interop.WMPLib.dllがみつかりません。" + Environment.NewLine + "Interop.WMPLib.dllはプログラム本体と同じフォルダに必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, "direction_board.jpg");
            if (!File.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "direction_board.jpgがみつかりません。" + Environment.NewLine + "direction_board.jpgはプログラム本体と同じフォルダに必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, "configPLUS260K.ini");
            if (!File.Exists(this.TargetFile))
            {
                // This message also notes that settings files from older versions cannot be used.
                // It does not check the content, only that a file with this exact name exists.
                MessageBox.Show(this, "設定ファイル configPLUS260K.iniがみつかりません。" + Environment.NewLine + "configPLUS260K.iniはプログラム本体と同じフォルダに必要です。" + Environment.NewLine + "また古いバージョンの設定ファイルは使用できません。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, "Microsoft.Web.WebView2.Core.dll");
            if (!File.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "Microsoft.Web.WebView2.Core.dllがみつかりません。" + Environment.NewLine + "Microsoft.Web.WebView2.Core.dllはプログラム本体と同じフォルダに必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, "Microsoft.Web.WebView2.WinForms.dll");
            if (!File.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "Microsoft.Web.WebView2.WinForms.dllがみつかりません。" + Environment.NewLine + "Microsoft.Web.WebView2.WinForms.dllはプログラム本体と同じフォルダに必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, "Microsoft.Web.WebView2.Wpf.dll");
            if (!File.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "Microsoft.Web.WebView2.Wpf.dllがみつかりません。" + Environment.NewLine + "Microsoft.Web.WebView2.Wpf.dllはプログラム本体と同じフォルダに必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, "runtimes");
            if (!Directory.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "フォルダ runtimes がみつかりません。" + Environment.NewLine + "runtimesはプログラム本体と同じ場所に必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            // Relative paths with backslashes are combined with basePath. All three architecture
            // folders are required, whatever the machine runs on.
            this.TargetFile = Path.Combine(this.basePath, @"runtimes\win-arm64\native\WebView2Loader.dll");
            if (!File.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "アーム用のWebView2Loader.dllがみつかりません。" + Environment.NewLine + "runtimesの下層にwin-arm64\\native\\WebView2Loader.dllが必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, @"runtimes\win-x64\native\WebView2Loader.dll");
            if (!File.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "64ビット用のWebView2Loader.dllがみつかりません。" + Environment.NewLine + "runtimesの下層にwin-x64\\native\\WebView2Loader.dllが必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
            this.TargetFile = Path.Combine(this.basePath, @"runtimes\win-x86\native\WebView2Loader.dll");
            if (!File.Exists(this.TargetFile))
            {
                MessageBox.Show(this, "32ビット用のWebView2Loader.dllがみつかりません。" + Environment.NewLine + "runtimesの下層にwin-x86\\native\\WebView2Loader.dllが必要です。" + Environment.NewLine + "終了します。");
                this.TestResults = "foul";
            }
        }

        /// <summary>
        /// Runs only after Files_Check has confirmed that the ini file exists. It fills main_line
        /// and main_subline, then pulls out the two settings that later steps use.
        /// </summary>
        private void Ini_File_Read()
        {
            // Starts at 1 so that array index equals the 1-based line number in the file.
            int num = 1;
            this.TargetFile = Path.Combine(this.basePath, "configPLUS260K.ini");
            using (StreamReader reader = new StreamReader(this.TargetFile))
            {
                // main_line and main_subline hold 39 slots and filling starts at index 1, so
                // reading stops after 38 lines. Index 0 of both arrays is never written and stays
                // null.
                while (num < this.main_line.Length && (this.main_line[num] = reader.ReadLine()) != null)
                {
                    // The first 11 characters are treated as a label and skipped; a shorter line,
                    // such as a blank one, leaves an empty value.
                    this.main_subline[num] = this.main_line[num].Substring(Math.Min(11, this.main_line[num].Length));
                    // After the loop, num is one past the last line read, or 39 when the cap is
                    // reached.
                    num++;
                }
                // Drops two more characters after the 11-character label. For example, a subline
                // "ab待ち番型" gives "待ち番型". A subline shorter than two characters throws
                // ArgumentOutOfRangeException.
                this.OBtype = this.main_subline[1].Substring(2);
                // Only the first character after the label on line 27 is kept. A file with
                // fewer than 27 lines leaves this slot null, and the call throws
                // NullReferenceException.
                this.run_SilentP = this.main_subline[27].Substring(0, 1);
            }
        }

        /// <summary>
        /// Designer-style layout. The background image comes from the form's embedded resources and
        /// is stretched over a 494×327 client area. The form is centered on screen, and the Load
        /// handler that runs the startup is wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Loading));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = (System.Drawing.Image)manager.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(494, 327);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "Loading";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Loading_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The order matters. The monitor warning and the keep-awake call always run, and the ini
        /// file is read only after its existence is confirmed. The helper starts before the
        /// operation form that Select_Form shows.
        /// </summary>
        private void Loading_Load(object sender, EventArgs e)
        {
            this.display_title();
            this.Monitor_Check();
            // Reset before checking, so Files_Check only ever has to set the failure value.
            this.TestResults = "";
            this.Files_Check();
            if (this.TestResults != "foul")
            {
                // Ini_File_Read, Run_SilentPlayer and Select_Form run in sequence on the UI
                // thread, and Select_Form blocks until the operation form closes.
                this.Ini_File_Read();
                this.Run_SilentPlayer();
                this.Select_Form();
            }
            // Reached both after a failed check and after the operation form is dismissed, so the
            // splash never stays open.
            this.Close();
        }

        /// <summary>
        /// A single monitor gives a warning but does not stop startup. The keep-awake request is
        /// made in every case.
        /// </summary>
        private void Monitor_Check()
        {
            if (Screen.AllScreens.Length == 1)
            {
                KenKenTyuPLUS260G11.CheckMessage message = new KenKenTyuPLUS260G11.CheckMessage();
                // The text says only one monitor was recognized and dual displays are needed in
                // real use. It adds that startup continues in a limited trial mode without
                // smartphone notification, and that the "戻る" button on the patient screen returns
                // to the operation screen.
                message.textBox1.Text = "モニターが1台しか認識できません。\r\n実際の運用ではデュアルディスプレイ環境が必要です。\r\nお試しモードで起動しますが、機能制限のあるモードです。\r\nこのモードでスマホ通知機能は使用できません。\r\n患者用画面にある「戻る」ボタンで操作画面に切り替えが可能です。";
                // Modal, so startup waits until the user closes the warning.
                message.ShowDialog(this);
            }
            ExecutionState.Prevent_MonitorPowerOff_Sleep();
        }

        private void Run_SilentPlayer()
        {
            if (this.run_SilentP == "1")
            {
                this.TargetFile = Path.Combine(this.basePath, "SilentPlayerKKT21.exe");
                // Only FileName is set, so the other ProcessStartInfo properties keep their
                // defaults.
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = this.TargetFile;
                try
                {
                    Process.Start(startInfo);
                    return;
                }
                catch
                {
                    MessageBox.Show(this, "SilentPlayerKKTを起動できませんでした。" + Environment.NewLine + "このまま続行します。");
                    return;
                }
            }
        }

        /// <summary>
        /// Opens exactly one modal operation form whose type is picked by matching OBtype exactly.
        /// After that form closes, every running process named SilentPlayerKKT21 is killed.
        /// Matching by name also catches instances this form did not start.
        /// </summary>
        private void Select_Form()
        {
            if (this.OBtype == "待ち番型")
            {
                // The "待ち番型" family (plain, Picture, Video, 大きい文字, 2系統) each maps to its own form
                // class.
                OperationBoard1366 board = new OperationBoard1366();
                board.ShowDialog(this);
                // Runs only after ShowDialog returns, so the helper stays alive for as long as the
                // operation form is open.
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "待ち番型Picture")
            {
                KenKenTyu200K.OB1366Pic pic = new KenKenTyu200K.OB1366Pic();
                pic.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "待ち番型Video")
            {
                KenKenTyuLight150A.OB1366Video video = new KenKenTyuLight150A.OB1366Video();
                video.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "待ち番型大きい文字")
            {
                ElviDor.OBoard1366B1S3 obb = new ElviDor.OBoard1366B1S3();
                obb.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "待ち番型2系統")
            {
                KenKenTyu200.TwOperationBoard board2 = new KenKenTyu200.TwOperationBoard();
                board2.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "追加型")
            {
                // The "追加型" family follows the same show-then-kill pattern with its own form
                // classes.
                addOperationBoard board3 = new addOperationBoard();
                board3.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "追加型Picture")
            {
                KenKenTyu200K.addOB1366Pic apic = new KenKenTyu200K.addOB1366Pic();
                apic.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "追加型Video")
            {
                KenKenTyuLight150A.addOB1366Video video2 = new KenKenTyuLight150A.addOB1366Video();
                video2.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "追加型大きい文字")
            {
                ElviDor.addOB1366B1S3 ab = new ElviDor.addOB1366B1S3();
                ab.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "追加型2系統")
            {
                KenKenTyu200.addTwOB tw = new KenKenTyu200.addTwOB();
                tw.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "手動型")
            {
                // The "手動型" family starts here. It also includes 16窓 and 4分割 variants, which have
                // no counterpart in the other families.
                KenKenTyuPLUS260E2.OprationBoardForManual manual = new KenKenTyuPLUS260E2.OprationBoardForManual();
                manual.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "手動型Picture")
            {
                KenKenTyu200K.OBManualPic pic2 = new KenKenTyu200K.OBManualPic();
                pic2.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "手動型Video")
            {
                KenKenTyuLight150A.OBManualVideo video3 = new KenKenTyuLight150A.OBManualVideo();
                video3.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "手動型大きい文字")
            {
                ElviDor.OBManualB1S2 mb = new ElviDor.OBManualB1S2();
                mb.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "手動型16窓")
            {
                // Same pattern: modal form first, then the helper processes are stopped by name.
                KenKenTyu200.OBForM16 m = new KenKenTyu200.OBForM16();
                m.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "手動型2系統")
            {
                KenKenTyuPLUS260B.TwinManual manual2 = new KenKenTyuPLUS260B.TwinManual();
                manual2.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else if (this.OBtype == "手動型4分割")
            {
                // Last recognized type; any other OBtype value falls through to the error branch.
                ElviDor.OBQuarterPVM oBQuarterPVM = new ElviDor.OBQuarterPVM();
                oBQuarterPVM.ShowDialog(this);
                foreach (Process process in Process.GetProcessesByName("SilentPlayerKKT21"))
                {
                    process.Kill();
                }
            }
            else
            {
                // Any exception from the message box is swallowed, and Loading_Load still closes
                // the form afterwards.
                try
                {
                    // The message says the settings file is invalid, asks the user to replace
                    // configPLUS260K.ini with the original, and says the program will end.
                    MessageBox.Show(this, "設定ファイルが正しくありません。" + Environment.NewLine + "configPLUS260K.iniをオリジナルと差し替えてください。" + Environment.NewLine + "終了します。");
                }
                catch
                {
                }
            }
        }

        private void display_title()
        {
            // Called from the Load handler, before the form would normally appear. The form is
            // made visible here so the splash image shows during the pause.
            this.Visible = true;
            // The UI thread is blocked for these 1200 ms, so the splash may not repaint while it
            // waits.
            System.Threading.Thread.Sleep(1200);
            // Hidden again before the checks, so the message boxes and operation forms that follow
            // appear without the splash behind them.
            this.Visible = false;
        }

        /// <summary>
        /// Standard designer disposal: the components container is released only on an explicit
        /// Dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Thin wrapper over the Win32 SetThreadExecutionState call in kernel32.dll.
        /// </summary>
        public static class ExecutionState
        {
            [DllImport("kernel32.dll", EntryPoint = "SetThreadExecutionState", CharSet = CharSet.Auto, SetLastError = true)]
            private static extern EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE esFlags);
            /// <summary>
            /// Combining ES_CONTINUOUS with the other flags keeps the request in force until the
            /// next call that includes ES_CONTINUOUS. The combined value is 0x80000000 | 2 | 1 =
            /// 0x80000003. This stops both the display and the system from idling off while the
            /// program runs.
            /// </summary>
            public static void Prevent_MonitorPowerOff_Sleep()
            {
                SetThreadExecutionState(EXECUTION_STATE.ES_SYSTEM_REQUIRED | EXECUTION_STATE.ES_DISPLAY_REQUIRED | EXECUTION_STATE.ES_CONTINUOUS);
            }

            /// <summary>
            /// Marked Flags so that members can be OR-ed together. The values match the flag bits
            /// of the Win32 call.
            /// </summary>
            [Flags]
            public enum EXECUTION_STATE : uint
            {
                ES_AWAYMODE_REQUIRED = 0x40,
                ES_CONTINUOUS = 0x80000000,
                ES_DISPLAY_REQUIRED = 2,
                ES_SYSTEM_REQUIRED = 1
            }
        }
    }
}
