/*
 * Checks the memo windows and the patient display across restarts. An open memo's state, position
 * and text are written to the settings file on exit and restored by the next Open. The memos at
 * their default spots must leave every visible board control uncovered. The Resolution and
 * Form_Color settings choose the display form and its colour.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using KenKenTyu100;
using KenKenTyuPLUS260E4;
using KenKenTyuPLUS260G;
using Xunit;

// Memos kept across a restart, and the patient display.
public class MemoAndDisplayTests : BoardTest
{
    [Theory]
    [Boards]
    public void An_open_memo_is_saved_on_exit_and_reopens_at_the_next_start(Type type)
    {
        Open(type);
        Rectangle right = Screen.AllScreens[1].Bounds; // a second monitor right of the first
        board.Location = right.Location;
        Click("button1015");
        FormMemo1 memo = Field<FormMemo1>("fm1");
        // The memo is moved onto the second monitor so the test shows its bounds are restored
        // exactly, not reset to a default spot.
        memo.Location = new Point(right.X + 500, 100);
        Rectangle where = memo.Bounds;
        memo.textBox1.Text = "発熱外来\n午後のみ"; // a line break as Mono's TextBox holds a typed one
        // button3 of the exit confirmation is the answer that saves and closes, as the exit tests
        // in OperationTests also rely on.
        Answer<ConfirmExit>(c => c.button3.PerformClick());
        Click("button1006");
        string[] saved = File.ReadAllLines(Ini);
        Assert.StartsWith("Memo1_Conf:opened", saved[27]);
        // The line break is stored as $| so the memo text fits on one settings line. On load it
        // comes back as CR LF, not as the lone LF typed here.
        Assert.Equal("Memo1_Text:発熱外来$|午後のみ", saved[28]);
        File.AppendAllText(Ini, "\r\n"); // an empty last line, as an editor may leave
        Open(type);
        Assert.True(Field<FormMemo1>("fm1").Visible);
        Assert.Equal(where, Field<FormMemo1>("fm1").Bounds);
        Assert.Equal("発熱外来\r\n午後のみ", Field<FormMemo1>("fm1").textBox1.Text);
        // The second memo was never opened, so its field is still null after the restart.
        Assert.Null(Field<FormMemo2>("fm2"));
    }

    [Theory]
    [Boards]
    public void The_memos_at_their_default_spots_cover_no_control_of_the_board(Type type)
    {
        Open(type);
        Click("button1015");
        Click("button1016");
        foreach (Form memo in new Form[] { Field<FormMemo1>("fm1"), Field<FormMemo2>("fm2") })
        {
            foreach (Control c in board.Controls)
            {
                // A board control's Bounds are relative to the board's client area.
                // RectangleToScreen puts them in the same screen coordinates as the memo's Bounds.
                // Hidden controls are not counted.
                Assert.False(c.Visible && board.RectangleToScreen(c.Bounds).IntersectsWith(memo.Bounds), c.Name + " lies under " + memo.Text);
            }
        }
    }

    [Theory]
    [Boards]
    public void Resolution_1_shows_FormDSP1280_in_Form_Color_with_the_department(Type type)
    {
        Open(type, "Resolution:1", "Form_Color:Maroon");
        FormDSP1280 display = Field<FormDSP1280>("formDSP1280");
        Assert.True(display.Visible);
        Assert.False(Field<FormDSP>("formDSP").Visible);
        Assert.Equal(new Size(1280, 1024), display.ClientSize);
        Assert.Equal(Color.Maroon, display.BackColor);
        Assert.Equal("内科受付", display.label1.Text);
        // Only Video boards are expected to show textBox4 and to report the sample video playing.
        Assert.Equal(type.Name.Contains("Video"), display.textBox4.Visible);
        if (type.Name.Contains("Video"))
        {
            Assert.Equal("sample.mp4 再生中", display.axWindowsMediaPlayer3.Text);
        }
    }
}
