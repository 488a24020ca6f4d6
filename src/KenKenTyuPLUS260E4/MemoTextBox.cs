using System.Windows.Forms;

namespace KenKenTyuPLUS260E4
{
    /// <summary>
    /// The memo windows' text box. The boards save the memo on one line, with "\r\n" breaks as
    /// "$|"; Mono's TextBox holds a typed break as "\n", which would break the settings file, so
    /// the text is handed out with "\r\n" breaks as on Windows.
    /// </summary>
    public class MemoTextBox : TextBox
    {
        public override string Text
        {
            get { return base.Text.Replace("\r\n", "\n").Replace("\n", "\r\n"); }
            set { base.Text = value; }
        }
    }
}
