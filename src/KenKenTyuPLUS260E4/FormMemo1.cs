using System.Windows.Forms;

namespace KenKenTyuPLUS260E4
{
    /// <summary>
    /// Memo 1: a sizeable window whose textBox1 the board fills and saves.
    /// </summary>
    public partial class FormMemo1 : Form
    {
        public FormMemo1()
        {
            InitializeComponent();
        }
    }
}
