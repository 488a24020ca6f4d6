namespace KenKenTyuPLUS260E4
{
    partial class FormMemo2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox1 = new KenKenTyuPLUS260E4.MemoTextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // FormMemo2
            // 
            this.ClientSize = new System.Drawing.Size(300, 105);
            this.Controls.Add(this.textBox1);
            this.Name = "FormMemo2";
            this.ShowInTaskbar = false;
            this.Text = "メモ2";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public KenKenTyuPLUS260E4.MemoTextBox textBox1;
    }
}
