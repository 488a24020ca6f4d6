using System.Windows.Forms;

namespace KenKenTyuPLUS260G11
{
    /// <summary>
    /// Shows a notice in textBox1 until the operator presses OK.
    /// </summary>
    public partial class CheckMessage : Form
    {
        public CheckMessage()
        {
            InitializeComponent();
        }
    }
}
