using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PocketSlider
{
    /// <summary>
    /// Form base for FrmSlider. It builds a sensor list docked at the top, hidden at start, and a
    /// readout label docked at the bottom.
    /// </summary>
    public partial class BaseClass : Form
    {
        #region " Protected Vars "

        protected int capturedMessages;              //No of WM2003_SENSEOR_READINGCHANGED messages 
        protected double maxRefreshRate;            //MaxRefreshRate that has been set
        protected double minRefreshRate;            //MinRefreshRate that has been set
        protected double currentRefreshRate;        //Current sensor refreshrate
        protected ListBox lBoxSensors;              //List of available sensors
        protected Label dataFields;                 //Label for driving refreshRate data
        protected bool dataAcquisitionActive;       //should we be capturing events
        protected bool shortCutWasInstalled;        //should we remove the hardware key messages when exiting
        protected bool scroll;                      //should we enable scrolling
        protected System.Windows.Forms.Timer timer; //Timer

        #region Default Params
        /// <summary>
        /// Refresh-rate defaults. With min 25, max 100 and delta 12.5, the range covers (100 - 25)
        /// / 12.5 = 6 steps.
        /// </summary>
        protected double cDefaultMax = 100;
        protected double cDefaultMin = 25;
        protected double cDefaultDelta = 12.5;
        #endregion

        #endregion

        public BaseClass()
        {
            InitializeComponent();	// Added to support Designer

            this.Text = "SensorTest";

            lBoxSensors = new ListBox();
            lBoxSensors.DoubleClick += new System.EventHandler(OnListSelection);
            lBoxSensors.SelectedIndexChanged += new System.EventHandler(OnListIndexChanged);
            lBoxSensors.MinimumSize = new System.Drawing.Size(225, 0);
            lBoxSensors.Dock = DockStyle.Top;
            this.Controls.Add(lBoxSensors);
            lBoxSensors.Visible = false;

            dataFields = new Label();
            this.Controls.Add(dataFields);
            dataFields.Text = ("Current accelerometer data will be displayed here");
            // The desktop framework hands the form's black background on to the label.
            dataFields.ForeColor = System.Drawing.Color.White;
            dataFields.Dock = DockStyle.Bottom;

        }

        protected virtual void OnListSelection(object sender, EventArgs e)
        {
        }

        protected virtual void OnListIndexChanged(object sender, EventArgs e)
        {
        }


        
    }
}
