/*
 * Runs the Loading splash directly and checks what it leaves behind: SilentPlayerKKT21 helper
 * processes, the board it opens, the messages it raises, and whether the splash itself is
 * disposed. Each test first edits the settings file or a file beside the program. It then shows
 * Loading and makes its assertions once Show returns.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KenKenTyu100;
using Xunit;

// Start-up: the splash checks the files, reads the settings, starts the helper and opens the board.
public class StartupTests : BoardTest
{
    private static int Helpers()
    {
        return Process.GetProcessesByName("SilentPlayerKKT21").Length;
    }

    [Fact]
    public void The_board_of_line_1_opens_with_the_helper_running_until_it_closes()
    {
        Setting("Board_Type:01待ち番型", "SilentPlay:1");
        File.AppendAllText(Ini, "\r\n"); // an empty last line, as an editor may leave
        int before = Helpers();
        int running = -1;
        // The helper count is taken while the board is open, and then the board is closed from
        // inside the answer. running stays at -1 if the board never appears.
        Answer<OperationBoard1366>(b => { running = Helpers(); b.Close(); });
        Loading loading = new Loading();
        loading.Show();
        Assert.Equal(before + 1, running);
        Assert.Equal(0, Helpers());
        Assert.True(loading.IsDisposed);
    }

    [Fact]
    public void A_settings_file_cut_short_is_let_go_after_the_failed_read()
    {
        // Keeping only the first 26 lines makes the read fail partway through.
        File.WriteAllLines(Ini, File.ReadAllLines(Ini).Take(26));
        // Ini_File_Read is private, so it is reached through reflection. Record.Exception absorbs
        // the failure so the test can go on to the write.
        MethodInfo read = typeof(Loading).GetMethod("Ini_File_Read", BindingFlags.Instance | BindingFlags.NonPublic);
        Record.Exception(() => read.Invoke(new Loading(), null)); // line 27 is missing: the read throws
        // This write succeeds only if the failed read has released the file; otherwise it throws
        // and the test fails.
        File.WriteAllText(Ini, ""); // a sharing violation while the reader holds the file
    }

    [Fact]
    public void A_missing_file_is_reported_and_the_program_ends_before_the_board()
    {
        string wav = Path.Combine(BoardCommon.basePath, "sample.wav");
        // sample.wav is moved aside and put back in finally, so later tests find it even when an
        // assertion here fails.
        File.Move(wav, wav + ".away");
        try
        {
            int messages = 0;
            // The answer counts every form it is given and closes each one by setting
            // DialogResult. Exactly one message is expected, and no helper may be left running.
            Answer<Form>(m => { messages++; m.DialogResult = DialogResult.OK; }, true);
            Loading loading = new Loading();
            loading.Show();
            Assert.Equal(1, messages);
            Assert.Equal(0, Helpers());
            Assert.True(loading.IsDisposed);
        }
        finally
        {
            File.Move(wav + ".away", wav);
        }
    }

    [Fact]
    public void An_unknown_board_type_gives_the_settings_message_and_the_program_ends()
    {
        // An unknown Board_Type must raise exactly one message and end the splash.
        Setting("Board_Type:99不明", "SilentPlay:0");
        int messages = 0;
        Answer<Form>(m => { messages++; m.DialogResult = DialogResult.OK; }, true);
        Loading loading = new Loading();
        loading.Show();
        Assert.Equal(1, messages);
        Assert.True(loading.IsDisposed);
    }
}
