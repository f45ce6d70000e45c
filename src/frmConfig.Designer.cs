namespace PocketSlider
{
    partial class frmConfig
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
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.chkVibrate = new System.Windows.Forms.CheckBox();
            this.pnlVibrate = new System.Windows.Forms.Panel();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.radioAccelerometer = new System.Windows.Forms.RadioButton();
            this.radioShake = new System.Windows.Forms.RadioButton();
            this.chkNumbers = new System.Windows.Forms.CheckBox();
            this.chkGray = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlVibrate.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSound
            // 
            this.chkSound.Location = new System.Drawing.Point(8, 4);
            this.chkSound.Name = "chkSound";
            this.chkSound.Size = new System.Drawing.Size(224, 22);
            this.chkSound.Text = "Sound";
            // 
            // chkVibrate
            // 
            this.chkVibrate.Location = new System.Drawing.Point(8, 28);
            this.chkVibrate.Name = "chkVibrate";
            this.chkVibrate.Size = new System.Drawing.Size(224, 22);
            this.chkVibrate.Text = "Vibrate";
            this.chkVibrate.CheckStateChanged += new System.EventHandler(this.chkVibrate_CheckStateChanged);
            this.chkVibrate.CheckedChanged += new System.EventHandler(this.chkVibrate_CheckStateChanged);
            // 
            // pnlVibrate
            // 
            this.pnlVibrate.Controls.Add(this.trackBar1);
            this.pnlVibrate.Controls.Add(this.txtTime);
            this.pnlVibrate.Location = new System.Drawing.Point(8, 52);
            this.pnlVibrate.Name = "pnlVibrate";
            this.pnlVibrate.Size = new System.Drawing.Size(224, 70);
            this.pnlVibrate.Visible = false;
            // 
            // trackBar1
            // 
            this.trackBar1.LargeChange = 100;
            this.trackBar1.Location = new System.Drawing.Point(0, 0);
            this.trackBar1.Maximum = 1000;
            this.trackBar1.Minimum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(224, 40);
            this.trackBar1.SmallChange = 50;
            this.trackBar1.TickFrequency = 100;
            this.trackBar1.Value = 100;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(0, 44);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(224, 21);
            this.txtTime.Text = "Vibrate Time:100Ms";
            // 
            // radioAccelerometer
            // 
            this.radioAccelerometer.Location = new System.Drawing.Point(8, 126);
            this.radioAccelerometer.Name = "radioAccelerometer";
            this.radioAccelerometer.Size = new System.Drawing.Size(224, 22);
            this.radioAccelerometer.Text = "Accelerometer";
            // 
            // radioShake
            // 
            this.radioShake.Location = new System.Drawing.Point(8, 150);
            this.radioShake.Name = "radioShake";
            this.radioShake.Size = new System.Drawing.Size(224, 22);
            this.radioShake.Text = "Shake";
            // 
            // chkNumbers
            // 
            this.chkNumbers.Location = new System.Drawing.Point(8, 176);
            this.chkNumbers.Name = "chkNumbers";
            this.chkNumbers.Size = new System.Drawing.Size(224, 22);
            this.chkNumbers.Text = "Show Numbers";
            // 
            // chkGray
            // 
            this.chkGray.Location = new System.Drawing.Point(8, 200);
            this.chkGray.Name = "chkGray";
            this.chkGray.Size = new System.Drawing.Size(224, 22);
            this.chkGray.Text = "Gray Scale";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(8, 236);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(72, 24);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(160, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.chkSound);
            this.Controls.Add(this.chkVibrate);
            this.Controls.Add(this.pnlVibrate);
            this.Controls.Add(this.radioAccelerometer);
            this.Controls.Add(this.radioShake);
            this.Controls.Add(this.chkNumbers);
            this.Controls.Add(this.chkGray);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmConfig";
            this.Text = "Configuration";
            this.pnlVibrate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkSound;
        private System.Windows.Forms.CheckBox chkVibrate;
        private System.Windows.Forms.Panel pnlVibrate;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.RadioButton radioAccelerometer;
        private System.Windows.Forms.RadioButton radioShake;
        private System.Windows.Forms.CheckBox chkNumbers;
        private System.Windows.Forms.CheckBox chkGray;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
