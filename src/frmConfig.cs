/*
 * A settings dialog: the constructor copies a Configuration into the check boxes, radio buttons
 * and track bar. OK writes the controls back into it, serializes it to an XML file, raises Changed
 * with it and closes, while Cancel closes with nothing written.
 */
using System;
using System.Windows.Forms;
using OpenNETCF.IO;
using System.IO;
using System.Xml.Serialization;

namespace PocketSlider
{
    public partial class frmConfig : Form
    {

        /// <summary>
        /// Signature for Changed; the handler receives the edited settings after they have been
        /// saved.
        /// </summary>
        public delegate void CallBack(Configuration c);

        public event CallBack Changed;
        

        private Configuration _myConfig;

        /// <summary>
        /// The settings the dialog shows and edits, handed in by the game.
        /// </summary>
        public Configuration MyConfig
        {
            get { return _myConfig; }
            set { _myConfig = value; }
        }

        /// <summary>
        /// MyConfig is set before InitializeComponent, and SetInitialVariables runs after it
        /// because it fills controls that must already exist.
        /// </summary>
        public frmConfig(Configuration myConfig)
        {
            MyConfig = myConfig;
            InitializeComponent();
            SetInitialVariables();
        }

        #region "Object Methods"
        private void SetInitialVariables()
        {
            // The track bar and its label are loaded only when vibration is on; otherwise they
            // keep their designer values.
            if (MyConfig.Vibrate)
            {
                trackBar1.Value = MyConfig.VibrateTime;
                txtTime.Text = "Vibrate Time:" + MyConfig.VibrateTime.ToString() + "Ms";
            }

            // The two radio buttons are set as opposites from one flag.
            radioAccelerometer.Checked = MyConfig.Accelerometer;
            radioShake.Checked = !MyConfig.Accelerometer;


            chkGray.Checked = MyConfig.GrayScale;
            chkNumbers.Checked = MyConfig.ShowNumbers;
            chkVibrate.Checked = MyConfig.Vibrate;
            chkSound.Checked = MyConfig.SoundOn;
        }

        private void OkClicked()
        {
            MyConfig.SoundOn = chkSound.Checked;
            MyConfig.GrayScale = chkGray.Checked;
            MyConfig.Vibrate = chkVibrate.Checked;
            MyConfig.VibrateTime = trackBar1.Value;
            MyConfig.ShowNumbers = chkNumbers.Checked;
            MyConfig.Accelerometer = radioAccelerometer.Checked;

            // Saving comes before Changed; SaveConfiguration only reports a failed save, so
            // Changed is still raised.
            SaveConfiguration();
            if (Changed != null)
                Changed(MyConfig);

            
            this.Close();
        }

        public void SaveConfiguration()
        {
            // FileMode.Create replaces any earlier file; any exception ends in a message box
            // rather than reaching the caller.
            try
            {
                // Create the serializer
                XmlSerializer s = new XmlSerializer(typeof(Configuration));

                // Create the output stream
                FileStream fs = new FileStream(@"\my configs.xml", FileMode.Create);

                // Serialize
                s.Serialize(fs, MyConfig);

                // Close the stream
                fs.Close();
            }
            catch
            {
                MessageBox.Show ("Error saving configuration.");
            }
        }



        #endregion

        #region "Form Events"

        private void btnOk_Click(object sender, EventArgs e)
        {
            OkClicked();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        private void chkVibrate_CheckStateChanged(object sender, EventArgs e)
        {
            // Shows the vibrate-time panel only while vibration is ticked.
            pnlVibrate.Visible = ((CheckBox)sender).Checked;
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            txtTime.Text = "Vibrate Time:" + trackBar1.Value.ToString() + "Ms";
        }
    }
}
