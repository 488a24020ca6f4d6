/*
 * Drives the calling flow on the board types under test. Each test opens a board, enters numbers
 * through Call, and then checks the board's buttons, both patient display forms, the blink timer
 * and the capture output. A theory runs once for each board type given by InlineData or the Boards
 * attribute, so one set of assertions covers several board classes. Controls and counters are
 * reached by name through Field, so a renamed field shows up only when the test runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KenKenTyu100;
using Xunit;

// Calling a number, its blink and capture, and finishing it.
public class CallTests : BoardTest
{
    [Theory]
    [InlineData(typeof(KenKenTyuLight150A.OB1366Video))]
    [InlineData(typeof(ElviDor.OBoard1366B1S3))]
    public void Waiting_type_calls_the_number_and_the_following_ones_wait(Type type)
    {
        Open(type);
        Call("12");
        Assert.Equal("12", Field<Button>("button1002").Text);
        Assert.Equal("13", Field<Button>("button1007").Text);
        // Both display forms are checked because only one of them is visible for a given
        // Resolution, and either may be the one on screen.
        foreach (FormDSP display in new[] { Field<FormDSP>("formDSP"), Field<FormDSP1280>("formDSP1280") })
        {
            Assert.Equal("12", display.button11.Text);
            Assert.Equal("15", display.textBox3.Text);
        }
        // The call must start the blink, with timer2 running and BLKcounter freshly set to 6.
        Assert.True(Field<Timer>("timer2").Enabled);
        Assert.Equal(6, Field<int>("BLKcounter"));
    }

    [Theory]
    [Boards("add")]
    public void Adding_type_moves_the_numbers_shown_down_and_the_last_drops_off(Type type)
    {
        Open(type);
        int slots = Slots.Length;
        // Calling one number more than there are slots forces the oldest off the end. With four
        // slots, numbers 1 to 5 are called, the slots read 5, 4, 3, 2, number 1 is gone, and
        // button1002 shows the newest, 5.
        for (int n = 1; n <= slots + 1; n++)
        {
            Call(n.ToString());
        }
        Assert.Equal(Enumerable.Range(2, slots).Reverse().Select(n => n.ToString()), Slots);
        Assert.Equal((slots + 1).ToString(), Field<Button>("button1002").Text);
        // The oldest number still kept, 2, lands in the Live display's last box, for example
        // textBox3 when there are four slots.
        Assert.Equal("2", Field<TextBox>("textBox" + (slots - 1), Live).Text);
    }

    [Theory]
    [Boards]
    public void The_same_number_again_or_an_empty_box_changes_nothing_and_does_not_blink(Type type)
    {
        Open(type);
        Call("12");
        // A copy is taken so the final comparison is against the state right after the first call,
        // not against whatever Slots returns later.
        string[] before = (string[])Slots.Clone();
        Call("12");
        Assert.False(Field<Timer>("timer2").Enabled);
        Call("");
        Assert.False(Field<Timer>("timer2").Enabled);
        Assert.Equal(before, Slots);
    }

    [Theory]
    [Boards]
    public void The_capture_saves_the_patient_screen_and_the_phone_image(Type type)
    {
        // A new temp folder on each run means a file left by an earlier run cannot satisfy the
        // existence check; imgPS.jpg is deleted for the same reason.
        string phone = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        File.Delete(Path.Combine(BoardCommon.basePath, "imgPS.jpg"));
        Open(type, "Phone_Use_:1", "Phone_Path:" + phone, "Cap_Timing:100");
        Call("12");
        // Right after the call, textBox66 starts with the current hour and minute. Once the
        // capture is done, it is replaced by the fixed label checked at the end.
        Assert.Equal(DateTime.Now.ToString("HH:mm"), Field<TextBox>("textBox66").Text.Substring(0, 5));
        Assert.True(WaitFor(() => Field<PictureBox>("pictureBox3").ImageLocation != null));
        Assert.True(File.Exists(Path.Combine(BoardCommon.basePath, "imgPS.jpg")));
        Assert.True(File.Exists(Path.Combine(phone, "番号案内.jpg")));
        Assert.Equal("更新時間", Field<TextBox>("textBox66").Text);
    }

    [Theory]
    [Boards("Video")]
    public void A_phone_image_that_cannot_be_saved_is_reported(Type type)
    {
        string message = null;
        // The answer is registered before Open so it is ready when the message form appears after
        // the delayed capture. Closing the form lets the test go on.
        Answer<KenKenTyuPLUS260G11.CheckMessage>(m => { message = m.textBox1.Text; m.Close(); });
        Open(type, "Phone_Use_:1", "Phone_Path:/nonexistent/folder", "Cap_Timing:100");
        Call("12");
        // The report only comes after the capture delay, so the test waits for it instead of
        // checking at once.
        Assert.True(WaitFor(() => message != null));
        Assert.StartsWith("スマホで確認用にキャプチャーした画像を保存できません。", message);
    }

    [Theory]
    [Boards]
    public void A_slot_button_clears_its_slot_on_the_board_and_both_displays(Type type)
    {
        Open(type);
        Call("11");
        Call("12");
        // button1007 belongs to the second slot, which holds 11 once 12 is called. Clicking it
        // clears only that slot, while slot 0 keeps 12.
        Click("button1007");
        Assert.Equal("", Slots[1]);
        Assert.Equal("", Field<Button>("button1007").Text);
        Assert.Equal("", Field<FormDSP>("formDSP").textBox1.Text);
        Assert.Equal("", Field<FormDSP1280>("formDSP1280").textBox1.Text);
        Assert.Equal("12", Slots[0]);
    }
}
