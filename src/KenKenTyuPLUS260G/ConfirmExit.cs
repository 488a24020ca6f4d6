using System.Windows.Forms;

namespace KenKenTyuPLUS260G
{
    /// <summary>
    /// Asks the operator to confirm. The caller sets the message and colours; button3 answers OK,
    /// button4 Cancel.
    /// </summary>
    public partial class ConfirmExit : Form
    {
        public ConfirmExit()
        {
            InitializeComponent();
        }
    }
}
