using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace KenKenTyu100
{
    /// <summary>
    /// Shows configPLUS260K.ini as text. 保存 writes it back in UTF-8 and closes; 閉じる closes
    /// without writing.
    /// </summary>
    public partial class ConfigBoard : Form
    {
        private string configFile = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "configPLUS260K.ini");

        public ConfigBoard()
        {
            InitializeComponent();
        }

        private void ConfigBoard_Load(object sender, EventArgs e)
        {
            textBox1.Lines = File.ReadAllLines(configFile);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            File.WriteAllLines(configFile, textBox1.Lines, Encoding.UTF8);
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
