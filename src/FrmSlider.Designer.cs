namespace PocketSlider
{
    partial class FrmSlider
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuMenu = new System.Windows.Forms.MenuItem();
            this.mnuNew = new System.Windows.Forms.MenuItem();
            this.mnuSelectPicture = new System.Windows.Forms.MenuItem();
            this.mnuCapturePicture = new System.Windows.Forms.MenuItem();
            this.mnuScramble = new System.Windows.Forms.MenuItem();
            this.mnuCheat = new System.Windows.Forms.MenuItem();
            this.mnuConfiguration = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnuMenu);
            this.mainMenu1.MenuItems.Add(this.mnuAbout);
            // 
            // mnuMenu
            // 
            this.mnuMenu.MenuItems.Add(this.mnuNew);
            this.mnuMenu.MenuItems.Add(this.mnuScramble);
            this.mnuMenu.MenuItems.Add(this.mnuCheat);
            this.mnuMenu.MenuItems.Add(this.mnuConfiguration);
            this.mnuMenu.MenuItems.Add(this.mnuExit);
            this.mnuMenu.Text = "Menu";
            // 
            // mnuNew
            // 
            this.mnuNew.MenuItems.Add(this.mnuSelectPicture);
            this.mnuNew.MenuItems.Add(this.mnuCapturePicture);
            this.mnuNew.Text = "New";
            // 
            // mnuSelectPicture
            // 
            this.mnuSelectPicture.Text = "Select Picture";
            this.mnuSelectPicture.Click += new System.EventHandler(this.mnuSelectPicture_Click);
            // 
            // mnuCapturePicture
            // 
            this.mnuCapturePicture.Text = "Capture Picture";
            this.mnuCapturePicture.Click += new System.EventHandler(this.mnuCapturePicture_Click);
            // 
            // mnuScramble
            // 
            this.mnuScramble.Enabled = false;
            this.mnuScramble.Text = "Scramble";
            this.mnuScramble.Click += new System.EventHandler(this.mnuScramble_Click);
            // 
            // mnuCheat
            // 
            this.mnuCheat.Enabled = false;
            this.mnuCheat.Text = "Cheat";
            this.mnuCheat.Click += new System.EventHandler(this.mnuCheat_Click);
            // 
            // mnuConfiguration
            // 
            this.mnuConfiguration.Text = "Configuration";
            this.mnuConfiguration.Click += new System.EventHandler(this.mnuConfiguration_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 240);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.pictureBox1);
            this.Menu = this.mainMenu1;
            this.Name = "FrmSlider";
            this.Text = "Pocket Slider";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmSlider_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmSlider_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmSlider_MouseMove);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.MenuItem mnuMenu;
        private System.Windows.Forms.MenuItem mnuSelectPicture;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.MenuItem mnuCapturePicture;
        private System.Windows.Forms.MenuItem mnuScramble;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.MenuItem mnuConfiguration;
        private System.Windows.Forms.MenuItem mnuExit;
        private System.Windows.Forms.MenuItem mnuAbout;
        private System.Windows.Forms.MenuItem mnuNew;
        private System.Windows.Forms.MenuItem mnuCheat;
    }
}
