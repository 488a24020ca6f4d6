namespace ElviDor
{
    partial class OBoard1366B1S3
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBox1011 = new System.Windows.Forms.TextBox();
            this.Button1001 = new System.Windows.Forms.Button();
            this.button1002 = new System.Windows.Forms.Button();
            this.button1007 = new System.Windows.Forms.Button();
            this.button1008 = new System.Windows.Forms.Button();
            this.button1009 = new System.Windows.Forms.Button();
            this.button1010 = new System.Windows.Forms.Button();
            this.button1011 = new System.Windows.Forms.Button();
            this.button1012 = new System.Windows.Forms.Button();
            this.button1013 = new System.Windows.Forms.Button();
            this.button1014 = new System.Windows.Forms.Button();
            this.button1023 = new System.Windows.Forms.Button();
            this.button1003 = new System.Windows.Forms.Button();
            this.button1004 = new System.Windows.Forms.Button();
            this.button1019 = new System.Windows.Forms.Button();
            this.button1017 = new System.Windows.Forms.Button();
            this.button1018 = new System.Windows.Forms.Button();
            this.button1015 = new System.Windows.Forms.Button();
            this.button1016 = new System.Windows.Forms.Button();
            this.button1005 = new System.Windows.Forms.Button();
            this.button1020 = new System.Windows.Forms.Button();
            this.textBox66 = new System.Windows.Forms.TextBox();
            this.button1006 = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.textBox61 = new System.Windows.Forms.TextBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // textBox1011
            // 
            this.textBox1011.Font = new System.Drawing.Font("Yu Gothic UI", 36F);
            this.textBox1011.Location = new System.Drawing.Point(20, 20);
            this.textBox1011.Size = new System.Drawing.Size(220, 72);
            this.textBox1011.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox1011.Name = "textBox1011";
            // 
            // Button1001
            // 
            this.Button1001.BackColor = System.Drawing.Color.AliceBlue;
            this.Button1001.Font = new System.Drawing.Font("Yu Gothic UI", 20F);
            this.Button1001.Location = new System.Drawing.Point(250, 20);
            this.Button1001.Size = new System.Drawing.Size(100, 72);
            this.Button1001.Text = "決定";
            this.Button1001.Name = "Button1001";
            this.Button1001.Click += new System.EventHandler(this.Button1001_Click);
            // 
            // button1002
            // 
            this.button1002.BackColor = System.Drawing.Color.AliceBlue;
            this.button1002.Font = new System.Drawing.Font("Yu Gothic UI", 60F);
            this.button1002.Location = new System.Drawing.Point(20, 130);
            this.button1002.Size = new System.Drawing.Size(460, 140);
            this.button1002.Name = "button1002";
            this.button1002.Click += new System.EventHandler(this.slotButton_Click);
            // 
            // button1007
            // 
            this.button1007.BackColor = System.Drawing.Color.AliceBlue;
            this.button1007.Font = new System.Drawing.Font("Yu Gothic UI", 48F);
            this.button1007.Location = new System.Drawing.Point(20, 275);
            this.button1007.Size = new System.Drawing.Size(150, 190);
            this.button1007.Name = "button1007";
            this.button1007.Click += new System.EventHandler(this.slotButton_Click);
            // 
            // button1008
            // 
            this.button1008.BackColor = System.Drawing.Color.AliceBlue;
            this.button1008.Font = new System.Drawing.Font("Yu Gothic UI", 48F);
            this.button1008.Location = new System.Drawing.Point(175, 275);
            this.button1008.Size = new System.Drawing.Size(150, 190);
            this.button1008.Name = "button1008";
            this.button1008.Click += new System.EventHandler(this.slotButton_Click);
            // 
            // button1009
            // 
            this.button1009.BackColor = System.Drawing.Color.AliceBlue;
            this.button1009.Font = new System.Drawing.Font("Yu Gothic UI", 48F);
            this.button1009.Location = new System.Drawing.Point(330, 275);
            this.button1009.Size = new System.Drawing.Size(150, 190);
            this.button1009.Name = "button1009";
            this.button1009.Click += new System.EventHandler(this.slotButton_Click);
            // 
            // button1010
            // 
            this.button1010.BackColor = System.Drawing.Color.AliceBlue;
            this.button1010.Font = new System.Drawing.Font("Yu Gothic UI", 48F);
            this.button1010.Location = new System.Drawing.Point(20, 275);
            this.button1010.Size = new System.Drawing.Size(150, 190);
            this.button1010.Visible = false;
            this.button1010.Name = "button1010";
            // 
            // button1011
            // 
            this.button1011.BackColor = System.Drawing.Color.AliceBlue;
            this.button1011.Font = new System.Drawing.Font("Yu Gothic UI", 48F);
            this.button1011.Location = new System.Drawing.Point(20, 275);
            this.button1011.Size = new System.Drawing.Size(150, 190);
            this.button1011.Visible = false;
            this.button1011.Name = "button1011";
            // 
            // button1012
            // 
            this.button1012.BackColor = System.Drawing.Color.AliceBlue;
            this.button1012.Font = new System.Drawing.Font("Yu Gothic UI", 48F);
            this.button1012.Location = new System.Drawing.Point(20, 275);
            this.button1012.Size = new System.Drawing.Size(150, 190);
            this.button1012.Visible = false;
            this.button1012.Name = "button1012";
            // 
            // button1013
            // 
            this.button1013.BackColor = System.Drawing.Color.AliceBlue;
            this.button1013.Font = new System.Drawing.Font("Yu Gothic UI", 48F);
            this.button1013.Location = new System.Drawing.Point(20, 275);
            this.button1013.Size = new System.Drawing.Size(150, 190);
            this.button1013.Visible = false;
            this.button1013.Name = "button1013";
            // 
            // button1014
            // 
            this.button1014.BackColor = System.Drawing.Color.AliceBlue;
            this.button1014.Font = new System.Drawing.Font("Yu Gothic UI", 48F);
            this.button1014.Location = new System.Drawing.Point(20, 275);
            this.button1014.Size = new System.Drawing.Size(150, 190);
            this.button1014.Visible = false;
            this.button1014.Name = "button1014";
            // 
            // button1023
            // 
            this.button1023.Font = new System.Drawing.Font("Yu Gothic UI", 14F);
            this.button1023.Location = new System.Drawing.Point(20, 480);
            this.button1023.Size = new System.Drawing.Size(220, 60);
            this.button1023.Text = "待ち時間設定";
            this.button1023.Name = "button1023";
            this.button1023.Click += new System.EventHandler(this.button1023_Click);
            // 
            // button1003
            // 
            this.button1003.Font = new System.Drawing.Font("Yu Gothic UI", 20F);
            this.button1003.Location = new System.Drawing.Point(20, 480);
            this.button1003.Size = new System.Drawing.Size(220, 60);
            this.button1003.Text = "待ち時間";
            this.button1003.Name = "button1003";
            this.button1003.Click += new System.EventHandler(this.button1003_Click);
            // 
            // button1004
            // 
            this.button1004.Font = new System.Drawing.Font("Yu Gothic UI", 14F);
            this.button1004.Location = new System.Drawing.Point(250, 480);
            this.button1004.Size = new System.Drawing.Size(110, 60);
            this.button1004.Text = "チャイム";
            this.button1004.Name = "button1004";
            this.button1004.Click += new System.EventHandler(this.button1004_Click);
            // 
            // button1019
            // 
            this.button1019.Font = new System.Drawing.Font("Yu Gothic UI", 14F);
            this.button1019.Location = new System.Drawing.Point(370, 480);
            this.button1019.Size = new System.Drawing.Size(110, 60);
            this.button1019.Text = "一括クリア";
            this.button1019.Name = "button1019";
            this.button1019.Click += new System.EventHandler(this.button1019_Click);
            // 
            // button1017
            // 
            this.button1017.Font = new System.Drawing.Font("Yu Gothic UI", 14F);
            this.button1017.Location = new System.Drawing.Point(20, 550);
            this.button1017.Size = new System.Drawing.Size(220, 50);
            this.button1017.Text = "読み上げ文コピー";
            this.button1017.Name = "button1017";
            this.button1017.Click += new System.EventHandler(this.button1017_Click);
            // 
            // button1018
            // 
            this.button1018.Font = new System.Drawing.Font("Yu Gothic UI", 14F);
            this.button1018.Location = new System.Drawing.Point(20, 550);
            this.button1018.Size = new System.Drawing.Size(220, 50);
            this.button1018.Text = "読み上げ文コピー ";
            this.button1018.Name = "button1018";
            this.button1018.Click += new System.EventHandler(this.button1018_Click);
            // 
            // button1015
            // 
            this.button1015.Font = new System.Drawing.Font("Yu Gothic UI", 14F);
            this.button1015.Location = new System.Drawing.Point(250, 550);
            this.button1015.Size = new System.Drawing.Size(110, 50);
            this.button1015.Text = "メモ1";
            this.button1015.Name = "button1015";
            this.button1015.Click += new System.EventHandler(this.button1015_Click);
            // 
            // button1016
            // 
            this.button1016.Font = new System.Drawing.Font("Yu Gothic UI", 14F);
            this.button1016.Location = new System.Drawing.Point(370, 550);
            this.button1016.Size = new System.Drawing.Size(110, 50);
            this.button1016.Text = "メモ2";
            this.button1016.Name = "button1016";
            this.button1016.Click += new System.EventHandler(this.button1016_Click);
            // 
            // button1005
            // 
            this.button1005.Font = new System.Drawing.Font("Yu Gothic UI", 14F);
            this.button1005.Location = new System.Drawing.Point(20, 610);
            this.button1005.Size = new System.Drawing.Size(110, 50);
            this.button1005.Text = "設定";
            this.button1005.Name = "button1005";
            this.button1005.Click += new System.EventHandler(this.button1005_Click);
            // 
            // button1020
            // 
            this.button1020.Font = new System.Drawing.Font("Yu Gothic UI", 14F);
            this.button1020.Location = new System.Drawing.Point(140, 610);
            this.button1020.Size = new System.Drawing.Size(100, 50);
            this.button1020.Text = "画面保存";
            this.button1020.Name = "button1020";
            this.button1020.Click += new System.EventHandler(this.button1020_Click);
            // 
            // textBox66
            // 
            this.textBox66.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.textBox66.Location = new System.Drawing.Point(250, 620);
            this.textBox66.ReadOnly = true;
            this.textBox66.Size = new System.Drawing.Size(110, 30);
            this.textBox66.TabStop = false;
            this.textBox66.Text = "更新時間";
            this.textBox66.Name = "textBox66";
            // 
            // button1006
            // 
            this.button1006.Font = new System.Drawing.Font("Yu Gothic UI", 14F);
            this.button1006.Location = new System.Drawing.Point(370, 610);
            this.button1006.Size = new System.Drawing.Size(110, 50);
            this.button1006.Text = "終了";
            this.button1006.Name = "button1006";
            this.button1006.Click += new System.EventHandler(this.button1006_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(500, 130);
            this.pictureBox3.Size = new System.Drawing.Size(400, 225);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // Mono loads an ImageLocation through one WebClient, which throws when the next capture comes during a load.
            this.pictureBox3.WaitOnLoad = true;
            this.pictureBox3.Name = "pictureBox3";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Gray;
            this.pictureBox5.Location = new System.Drawing.Point(500, 130);
            this.pictureBox5.Size = new System.Drawing.Size(400, 225);
            this.pictureBox5.Name = "pictureBox5";
            // 
            // textBox61
            // 
            this.textBox61.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.textBox61.Location = new System.Drawing.Point(680, 360);
            this.textBox61.ReadOnly = true;
            this.textBox61.Size = new System.Drawing.Size(220, 30);
            this.textBox61.TabStop = false;
            this.textBox61.Name = "textBox61";
            // 
            // timer2
            // 
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 1500;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // OBoard1366B1S3
            // 
            this.AcceptButton = this.Button1001;
            this.ClientSize = new System.Drawing.Size(1340, 680);
            this.Controls.Add(this.textBox1011);
            this.Controls.Add(this.Button1001);
            this.Controls.Add(this.button1002);
            this.Controls.Add(this.button1007);
            this.Controls.Add(this.button1008);
            this.Controls.Add(this.button1009);
            this.Controls.Add(this.button1010);
            this.Controls.Add(this.button1011);
            this.Controls.Add(this.button1012);
            this.Controls.Add(this.button1013);
            this.Controls.Add(this.button1014);
            this.Controls.Add(this.button1023);
            this.Controls.Add(this.button1003);
            this.Controls.Add(this.button1004);
            this.Controls.Add(this.button1019);
            this.Controls.Add(this.button1017);
            this.Controls.Add(this.button1018);
            this.Controls.Add(this.button1015);
            this.Controls.Add(this.button1016);
            this.Controls.Add(this.button1005);
            this.Controls.Add(this.button1020);
            this.Controls.Add(this.textBox66);
            this.Controls.Add(this.button1006);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.textBox61);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "OBoard1366B1S3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "待ち番型大きい文字";
            this.Load += new System.EventHandler(this.OBoard1366B1S3_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox1011;
        private System.Windows.Forms.Button Button1001;
        private System.Windows.Forms.Button button1002;
        private System.Windows.Forms.Button button1007;
        private System.Windows.Forms.Button button1008;
        private System.Windows.Forms.Button button1009;
        private System.Windows.Forms.Button button1010;
        private System.Windows.Forms.Button button1011;
        private System.Windows.Forms.Button button1012;
        private System.Windows.Forms.Button button1013;
        private System.Windows.Forms.Button button1014;
        private System.Windows.Forms.Button button1023;
        private System.Windows.Forms.Button button1003;
        private System.Windows.Forms.Button button1004;
        private System.Windows.Forms.Button button1019;
        private System.Windows.Forms.Button button1017;
        private System.Windows.Forms.Button button1018;
        private System.Windows.Forms.Button button1015;
        private System.Windows.Forms.Button button1016;
        private System.Windows.Forms.Button button1005;
        private System.Windows.Forms.Button button1020;
        private System.Windows.Forms.TextBox textBox66;
        private System.Windows.Forms.Button button1006;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.TextBox textBox61;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
    }
}
