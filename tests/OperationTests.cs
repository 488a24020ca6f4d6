/*
 * Exercises the board's remaining buttons, one theory each. Any dialog a click raises is answered
 * through Answer, which is registered before that click. The tests then check the board, the Live
 * display, the clipboard, the settings file and the files written on exit. Several tests check a
 * swap between two overlapping controls through InFront, which compares their order in the board's
 * control collection. Video and non-Video boards name some controls differently, so those tests
 * choose the control name from the type's name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KenKenTyu100;
using KenKenTyuPLUS260G;
using Xunit;

// The board's other buttons: bulk clear, waiting time, chime, settings, exit, clipboard,
// screenshot, video, mask and lamp.
public class OperationTests : BoardTest
{
    /// <summary>
    /// Video boards show the waiting time in the Live display's textBox9, and the other boards in
    /// textBox19.
    /// </summary>
    private string WaitingTimeShown(Type type)
    {
        return type.Name.Contains("Video") ? Live.textBox9.Text : Live.textBox19.Text;
    }

    /// <summary>
    /// In a Controls collection, a lower child index is drawn above a higher one. So true means
    /// upper covers lower.
    /// </summary>
    private bool InFront(string upper, string lower)
    {
        return board.Controls.GetChildIndex(Field<Control>(upper)) < board.Controls.GetChildIndex(Field<Control>(lower));
    }

    [Theory]
    [Boards]
    public void Bulk_clear_empties_every_slot_on_OK_and_nothing_on_Cancel(Type type)
    {
        Open(type);
        Call("12");
        // button4 answers Cancel and button3 answers OK, so only the second bulk clear empties the
        // slots, the Live display and button1002.
        Answer<ConfirmExit>(c => c.button4.PerformClick());
        Click("button1019");
        Assert.Equal("12", Slots[0]);
        Answer<ConfirmExit>(c => c.button3.PerformClick());
        Click("button1019");
        Assert.All(Slots, s => Assert.Equal("", s));
        Assert.Equal("", Live.button11.Text);
        Assert.Equal("", Field<Button>("button1002").Text);
    }

    [Theory]
    [Boards]
    public void The_waiting_time_goes_on_the_button_and_the_display_and_an_empty_box_unsets_it(Type type)
    {
        Open(type);
        // button1 of the waiting-time form applies the typed text and button2 discards it, so the
        // second answer leaves the earlier value on button1003.
        Answer<WaitingTimeBoard>(w => { w.textBox1.Text = "約30分"; w.button1.PerformClick(); });
        Click("button1023");
        Assert.Equal("約30分", Field<Button>("button1003").Text);
        Assert.Equal("約30分", WaitingTimeShown(type));
        // With a time set, button1003 lies above button1023. Unsetting the time swaps them back
        // and restores the placeholder text on the display.
        Assert.True(InFront("button1003", "button1023"));
        Answer<WaitingTimeBoard>(w => { w.textBox1.Text = "1時間"; w.button2.PerformClick(); });
        Click("button1003");
        Assert.Equal("約30分", Field<Button>("button1003").Text);
        Answer<WaitingTimeBoard>(w => { w.textBox1.Text = ""; w.button1.PerformClick(); });
        Click("button1003");
        Assert.Equal("待ち時間", WaitingTimeShown(type));
        Assert.True(InFront("button1023", "button1003"));
    }

    [Theory]
    [Boards("addOB1366Video")]
    public void The_chime_pauses_the_preview_until_timer5_resumes_it(Type type)
    {
        Open(type);
        Click("button1004");
        Assert.EndsWith("一時停止", Field<AxWMPLib.AxWindowsMediaPlayer>("axWindowsMediaPlayer1").Text);
        // The test waits for timer5 to stop, then expects the preview to be playing again.
        Assert.True(WaitFor(() => !Field<Timer>("timer5").Enabled));
        Assert.EndsWith("再生中", Field<AxWMPLib.AxWindowsMediaPlayer>("axWindowsMediaPlayer1").Text);
    }

    [Theory]
    [Boards]
    public void Saved_settings_apply_at_once(Type type)
    {
        Open(type);
        // Five settings lines are rewritten in the config editor's text before button1 saves them.
        // Each assertion after the click checks that one of them took effect without a restart:
        // the colour on both displays, the department label, the capture timing, the screenshot
        // button disabled by ScrShotBtn:0, and the mask picture brought to the front by
        // Mask_Pict_:1.
        Answer<ConfigBoard>(c =>
        {
            c.textBox1.Lines = c.textBox1.Lines.Select(l => l.StartsWith("Form_Color:") ? "Form_Color:DarkGreen" : l.StartsWith("Dept_Name_:") ? "Dept_Name_:外科"
                : l.StartsWith("Cap_Timing:") ? "Cap_Timing:2000" : l.StartsWith("ScrShotBtn:") ? "ScrShotBtn:0" : l.StartsWith("Mask_Pict_:") ? "Mask_Pict_:1" : l).ToArray();
            c.button1.PerformClick();
        });
        Click("button1005");
        Assert.Equal(Color.DarkGreen, Field<FormDSP>("formDSP").BackColor);
        Assert.Equal(Color.DarkGreen, Field<FormDSP1280>("formDSP1280").BackColor);
        Assert.Equal("外科", Live.label1.Text);
        Assert.Equal("設定：2000", Field<TextBox>("textBox61").Text);
        Assert.False(Field<Button>(type.Name.Contains("Video") ? "button1022" : "button1020").Enabled);
        Assert.True(InFront("pictureBox5", "pictureBox3"));
    }

    [Theory]
    [Boards]
    public void A_change_that_needs_a_restart_offers_to_exit_and_OK_saves_and_exits(Type type)
    {
        Open(type);
        Click("button1016");
        Field<KenKenTyuPLUS260E4.FormMemo2>("fm2").textBox1.Text = "午後休診";
        // A changed Resolution must bring up the exit confirmation. Answering OK closes the board
        // after saving both the new Resolution and the memo text typed earlier.
        Answer<ConfigBoard>(c =>
        {
            c.textBox1.Lines = c.textBox1.Lines.Select(l => l.StartsWith("Resolution:") ? "Resolution:1" : l).ToArray();
            c.button1.PerformClick();
        });
        bool offered = false;
        Answer<ConfirmExit>(c => { offered = true; c.button3.PerformClick(); });
        Click("button1005");
        Assert.True(offered);
        Assert.True(board.IsDisposed);
        Assert.Equal("Resolution:1", File.ReadAllLines(Ini)[14]);
        Assert.Equal("Memo2_Text:午後休診", File.ReadAllLines(Ini)[30]);
    }

    [Theory]
    [Boards]
    public void Exit_stays_on_Cancel_and_on_OK_saves_copies_the_phone_image_and_closes(Type type)
    {
        string phone = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        Open(type, "Phone_Use_:1", "Phone_Path:" + phone);
        // Cancel comes first, so the same click must leave the board open. The OK answer set later
        // is the one that saves and closes it.
        Answer<ConfirmExit>(c => c.button4.PerformClick());
        Click("button1006");
        Assert.True(board.Visible);
        Click("button1016");
        Field<KenKenTyuPLUS260E4.FormMemo2>("fm2").textBox1.Text = "午後休診";
        if (type.Name.Contains("Video"))
        {
            Field<TextBox>("textBox15").Text = "午後は休診です。";
        }
        Answer<ConfirmExit>(c => c.button3.PerformClick());
        Click("button1006");
        Assert.True(board.IsDisposed);
        string[] saved = File.ReadAllLines(Ini);
        Assert.Equal(37, saved.Length);
        Assert.StartsWith("Memo2_Conf:opened", saved[29]);
        Assert.Equal("Memo2_Text:午後休診", saved[30]);
        if (type.Name.Contains("Video"))
        {
            // The scroll text is saved with a fixed prefix in front of the typed message.
            Assert.Equal("Scroll_Txt:(scrolling message)午後は休診です。", saved[3]);
        }
        // The copy in the phone folder must match direction_board.jpg in basePath byte for byte.
        Assert.Equal(File.ReadAllBytes(Path.Combine(BoardCommon.basePath, "direction_board.jpg")), File.ReadAllBytes(Path.Combine(phone, "番号案内.jpg")));
    }

    [Theory]
    [Boards]
    public void An_exit_whose_phone_image_cannot_be_copied_is_reported_and_still_closes(Type type)
    {
        Open(type, "Phone_Use_:1", "Phone_Path:/nonexistent/folder");
        string message = null;
        // Both answers are registered before the click: the confirmation first, then the message
        // that reports the failed copy. The board must still end up disposed.
        Answer<ConfirmExit>(c => c.button3.PerformClick());
        Answer<KenKenTyuPLUS260G11.CheckMessage>(m => { message = m.textBox1.Text; m.Close(); });
        Click("button1006");
        Assert.StartsWith("スマホで確認用の画像（番号案内.jpg）を保存できません。", message);
        Assert.Contains("KenKenTyuPLUS260K.exe", message);
        Assert.True(board.IsDisposed);
    }

    /// <summary>
    /// What waits after 11 and 12 are called depends on the board type. The waiting types list the
    /// numbers after 12 (eight in one, three in the other), while the adding types list 11, the
    /// number called before.
    /// </summary>
    [Theory]
    [InlineData(typeof(KenKenTyuLight150A.OB1366Video), "13番、14番、15番、16番、17番、18番、19番、20番、")]
    [InlineData(typeof(KenKenTyuLight150A.addOB1366Video), "11番、")]
    [InlineData(typeof(ElviDor.OBoard1366B1S3), "13番、14番、15番、")]
    [InlineData(typeof(ElviDor.addOB1366B1S3), "11番、")]
    public void The_read_aloud_text_goes_to_the_clipboard_by_turns(Type type, string waiting)
    {
        Open(type);
        Call("11");
        Call("12");
        string text = "12番の方、診察室へお入りください。" + waiting + "の方は、待合室でお待ちください。";
        Click("button1017");
        Assert.Equal(text, Clipboard.GetText());
        // The two clipboard buttons take turns. After button1017 copies, button1018 comes to the
        // front, and its copy ends with one extra space.
        Assert.True(InFront("button1018", "button1017"));
        Click("button1018");
        Assert.Equal(text + " ", Clipboard.GetText());
        Assert.True(InFront("button1017", "button1018"));
    }

    [Theory]
    [Boards]
    public void The_screenshot_button_starts_the_helper(Type type)
    {
        string folder = Path.Combine(BoardCommon.basePath, "scrTyu");
        // Old screenshots are deleted and the remaining ones listed before the click, so only a
        // file that appears after the click counts. WaitFor is given a much longer timeout here
        // than in the other tests.
        foreach (string old in Directory.GetFiles(folder, "screenshot_*.png"))
        {
            File.Delete(old);
        }
        Open(type);
        string[] before = Directory.GetFiles(folder, "screenshot_*.png");
        Click(type.Name.Contains("Video") ? "button1022" : "button1020");
        Assert.True(WaitFor(() => Directory.GetFiles(folder, "screenshot_*.png").Except(before).Any(), 60000));
    }

    [Theory]
    [Boards("Video")]
    public void Pause_play_mute_and_unmute_reach_the_preview_and_the_live_player(Type type)
    {
        Open(type);
        // Each button must reach both the preview on the board and the player on the Live display.
        Control[] players = { Field<Control>("axWindowsMediaPlayer1"), Live.axWindowsMediaPlayer2 };
        Click("button1030");
        Assert.All(players, p => Assert.EndsWith("一時停止", p.Text));
        Click("button1039");
        Assert.All(players, p => Assert.EndsWith("再生中", p.Text));
        Click("button1032");
        Assert.All(players, p => Assert.EndsWith("ミュート", p.Text));
        Click("button1033");
        Assert.All(players, p => Assert.EndsWith("再生中", p.Text));
    }

    [Theory]
    [Boards]
    public void Mask_Pict_1_covers_the_capture_preview(Type type)
    {
        Open(type, "Mask_Pict_:1");
        Assert.True(InFront("pictureBox5", "pictureBox3"));
    }

    [Theory]
    [Boards("addOB1366Video")]
    public void The_lamp_blinks_until_a_number_is_called_and_again_after_a_slot_is_finished(Type type)
    {
        Open(type);
        Assert.True(Field<Timer>("timer1").Enabled);
        // Before any call, timer1 is running and Button1001 turns HotPink at some point.
        Assert.True(WaitFor(() => Field<Button>("Button1001").BackColor == Color.HotPink));
        Call("12");
        Assert.False(Field<Timer>("timer1").Enabled);
        Assert.True(Field<Label>("label0").Visible);
        // label0 must be wide enough to show its whole text.
        Assert.True(Field<Label>("label0").PreferredWidth <= Field<Label>("label0").Width);
        Assert.Equal(Color.AliceBlue, Field<Button>("Button1001").BackColor);
        // Clicking button1002, which holds the called number, finishes it, and the lamp starts
        // blinking again.
        Click("button1002");
        Assert.True(Field<Timer>("timer1").Enabled);
    }
}
