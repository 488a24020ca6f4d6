using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElviDor;
using KenKenTyuLight150A;
using Xunit;

public class CallTests : BoardTest
{
    [Theory]
    [InlineData(typeof(OB1366Video))]
    [InlineData(typeof(OBoard1366B1S3))]
    public void Waiting_type_calls_the_number_and_the_following_ones_wait(Type type)
    {
        Open(type);
        Call("12");
        Assert.Equal("12", Field<Button>("button1002").Text);
        Assert.Equal("13", Field<Button>("button1007").Text);
        Assert.Equal("12", Live.button11.Text);
        Assert.Equal("15", Live.textBox3.Text);
        Assert.True(Field<Timer>("timer2").Enabled);
    }
}
