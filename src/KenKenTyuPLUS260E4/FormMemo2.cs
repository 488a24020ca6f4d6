using System.Windows.Forms;

namespace KenKenTyuPLUS260E4
{
    /// <summary>
    /// Memo 2: a sizeable window whose textBox1 the board fills and saves.
    /// </summary>
    public partial class FormMemo2 : Form
    {
        public FormMemo2()
        {
            InitializeComponent();
        }
    }
}
