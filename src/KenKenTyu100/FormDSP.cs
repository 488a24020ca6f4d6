using System;
using System.Drawing;
using System.Windows.Forms;

namespace KenKenTyu100
{
    /// <summary>
    /// The patient display (1366x768): the called number in button11, the waiting numbers in
    /// textBox1-8, the waiting time, the department and the video. The board that owns it writes
    /// them; textBox81 carries the background colour's name.
    /// </summary>
    public partial class FormDSP : Form
    {
        // The waiting slots 1-8.
        private TextBox[] boxes;

        public FormDSP()
        {
            InitializeComponent();
            boxes = new TextBox[] { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8 };
        }

        /// <summary>
        /// Shows the display at the top left of the last screen, owned by the board, once the
        /// board's message loop runs: Mono disables every form open when a modal loop starts, and
        /// the board runs as Loading's dialog, so a display shown earlier would take no clicks.
        /// </summary>
        public void ShowOn(Form board)
        {
            Screen[] screens = Screen.AllScreens;
            Location = screens[screens.Length - 1].Bounds.Location;
            board.BeginInvoke(new Action(() => Show(board)));
        }

        /// <summary>
        /// Slot 0 goes on button11, slot n on textBox n.
        /// </summary>
        public void ShowNumbers(string[] d_Display_c)
        {
            button11.Text = d_Display_c[0];
            for (int i = 1; i < d_Display_c.Length; i++)
            {
                boxes[i - 1].Text = d_Display_c[i];
            }
        }

        /// <summary>
        /// Colours the called number and the waiting numbers (normal: Yellow and White).
        /// </summary>
        public void NumberColors(Color called, Color waiting)
        {
            button11.ForeColor = called;
            foreach (TextBox box in boxes)
            {
                box.ForeColor = waiting;
            }
        }

        /// <summary>
        /// The big-letter boards' layout: four slots in larger letters, the waiting time in
        /// textBox19, no video.
        /// </summary>
        public void BigLetters()
        {
            foreach (Control c in new Control[] { textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, axWindowsMediaPlayer2 })
            {
                c.Visible = false;
            }
            textBox19.Visible = true;
            button11.Width = textBox3.Right - button11.Left;
            button11.Font = new Font(button11.Font.FontFamily, 160F, FontStyle.Bold);
            foreach (TextBox box in new TextBox[] { textBox1, textBox2, textBox3 })
            {
                box.Font = new Font(box.Font.FontFamily, 90F);
            }
        }

        private void FormDSP_Load(object sender, EventArgs e)
        {
            // One monitor: the display covers the board, so it offers a way back.
            button1.Visible = Screen.AllScreens.Length == 1;
        }

        private void textBox81_TextChanged(object sender, EventArgs e)
        {
            BackColor = Color.FromName(textBox81.Text);
            foreach (Control c in Controls)
            {
                if (c is TextBox)
                {
                    c.BackColor = BackColor;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Owner.BringToFront();
        }
    }
}
