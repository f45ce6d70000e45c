/*
 * Runs a 4×4 sliding-tile puzzle on a picture. At startup the code picks the tile size and artwork
 * by screen resolution and loads two embedded sounds. Choosing or capturing a picture arms
 * scrambling through bScramble. Scramble, started from the menu or by a shake read on timer1's
 * ticks, cuts MainPicture into fifteen tiles, shuffles them with the Slider image into htCells and
 * sets NewPuzzle. Swipes move the Slider cell through SwitchPosition, which swaps htCells entries
 * and updates SliderCurrentPosition, and OnPaint redraws the whole board from htCells on every
 * Refresh.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using OpenNETCF.WindowsCE;
using OpenNETCF.Drawing;
using System.IO;

namespace PocketSlider
{
    public partial class FrmSlider : BaseClass
    {
        #region "Page vars"

       /// <summary>
       /// Played on each tile move when MyConfig.SoundOn is set; sndShake plays on each scramble
       /// under the same setting.
       /// </summary>
       private SoundPlayer sndSlide;
       private SoundPlayer sndShake;        

#region Properties

        private bool is480;

        public bool b480
        {
            get { return is480; }
            set  {  is480 = value;   }
        }

        /// <summary>
        /// Edge of one tile in pixels, reset to 60 or 120 by SetImageSize and SetDefaultPic; four
        /// tiles per row give a 240- or 480-pixel board.
        /// </summary>
        public int tileSize = 120;

        private int oldxPos;

        public int OldXPos
        {
            get { return oldxPos; }
            set { oldxPos = value; }
        }
        private int oldyPos;

        public int OldYPos
        {
            get { return oldyPos; }
            set { oldyPos = value; }
        }

        /// <summary>
        /// Set by Scramble; until then OnPaint draws only the gradient and no tiles.
        /// </summary>
        private bool newpuzzle;

        public bool NewPuzzle
        {
            get { return newpuzzle; }
            set { newpuzzle = value; }
        }


        private Image mainpicture;

        public Image MainPicture
        {
            get { return mainpicture; }
            set { mainpicture = value; }
        }

        /// <summary>
        /// Gradient image rebuilt in each OnPaint.
        /// </summary>
        private Bitmap bitmap;

        private Image slider;

        public Image Slider
        {
            get { return slider; }
            set { slider = value; }
        }

#region "Hashtable"
        /// <summary>
        /// Board state: keys 0 to 15 are cells in row-major order (row = key / 4, column = key %
        /// 4), and each value is the tile image shown there; one value is Slider, the gap, at
        /// SliderCurrentPosition.
        /// </summary>
        public Hashtable htCells = new Hashtable();
#endregion

#region "Image Controls"

        /// <summary>
        /// Pic1 to Pic15 hold the tiles cut by BreakupImages, numbered row by row; GetImageFromID
        /// maps the names used while shuffling onto these fields.
        /// </summary>
        private Image pic1;

        public Image Pic1
        {
            get { return pic1; }
            set { pic1 = value; }
        }
        private Image pic2;

        public Image Pic2
        {
            get { return pic2; }
            set { pic2 = value; }
        }
        private Image pic3;

        public Image Pic3
        {
            get { return pic3; }
            set { pic3 = value; }
        }
        private Image pic4;

        public Image Pic4
        {
            get { return pic4; }
            set { pic4 = value; }
        }
        private Image pic5;

        public Image Pic5
        {
            get { return pic5; }
            set { pic5 = value; }
        }
        private Image pic6;

        public Image Pic6
        {
            get { return pic6; }
            set { pic6 = value; }
        }
        private Image pic7;

        public Image Pic7
        {
            get { return pic7; }
            set { pic7 = value; }
        }
        private Image pic8;

        public Image Pic8
        {
            get { return pic8; }
            set { pic8 = value; }
        }
        private Image pic9;

        public Image Pic9
        {
            get { return pic9; }
            set { pic9 = value; }
        }

        private Image pic10;
        public Image Pic10
        {
            get { return pic10; }
            set { pic10 = value; }
        }

        private Image pic11;
        public Image Pic11
        {
            get { return pic11; }
            set { pic11 = value; }
        }

        private Image pic12;
        public Image Pic12
        {
            get { return pic12; }
            set { pic12 = value; }
        }

        private Image pic13;
        public Image Pic13
        {
            get { return pic13; }
            set { pic13 = value; }
        }

        private Image pic14;
        public Image Pic14
        {
            get { return pic14; }
            set { pic14 = value; }
        }
        private Image pic15;

        public Image Pic15
        {
            get { return pic15; }
            set { pic15 = value; }
        }

        #endregion

#region "Accelerometer"
        /// <summary>
        /// Read in timer1_Tick: mySensorData receives each new reading and mySensorDataOld is
        /// passed along with it to DetectShake.
        /// </summary>
        private myGSensor myGSensor1 = new myGSensor();
        private myGSensor.SensorData mySensorData = new myGSensor.SensorData();
        private myGSensor.SensorDataOld mySensorDataOld = new myGSensor.SensorDataOld();
        /// <summary>
        /// Threshold handed to DetectShake together with the windows 3 and 2 in timer1_Tick.
        /// </summary>
        private int shakeThreshold = 1500;
        #endregion

        private string sFileName = string.Empty;
        /// <summary>
        /// Gate for scrambling: set when a picture is chosen or captured and cleared by Scramble,
        /// so the Scramble menu and a shake each act at most once per picture.
        /// </summary>
        private bool scramble;

        public bool bScramble
        {
            get { return scramble; }
            set { scramble = value; }
        }

        private bool soundon;

        public bool SoundOn
        {
            get { return soundon; }
            set { soundon = value; }
        }
        #endregion
#endregion


        #region Page Events

        public FrmSlider()
        {
            InitializeComponent();
            



#region "General Events"

            
                // Only 240x320, 480x800 and 480x640 screens get set up; on any other screen the
                // user sees a message and the form closes.
                if ((Utilities.GetCurrentScreenSize() == ScreenResolution.R240x320 ||
                    Utilities.GetCurrentScreenSize() == ScreenResolution.R480x800 ||
                    Utilities.GetCurrentScreenSize() == ScreenResolution.R480x640))
                {
                    SetInitialVariables();
                    SetDefaultPic();

                   
                }
                else
                {
                    MessageBox.Show("Sorry, your Pocket PC screen size is currently not supported with this version.");
                    this.Close();
                }
            

#endregion

        }

        private void SetInitialVariables()
        {
            this.AutoScroll = false;

            LoadConfiguration();


            SetImageSize();

            OldXPos = 0;
            OldYPos = 0;

            bScramble = false;

            var _assembly = this.GetType().Assembly;

            // Both sounds come from resources embedded in the assembly; GetManifestResourceStream
            // returns null for a name it does not find.
            Stream sndSlideStream = _assembly.GetManifestResourceStream("PocketSlider.slider.wav");
            Stream sndShakeStream = _assembly.GetManifestResourceStream("PocketSlider.Shake.wav");

            sndSlide = new SoundPlayer(sndSlideStream);
            sndShake = new SoundPlayer(sndShakeStream);
        }

        /// <summary>
        /// Loads the intro picture and the Slider artwork for the screen width and sizes
        /// pictureBox1 to match; 240-wide screens use 60-pixel tiles, 480-wide screens use 120.
        /// </summary>
        private void SetImageSize()
        {
            var _assembly = this.GetType().Assembly;
            var _resourceManager = new System.Resources.ResourceManager("PocketSlider.Properties.Resources", _assembly);

            switch (Utilities.GetCurrentScreenSize())
            {
                case ScreenResolution.R240x320:
                case ScreenResolution.R240x400:
                    MainPicture = (Image)_resourceManager.GetObject("Intro240");
                    Slider = (Image)_resourceManager.GetObject("Slider240");

                    pictureBox1.Height = 235;
                    pictureBox1.Width = 235;
                    tileSize = 60;
                    break;
                case ScreenResolution.R480x640:
                case ScreenResolution.R480x800:
                    Slider = (Image)_resourceManager.GetObject("Slider");
                    MainPicture = (Image)_resourceManager.GetObject("Intro480");
                    pictureBox1.Height = 480;
                    pictureBox1.Width = 480;
                    tileSize = 120;
                    break;
            }


            // The picture box shows the intro image. SetDefaultPic, which the constructor calls
            // next, then replaces MainPicture without touching the box, so the intro stays on
            // screen while the default picture becomes the one cut into tiles.
            pictureBox1.Image = MainPicture;



        }

        #endregion

        #region Menu Events
        /// <summary>
        /// An empty FileName after the dialog keeps and shows the current MainPicture. Either way
        /// the puzzle is armed, Scramble is enabled and Cheat stays disabled until the next
        /// scramble.
        /// </summary>
        private void mnuSelectPicture_Click(object sender, EventArgs e)
        {
            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "image files (*.jpg)|*.jpg";
            openFileDialog1.ShowDialog();

            sFileName = openFileDialog1.FileName;

            

            if (sFileName == string.Empty)
            {
                pictureBox1.Image = MainPicture;
            }
            else
            {
                // The old picture is released before the new file is loaded; pictureBox1 is
                // pointed at the new one two lines down.
                MainPicture.Dispose();
                MainPicture = new Bitmap(sFileName);
                pictureBox1.Image = MainPicture;
            }

            pictureBox1.Visible = true;
            bScramble = true;

            mnuScramble.Enabled = true;
            mnuCheat.Enabled = false;
        }

        /// <summary>
        /// Uses the same resolution switch as SetImageSize but loads the default puzzle picture, so
        /// choosing no file still leaves MainPicture something to cut.
        /// </summary>
        private void SetDefaultPic()
        {
            var _assembly = this.GetType().Assembly;
            var _resourceManager = new System.Resources.ResourceManager("PocketSlider.Properties.Resources", _assembly);

            switch (Utilities.GetCurrentScreenSize())
            {
                case ScreenResolution.R240x320:
                case ScreenResolution.R240x400:
                    MainPicture = (Image)_resourceManager.GetObject("default240");
                    Slider = (Image)_resourceManager.GetObject("Slider240");
                    pictureBox1.Height = 235;
                    pictureBox1.Width = 235;
                    tileSize = 60;
                    break;
                case ScreenResolution.R480x640:
                case ScreenResolution.R480x800:
                    Slider = (Image)_resourceManager.GetObject("Slider");
                    MainPicture = (Image)_resourceManager.GetObject("_default");
                    pictureBox1.Height = 480;
                    pictureBox1.Width = 480;
                    tileSize = 120;
                    break;
            }
        }
        private void mnuCapturePicture_Click(object sender, EventArgs e)
        {
            CameraClass camera = new CameraClass();
            String file = camera.CaptureImage();
            // An empty path from CaptureImage keeps the current picture, but bScramble is still
            // set below, so Scramble then cuts whatever MainPicture holds.
            if (file != string.Empty)
            {
                MainPicture.Dispose();
                MainPicture = new Bitmap(file);
                pictureBox1.Image = MainPicture;
                pictureBox1.Visible = true;
                bScramble = true;
            }
            
            bScramble = true;

            mnuScramble.Enabled = true;
            mnuCheat.Enabled = false;
        }

       
        private void mnuScramble_Click(object sender, EventArgs e)
        {
            // Does nothing unless a picture has armed bScramble; after a scramble, Cheat becomes
            // available.
            if (bScramble == false) return;
            Scramble();

            mnuScramble.Enabled = false;
            mnuCheat.Enabled = true;
        }

        private void Scramble()
        {

            if (MainPicture == null)
            {
                MessageBox.Show("You must select an image first!");
            }
            else
            {
                if (MyConfig.SoundOn)
                    sndShake.Play();

                vibrateMe();

                // BreakupImages must run before ScrambleImages, because ScrambleImages reads the
                // Pic1 to Pic15 tiles made here.
                BreakupImages();

                ScrambleImages();

                NewPuzzle = true;

                // Hiding the picture box lets the board that OnPaint draws on the form itself show
                // through; NewPuzzle, set just above, makes OnPaint draw htCells.
                pictureBox1.Visible = false;
                bScramble = false;

                this.Refresh();
            }
        }

        /// <summary>
        /// Builds a random order of the sixteen names. Each pass draws one remaining name, puts its
        /// image into the next cell k and removes the name, so every name is used once and the loop
        /// ends after sixteen passes. Example: if the first draw picks index 0, Slider lands in
        /// cell 0 and SliderCurrentPosition becomes 0.
        /// </summary>
        private void ScrambleImages()
        {
            htCells.Clear();

            ArrayList alShuffle = new ArrayList();

            alShuffle.Add("Slider");
            alShuffle.Add("Pic1");
            alShuffle.Add("Pic2");
            alShuffle.Add("Pic3");
            alShuffle.Add("Pic4");
            alShuffle.Add("Pic5");
            alShuffle.Add("Pic6");
            alShuffle.Add("Pic7");
            alShuffle.Add("Pic8");
            alShuffle.Add("Pic9");
            alShuffle.Add("Pic10");
            alShuffle.Add("Pic11");
            alShuffle.Add("Pic12");
            alShuffle.Add("Pic13");
            alShuffle.Add("Pic14");
            alShuffle.Add("Pic15");

            int k = 0;
            int RndNum = 0;

            Random rdRandom = new Random();

            while (alShuffle.Count > 0)
            {

                RndNum = rdRandom.Next(0, alShuffle.Count);
                // Every entry added above is a non-null string, so this test always passes and
                // each pass shrinks the list.
                if (alShuffle[RndNum] != null)
                {
                    if (alShuffle[RndNum].ToString() == "Slider")
                    {
                        SliderCurrentPosition = k;
                    }

                    htCells.Add(k, GetImageFromID(alShuffle[RndNum].ToString()));
                    k++;


                    alShuffle.RemoveAt(RndNum);
                }
            }

        }

        /// <summary>
        /// Maps a name to its tile field; an unknown name falls back to Pic1.
        /// </summary>
        private Image GetImageFromID(string picName)
        {
            Image tempImg = Pic1;
            switch (picName)
            {
                case "Pic1":
                    tempImg = Pic1;
                    break;
                case "Pic2":
                    tempImg = Pic2;
                    break;
                case "Pic3":
                    tempImg = Pic3;
                    break;
                case "Pic4":
                    tempImg = Pic4;
                    break;
                case "Pic5":
                    tempImg = Pic5;
                    break;
                case "Pic6":
                    tempImg = Pic6;
                    break;
                case "Pic7":
                    tempImg = Pic7;
                    break;
                case "Pic8":
                    tempImg = Pic8;
                    break;
                case "Pic9":
                    tempImg = Pic9;
                    break;
                case "Pic10":
                    tempImg = Pic10;
                    break;
                case "Pic11":
                    tempImg = Pic11;
                    break;
                case "Pic12":
                    tempImg = Pic12;
                    break;
                case "Pic13":
                    tempImg = Pic13;
                    break;
                case "Pic14":
                    tempImg = Pic14;
                    break;
                case "Pic15":
                    tempImg = Pic15;
                    break;
                case "Slider":
                    tempImg = Slider;
                    break;

            }

            return tempImg;
        }
        /// <summary>
        /// Cuts tiles row by row, left to right, four per row, stepping tileSize each time; the
        /// fourth row stops at three, leaving cell 15 for Slider. With tileSize 60, Pic6 comes from
        /// (60, 60) and Pic15 from (120, 180).
        /// </summary>
        private void BreakupImages()
        {
            int xPos = 0;
            int yPos = 0;


            Pic1 = CropImageFile(xPos, yPos, 1);
            xPos += tileSize;
            Pic2 = CropImageFile(xPos, yPos, 2);
            xPos += tileSize;
            Pic3 = CropImageFile(xPos, yPos, 3);
            xPos += tileSize;
            Pic4 = CropImageFile(xPos, yPos, 4);


            xPos = 0;
            yPos += tileSize;
            Pic5 = CropImageFile(xPos, yPos, 5);
            xPos += tileSize;
            Pic6 = CropImageFile(xPos, yPos, 6);
            xPos += tileSize;
            Pic7 = CropImageFile(xPos, yPos, 7);
            xPos += tileSize;
            Pic8 = CropImageFile(xPos, yPos, 8);


            xPos = 0;
            yPos += tileSize;
            Pic9 = CropImageFile(xPos, yPos, 9);
            xPos += tileSize;
            Pic10 = CropImageFile(xPos, yPos, 10);
            xPos += tileSize;
            Pic11 = CropImageFile(xPos, yPos, 11);
            xPos += tileSize;
            Pic12 = CropImageFile(xPos, yPos, 12);


            xPos = 0;
            yPos += tileSize;
            Pic13 = CropImageFile(xPos, yPos, 13);
            xPos += tileSize;
            Pic14 = CropImageFile(xPos, yPos, 14);
            xPos += tileSize;
            Pic15 = CropImageFile(xPos, yPos, 15);

        }
        /// <summary>
        /// Returns a new square tile of tileSize taken from MainPicture at (xPos, yPos). The
        /// source rectangle is larger than the tile, so drawing is clipped to the tile's edge.
        /// </summary>
        private Image CropImageFile(int xPos, int yPos, int iNumber)
        {
            Bitmap tile = new Bitmap(tileSize, tileSize, 
                System.Drawing.Imaging.PixelFormat.Format24bppRgb);



            Graphics gx = Graphics.FromImage(tile);

          
            System.Drawing.Rectangle rCroppedImage = new System.Drawing.Rectangle(xPos, yPos, 480, 480);

            gx.DrawImage(MainPicture, 0, 0, rCroppedImage, GraphicsUnit.Pixel);

            // With ShowNumbers set, the tile's solved number, iNumber, is written in white at its
            // top-left corner.
            if(MyConfig.ShowNumbers)
            {
                Font font = new Font("Arial", 12, FontStyle.Regular);
                SolidBrush brush = new SolidBrush(Color.White);
                gx.DrawString(iNumber.ToString(), font, brush, new Rectangle(0, 0, 100, 100));
                font.Dispose();
                brush.Dispose();
            }

            gx.Dispose();

            // The caller owns the returned bitmap.
            return tile;
        }
       
        
        #endregion

#region Form Events

       

        #region "Double Buffer Painting"
        
        /// <summary>
        /// Left empty so the background is not erased before OnPaint; OnPaint covers the whole
        /// client area itself from the back buffer.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        /// <summary>
        /// Makes a new 24-bit back buffer the size of the client area on every paint (libgdiplus
        /// draws on no 16-bit image).
        /// </summary>
        private void PrepareBackBuffer()
        {
            // dispose of the previous back buffer
            DisposeBackBuffer();

            myBackBuffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height,
                System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            myBackBufferGraphics = Graphics.FromImage(myBackBuffer);
        }

        /// <summary>
        /// Frees the previous paint's buffer, its Graphics object and the gradient bitmap, and sets
        /// each to null, so a repeated call does nothing.
        /// </summary>
        private void DisposeBackBuffer()
        {
            if (myBackBuffer != null)
            {
                myBackBuffer.Dispose();
                myBackBuffer = null;
            }

            if (myBackBufferGraphics != null)
            {
                myBackBufferGraphics.Dispose();
                myBackBufferGraphics = null;
            }

            if (bitmap != null)
            {
                bitmap.Dispose();
                bitmap = null;
            }
        }

        Bitmap myBackBuffer = null;
        Graphics myBackBufferGraphics = null;
        int myLastPaint = Environment.TickCount;

        /// <summary>
        /// Every paint rebuilds the scene: a new back buffer, the blue-to-black gradient, then the
        /// tiles when NewPuzzle is set. The result reaches the screen in one DrawImage, and the
        /// buffer is freed at the start of the next paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int now = Environment.TickCount;

#region "Backbuffer Painting"
            
            // construct a new back buffer
            PrepareBackBuffer();

            myBackBufferGraphics.Clear(Color.White);

            bitmap = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            Graphics gx = Graphics.FromImage(bitmap);
            GradientFill.Fill(gx, this.ClientRectangle, System.Drawing.Color.Blue, System.Drawing.Color.Black, GradientFill.FillDirection.TopToBottom);

            myBackBufferGraphics.DrawImage(bitmap, 0, 0);

            if(NewPuzzle)
                PaintImage(this, myBackBufferGraphics);


            // blit the back buffer
            e.Graphics.DrawImage(myBackBuffer, 0, 0);
#endregion

            myLastPaint = now;

            gx.Dispose();
            bitmap.Dispose();




        }


        /// <summary>
        /// Draws cells from 0 upward, left to right, wrapping after four. With tileSize 60, x runs
        /// 0, 60, 120, 180; then 240 exceeds 180, so x returns to 0 and y moves down 60.
        /// </summary>
        private void PaintImage(object sender, Graphics myBackBufferGraphics)
        {
            int x = 0;
            int y = 0;


            for (int i = 0; i < htCells.Count; i++)
            {

                myBackBufferGraphics.DrawImage((Image)htCells[i], x, y);

                x += tileSize;

                if (x > tileSize * 3)
                {
                    x = 0;
                    y += tileSize;
                }


            }
        }
      
        #endregion

        #region Timers

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Polls only while the puzzle is armed. A detected shake scrambles, which clears
            // bScramble and so stops the polling until another picture is chosen or captured.
            if(!bScramble)
                return;

            // The sensor is read only when MyConfig.Accelerometer is set.
            if (MyConfig.Accelerometer)
            {

                myGSensor1.GetSensorData(ref mySensorData);

                //Check to see if shaking
                if (myGSensor1.DetectShake(mySensorDataOld, mySensorData, shakeThreshold, 3, 2))
                {
                    Scramble();

                }
            }
        } //timer1_Tick
                
        #endregion

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmSlider_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void FrmSlider_MouseDown(object sender, MouseEventArgs e)
        {
            // Start point of a swipe; FrmSlider_MouseUp compares the release point with it.
            OldXPos = e.X;
            OldYPos = e.Y;
        }

        /// <summary>
        /// A swipe takes the axis with the larger movement; a tie counts as horizontal. Dragging
        /// down picks MoveUp: the gap swaps with the cell above, so that tile slides down into it.
        /// Dragging right likewise moves the left neighbour right. A tap that does not move moves
        /// no tile.
        /// </summary>
        private void FrmSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // Example: press at (10, 10) and release at (15, 50) give Xdif 5 and Ydif 40, so the
            // swipe is vertical and downward, which selects MoveUp.
            int Xdif = Math.Abs(e.X - OldXPos);
            int Ydif = Math.Abs(e.Y - OldYPos);
            if (Xdif == 0 && Ydif == 0)
                return;

            if (Xdif < Ydif)
            {
                //Vertical change
                if (e.Y > OldYPos)
                {
                    if (CanSliderMoveUp())
                    {
                        SwitchPosition(MoveDirection.MoveUp);
                    }





                }
                else
                {
                    if (CanSliderMoveDown())
                    {
                        SwitchPosition(MoveDirection.MoveDown);
                    }


                }
            }
            else
            {
                //Horizontal Change
                if (e.X > OldXPos)
                {
                    if (CanSliderMoveLeft())
                    {
                        SwitchPosition(MoveDirection.MoveLeft);
                    }

                }
                else
                {
                    if (CanSliderMoveRight())
                    {
                        SwitchPosition(MoveDirection.MoveRight);
                    }

                }
            }

            // Repaints after every swipe that moved, whether or not a tile moved.
            this.Refresh();

        }

       

        /// <summary>
        /// Swaps the gap with a neighbouring cell: ±1 for left and right, ±4 for rows, since the
        /// board is four cells wide. Example: with the gap at 5, MoveDown takes the tile from 9
        /// into 5, puts Slider at 9 and sets SliderCurrentPosition to 9. No bounds check is made
        /// here; callers check the matching CanSliderMove first.
        /// </summary>
        public void SwitchPosition(MoveDirection direction)
        {
            // Sound and vibration happen before the swap on every call.
            if (MyConfig.SoundOn)
            {
                sndSlide.Play();
            }

            vibrateMe();

            switch (direction)
            {
                
                case MoveDirection.MoveDown:
                    htCells[SliderCurrentPosition] = htCells[SliderCurrentPosition + 4];
                    htCells[SliderCurrentPosition + 4] = Slider;
                    SliderCurrentPosition += 4;
                    break;
                case MoveDirection.MoveLeft:
                    htCells[SliderCurrentPosition] = htCells[SliderCurrentPosition - 1];
                    htCells[SliderCurrentPosition - 1] = Slider;
                    SliderCurrentPosition -= 1;
                    break;
                case MoveDirection.MoveRight:
                    htCells[SliderCurrentPosition] = htCells[SliderCurrentPosition + 1];
                    htCells[SliderCurrentPosition + 1] = Slider;
                    SliderCurrentPosition += 1;
                    break;
                case MoveDirection.MoveUp:
                    htCells[SliderCurrentPosition] = htCells[SliderCurrentPosition - 4];
                    htCells[SliderCurrentPosition - 4] = Slider;
                    SliderCurrentPosition -= 4;
                    break;
                     
            }
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            FrmAbout frm = new FrmAbout();
            frm.ShowDialog();
        }

        private void mnuConfiguration_Click(object sender, EventArgs e)
        {

            // The dialog is given MyConfig and reports the saved settings back through
            // frmConfig_Changed.
            frmConfig frm = new frmConfig(MyConfig);
            frm.Changed += new frmConfig.CallBack(frmConfig_Changed);
            frm.ShowDialog();

        }

        /// <summary>
        /// Copies only the sound and vibration settings, and writes the chosen settings to
        /// Config.xml for the next start.
        /// </summary>
        void frmConfig_Changed(Configuration c)
        {
            MyConfig.SoundOn = c.SoundOn;
            MyConfig.VibrateTime = c.VibrateTime;
            MyConfig.Vibrate = c.Vibrate;
            WriteConfiguration(c);
        }

        /// <summary>
        /// Rebuilds the solved board: Pic1 to Pic15 go into cells 0 to 14, Slider into cell 15, and
        /// SliderCurrentPosition is set to match. The menu item is enabled only after a scramble,
        /// when the tiles exist.
        /// </summary>
        private void mnuCheat_Click(object sender, EventArgs e)
        {


            htCells.Clear();
            for (int i = 0; i < 15; i++)
            {
                htCells.Add(i, GetImageFromID("Pic" + (i + 1).ToString()));
            }

            htCells.Add(15, GetImageFromID("Slider"));
            SliderCurrentPosition = 15;

            this.Refresh();
        }

        
#endregion

    } //FrmSlider
} //Namespace
