using System;
using System.Windows.Forms;

namespace KenKenTyu100
{
    /// <summary>
    /// Edits the waiting time. The caller seeds strParam and reads it back: OK puts the box's text
    /// there (待ち時間, the unset label, when the box is left empty); Cancel leaves it as it was.
    /// </summary>
    public partial class WaitingTimeBoard : Form
    {
        public string strParam;

        public WaitingTimeBoard()
        {
            InitializeComponent();
        }

        private void WaitingTimeBoard_Load(object sender, EventArgs e)
        {
            textBox1.Text = strParam;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            strParam = textBox1.Text == "" ? "待ち時間" : textBox1.Text;
        }
    }
}
