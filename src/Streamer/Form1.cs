/*
 * Runs a Windows Forms panel for a device found on a COM port, sending settings as short text
 * lines and applying the device's reply lines to the form's controls. The constructor builds the
 * controls and the cue table, hooks two StreamerIO events and starts a 100 ms timer. Reply lines
 * arrive through streamer_PropertyChanged, which moves to the UI thread and hands each line to
 * parseCmd, where the first token picks which controls are updated. Outgoing settings wait in
 * per-setting downcounts that timer_Elapsed decrements on the UI thread, sending each one when its
 * count reaches zero. Text carried by SyncEvent is appended to the receive box, which keeps a
 * capped history.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace Streamer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Used by addTextToRxText to post a WM_VSCROLL request straight to the receive box's
        /// window handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(
        IntPtr hWnd,      // handle to destination window 
        uint Msg,         // message 
        IntPtr wParam,  // first message parameter 
        IntPtr lParam   // second message parameter 
        );
        /// <summary>
        /// Cap on the receive box's text: 0x4000 is 16384 characters, and anything older is cut
        /// from the front.
        /// </summary>
        private const int numHistoryChars = 0x4000;
        private const byte NOTE_ON = 0x90;
        /// <summary>
        /// Win32 call that reads or sets the desktop work area through the SPI_ constants below;
        /// SPIF_SENDCHANGE asks Windows to broadcast the change.
        /// </summary>
        [DllImport("USER32.DLL", SetLastError = true)]
        private static extern int SystemParametersInfo(int uAction, int uParam, RECT lpvParam, int fuWinIni);
        private const int SPI_GETWORKAREA = 0x0030;
        private const int SPI_SETWORKAREA = 0x002f;
        private const int SPIF_SENDCHANGE = 0x0002;
        /// <summary>
        /// Serial link to the device: its PropertyChanged events carry reply lines for parseCmd,
        /// and its SyncEvent carries text for the receive box.
        /// </summary>
        private StreamerIO streamer;
        private int baud;
        /// <summary>
        /// System.Timers timer, so Elapsed runs on a pool thread; timer_Elapsed re-invokes itself
        /// on the UI thread before touching any control.
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer();
        /// <summary>
        /// Backing table for the cue sheet grid; it holds three string columns, In, Out and Text,
        /// and is bound in CreateDataTables.
        /// </summary>
        private DataTable dtCue;
        private CbCrY cbCrY = new CbCrY();
        private int x_pos = -1;
        private int y_pos = -1;
        private Brush aBrush = new SolidBrush(Color.White);
        /// <summary>
        /// Keeps the last full "k" reply line after its version field has been checked.
        /// </summary>
        private string kString = "";
        /// <summary>
        /// Each "j" reply line is appended here in arrival order.
        /// </summary>
        private List<string> jStringList = new List<string>();
        private CueItemList cueItemList = new CueItemList();
        private Mutex mutex = new Mutex();
        /// <summary>
        /// True only while parseCmd writes device values into controls, and reset to false when it
        /// ends.
        /// </summary>
        private bool skipRadioButtons = false;
        /// <summary>
        /// Ticks left before the firmware progress bar and label are hidden; parseCmd sets it to 20
        /// once an update ends, which is about 2 seconds at 100 ms per tick.
        /// </summary>
        private int progressBarUpdateDowncount;
        private bool bDrawPunch;
        private int mouseX;
        private byte endBar;
        private System.Reflection.Assembly _assembly;
        private Stream fileStream;
        private StreamReader fileReader;
        private Stream hcs08Stream;
        private int expectedCount;
        private bool updateSpartan;
        /// <summary>
        /// Counts the "f" replies received while the progress bar shows; parseCmd compares it with
        /// fMax when the "h" reply arrives.
        /// </summary>
        private int writtenItemCount;
        private int fMax;

        private IContainer components;
        private TrackBar trackBarWidth;
        private TrackBar trackBarStreamerBottomMask;
        private Label label7;
        private Label label8;
        private Label label9;
        private Button buttonTrigger;
        private NumericUpDown numericUpDownDuration;
        private TabControl tabControl1;
        private TabPage tabPagePunch;
        private TrackBar trackBarPunchRadius;
        private NumericUpDown numericUpDownPunchDuration;
        private Label label16;
        private GroupBox groupBoxFrameRate;
        private RadioButton radioButtonRatePulldown;
        private RadioButton radioButtonRateFlat;
        private CheckBox checkBoxBars;
        private PictureBox pictureBoxPunch;
        private GroupBox groupBoxSource;
        private RadioButton radioButtonHdsdi;
        private RadioButton radioButtonHdmi;
        private TabPage tabPageSetup;
        private CheckBox checkBoxStreamerPunch;
        private PictureBox pictureBoxBars;
        private PictureBox pictureBoxStreamer0;
        private Label label2;
        private Label label1;
        private PictureBox pictureBoxEndBar;
        private PictureBox pictureBoxStreamer3;
        private PictureBox pictureBoxStreamer2;
        private PictureBox pictureBoxStreamer1;
        private Label label3;
        private Label label5;
        private Label label4;
        private PictureBox pictureBoxPunch3;
        private PictureBox pictureBoxPunch0;
        private PictureBox pictureBoxPunch2;
        private PictureBox pictureBoxPunch1;
        private Label label10;
        private Label label11;
        private Label label12;
        private NumericUpDown numericUpDownTopMask;
        private NumericUpDown numericUpDownBottomMask;
        private Label label13;
        private Label label14;
        private NumericUpDown numericUpDownDelay;
        private Label label17;
        private RadioButton radioButtonAnnunciatorOff;
        private RadioButton radioButtonAnnunciatorRehearse;
        private GroupBox groupBoxAnnunciator;
        private GroupBox groupBoxTrim;
        private Button buttonRetard;
        private Button buttonAdvance;
        private TextBox textBoxTrim;
        private TabPage tabPageDebug;
        private Label label19;
        private Label label18;
        private TextBox textBoxTransmit;
        private Button buttonClearRxText;
        private RichTextBox richTextBoxReceive;
        private GroupBox groupBoxMidiNote;
        private Button buttonSendMidiNote;
        private Label label23;
        private Label label22;
        private TextBox textBoxVelocity;
        private TextBox textBoxNote;
        private Button buttonQuery;
        private GroupBox groupBoxMasking;
        private Button buttonSendMidiWrapper;
        private Button buttonGetHdmiTiming;
        private GroupBox groupBoxRevPunch;
        private CheckBox checkBoxRevPunch4;
        private CheckBox checkBoxRevPunch3;
        private CheckBox checkBoxRevPunch2;
        private CheckBox checkBoxRevPunch1;
        private TrackBar trackBarStreamerMask;
        private Label label24;
        private Label label25;
        private ComboBox comboBoxAnnunciatorForegroundRehearse;
        private RadioButton radioButtonAnnunciatorPlayback;
        private RadioButton radioButtonAnnunciatorRecord;
        private Label label26;
        private ComboBox comboBoxAnnunciatorBackgroundRehearse;
        private GroupBox groupBoxAnnunciatorSetup;
        private Label label28;
        private NumericUpDown numericUpDownAnnunciatorSize;
        private Label label29;
        private ComboBox comboBoxInputColorSpace;
        private GroupBox groupBoxInput;
        private CheckBox checkBoxBypass;
        private NumericUpDown numericUpDownPunchDelay;
        private Label label31;
        private NumericUpDown numericUpDownPunchCount;
        private Label label30;
        private NumericUpDown numericUpDownRightMask;
        private Label label33;
        private NumericUpDown numericUpDownLeftMask;
        private Label label32;
        private GroupBox groupBoxPop;
        private TrackBar trackBarTransparency;
        private Label label34;
        private ContextMenuStrip contextMenuStripSetup;
        private ToolStripMenuItem updateFirmwareToolStripMenuItem;
        private ToolStripMenuItem fromDefaultToolStripMenuItem;
        private ToolStripMenuItem fromFileToolStripMenuItem;
        private Label labelProgress;
        private ProgressBar progressBarUpdate;
        private Label label35;
        private ComboBox comboBoxGenerator;
        private ToolStripMenuItem updateMicroOnlyToolStripMenuItem;
        private ToolStripMenuItem fromDefaultToolStripMenuItem1;
        private ToolStripMenuItem fromFileToolStripMenuItem1;
        private RadioButton radioButtonRateFollowInput;
        private CheckBox checkBoxGrayScale;
        private CheckBox checkBoxStreamerNonAccum;
        private CheckBox checkBoxPunch;
        private CheckBox checkBoxStreamer;
        private RadioButton radioButtonLtc;
        private RadioButton radioButtonPop;
        private CheckBox checkBoxExtendedTiming;
        private NumericUpDown numericUpDownMatte;
        private Label label36;
        private GroupBox groupBoxPunchBeeps;
        private CheckBox checkBoxBeepsEnable;
        private CheckBox checkBoxPunchEnable;
        private CheckBox checkBoxTestPattern;
        private Button buttonStreamerReadback;
        private ContextMenuStrip contextMenuStripMain;
        private ToolStripMenuItem showTcFpsDialogToolStripMenuItem;
        private ToolStripMenuItem hdmiTimingDialogToolStripMenuItem;
        private GroupBox groupBoxLtcList;
        private CheckBox checkBoxBlackCueBlack;
        private CheckBox checkBoxPictureWhenStopped;
        private PictureBox pictureBoxLtc;
        private PictureBox pictureBoxAnnunciator;
        private GroupBox groupBoxLtc;
        private CheckBox checkBoxLtcVisible;
        private Label label27;
        private NumericUpDown numericUpDownLtcSize;
        private Label label37;
        private Label label38;
        private ComboBox comboBoxLtcBackground;
        private ComboBox comboBoxLtcForeground;
        private GroupBox groupBoxStreamer;
        private Label label15;
        private Label label6;
        private GroupBox groupBoxCom;
        private RadioButton radioButtonComSony;
        private RadioButton radioButtonComMidi;
        private GroupBox groupBox1;
        private Label label20;
        private NumericUpDown numericUpDownSizeText;
        private Label label21;
        private Label label39;
        private ComboBox comboBoxBackgroundText;
        private ComboBox comboBoxForegroundText;
        private PictureBox pictureBoxText;
        private Button buttonShowSample;
        private TabPage tabPageCueSheet;
        private DataGridView dataGridViewCueSheet;
        private ContextMenuStrip contextMenuStripCue;
        private ToolStripMenuItem clearToolStripMenuItem;
        private Button buttonClearText;
        private ToolStripMenuItem exportMIDFileToolStripMenuItem;
        private Label label40;
        private TextBox textBoxMidiStartTc;
        private ComboBox comboBoxMidiTcType;
        private Label label41;
        private CheckBox checkBoxPulldown;
        private ToolStripMenuItem withTextToolStripMenuItem;
        private ToolStripMenuItem triggersOnlyToolStripMenuItem;
        private Label label42;
        private Label label43;
        private ComboBox comboBoxAnnunciatorBackgroundRecord;
        private ComboBox comboBoxAnnunciatorForegroundRecord;
        private Label label44;
        private ComboBox comboBoxAnnunciatorBackgroundPlayback;
        private ComboBox comboBoxAnnunciatorForegroundPlayback;
        private CheckBox checkBoxShowMidiRx;

        private RECT oldRect = new RECT();

        /// <summary>
        /// Order matters here: the controls must exist before CreateDataTables binds the grid, and
        /// both handlers are attached before Start is read, so any event raised while the port is
        /// sought reaches them. If no device is found, only a message box appears; the form still
        /// opens and the timer still runs.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            CreateDataTables();
            richTextBoxReceive.Font = new Font(FontFamily.GenericMonospace, 10);
            textBoxTransmit.Font = new Font(FontFamily.GenericMonospace, 10);
            // The receive box takes its handle now, not when its tab is first shown, so that
            // streamer_SyncEvent marshals the replies from the start to it; each time it shows, it
            // brings its newest line into sight again.
            IntPtr receiveHandle = richTextBoxReceive.Handle;
            richTextBoxReceive.VisibleChanged += (sender, e) => addTextToRxText("");
            streamer = new StreamerIO();
            streamer.PropertyChanged += new PropertyChangedEventHandler(streamer_PropertyChanged);
            streamer.SyncEvent += new EventHandler<StreamerIO.SyncEventArgs>(streamer_SyncEvent);
            if (!streamer.Start)
            {
                MessageBox.Show("streamer not found on any COM port");
            }
            // The window title shows the version from application settings and the port name
            // chosen by StreamerIO.
            this.Text = String.Format("VM-15 V{0} {1}", Streamer.Properties.Settings.Default.version, streamer.portName);
            // Every downcount field in this class is measured in ticks of this 100 ms interval.
            timer.Interval = 100;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            timer.Enabled = true;
        }

        /// <summary>
        /// Adding rows to dtCue is enough to show them in the cue grid, because the table is the
        /// grid's DataSource.
        /// </summary>
        private void CreateDataTables()
        {
            dtCue = new DataTable("Cues");
            dtCue.Columns.Add("In", System.Type.GetType("System.String"));
            dtCue.Columns.Add("Out", System.Type.GetType("System.String"));
            dtCue.Columns.Add("Text", System.Type.GetType("System.String"));
            dataGridViewCueSheet.DataSource = dtCue;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Appends device text, keeps only the newest numHistoryChars characters and then scrolls
        /// to the end. For example, with 16380 characters shown and 10 more appended, the length is
        /// 16390, which is more than 16384, so the first 6 characters are removed.
        /// </summary>
        private void addTextToRxText(string s)
        {
            // Carriage returns are dropped so each line break is a single LF, as the rich text box
            // stores it.
            s = s.Replace("\r", "");
            richTextBoxReceive.Text += s;
            if (richTextBoxReceive.Text.Length > numHistoryChars)
            {
                richTextBoxReceive.Text = richTextBoxReceive.Text.Remove(0, richTextBoxReceive.Text.Length - numHistoryChars);
            }
            // 0x7FFF0000 puts 0x7FFF in the high word of wParam and lParam ORs in SB_THUMBPOSITION
            // as the low word, giving a single scroll request with a large position.
            long wParam = 0x7FFF0000;
            long lParam = (long)ScrollBarCommands.SB_THUMBPOSITION | wParam;
            // The request is sent after the text is replaced so the receive box ends up showing
            // the newest lines rather than the top of the buffer.
            SendMessage(richTextBoxReceive.Handle, (uint)Message.WM_VSCROLL, (IntPtr)lParam, IntPtr.Zero);
            // Where WM_VSCROLL is not answered (Mono), the caret at the end brings the newest line
            // into sight; only while the box shows, as Mono waits forever on a hidden box's scroll.
            if (richTextBoxReceive.Visible)
            {
                richTextBoxReceive.SelectionStart = richTextBoxReceive.Text.Length;
                richTextBoxReceive.ScrollToCaret();
            }

        }

        /// <summary>
        /// Called from StreamerIO's thread: Invoke runs addTextToRxText on the UI thread with the
        /// message and blocks the caller until it finishes. When the call is already on the UI
        /// thread, the text goes to the console only, not to the box.
        /// </summary>
        private void streamer_SyncEvent(object sender, StreamerIO.SyncEventArgs e)
        {
            if (this.richTextBoxReceive.InvokeRequired)
            {
                streamer_SyncEventCallback d = new streamer_SyncEventCallback(addTextToRxText);
                this.Invoke(d, e.Message);
            }
            else
            {
                Console.Write("at streamer_SyncEvent: ");
                Console.WriteLine(e.Message);
            }
        }


        /// <summary>
        /// Draws eight 20x20 bars into a 160x20 bitmap. Bit 1 of i clears red, bit 2 clears green
        /// and bit 0 clears blue, so i=0 gives white, 1 yellow (255,255,0), 2 cyan (0,255,255), 3
        /// green, 4 magenta, 5 red, 6 blue and 7 black. The shared aBrush field is replaced and
        /// disposed on each pass, and the picture box is resized to fit the bitmap.
        /// </summary>
        void initPictureBoxBars()
        {
            Bitmap outbmp = new Bitmap(160, 20);
            Graphics graphics = Graphics.FromImage(outbmp);
            for (int i = 0; i < 8; i++)
            {
                int r = ((i & 2) == 2) ? 1 : 0;
                int g = ((i & 4) == 4) ? 1 : 0;
                int b = ((i & 1) == 1) ? 1 : 0;
                r = (r == 0) ? 255: 0;
                g = (g == 0) ? 255: 0;
                b = (b == 0) ? 255 : 0;
                Color color = Color.FromArgb(r, g, b);
                aBrush = new SolidBrush(color);
                graphics.FillRectangle(aBrush, 20 * i, 0, 20, 20);
                aBrush.Dispose();
            }
            graphics.Dispose();
            pictureBoxBars.Image = outbmp;
            pictureBoxBars.Width = outbmp.Width;
            pictureBoxBars.Height = outbmp.Height;
            pictureBoxBars.Refresh();
        }
        /// <summary>
        /// PropertyName carries a whole reply line rather than a property name. The handler
        /// re-invokes itself on the UI thread, trims CR, LF and spaces, drops empty lines and lines
        /// starting with '#', and passes the rest to parseCmd.
        /// </summary>
        private void streamer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                streamer_PropertyChangedCallback d = new streamer_PropertyChangedCallback(streamer_PropertyChanged);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                char[] delimiters = { '\r', '\n', ' ' };
                string s = e.PropertyName.Trim(delimiters);
                if (s.Length < 1)
                    return;
                if (s.IndexOf("#") == 0)
                    return;
                parseCmd(s);
            }

        }

        private void parseCmd(string s)
        {
            // An empty separator array splits on whitespace, so sa[0] is the command letter and
            // later tokens are its arguments; runs of spaces produce empty tokens.
            string[] sa = s.Split(new char[0]);
            int upperbound = sa.GetUpperBound(0);
            if (upperbound < 0)
                return;
            skipRadioButtons = true;
            switch (sa[0])
            {
                // Hex bit field. Bits 0-1 select the rate: 1 is pulldown, 0 is flat, and 2 or 3
                // follow the input. Bits 3-4 select the source: 0 is HD-SDI, 8 is HDMI, and any
                // other value leaves the source radios unchanged. Bit 2 is streamer punch. For
                // example, "A 9" gives 9&3=1 for pulldown, 9&0x18=8 for HDMI and 9&4=0, so
                // streamer punch is unchecked.
                case "A":
                    int ivalue;
                    if (Int32.TryParse(sa[1], System.Globalization.NumberStyles.HexNumber, null, out ivalue))
                    {
                        if ((ivalue & 3) == 1)
                            radioButtonRatePulldown.Checked = true;
                        else
                            if ((ivalue & 3) == 0)
                            radioButtonRateFlat.Checked = true;
                        else
                            radioButtonRateFollowInput.Checked = true;
                        switch (ivalue & 0x18)
                        {
                            case 0:
                                radioButtonHdsdi.Checked = true;
                                break;
                            case 8:
                                radioButtonHdmi.Checked = true;
                                break;
                            default:
                                break;
                        }
                        checkBoxStreamerPunch.Checked = (ivalue & 4) == 4;
                    }
                    break;
                case "C":
                    Bitmap image = (Bitmap)pictureBoxStreamer0.Image;
                    Color color = image.GetPixel(0, 0);
                    pictureBoxStreamer0.Visible = true;
                    // The whole line, command letter included, goes to streamerFromString; "E"
                    // does the same with punchFromString.
                    streamerFromString(s);
                    break;
                case "E":
                    image = (Bitmap)pictureBoxPunch0.Image;
                    image.GetPixel(0, 0);
                    pictureBoxPunch0.Visible = true;
                    punchFromString(s);
                    break;
                // Decimal bit field: bit 0 sets the bars checkbox and bit 1 sets gray scale.
                case "G":
                    if (!Int32.TryParse(sa[1], out ivalue))
                        break;
                    checkBoxBars.CheckState = ((ivalue & 1) == 1) ? CheckState.Checked : CheckState.Unchecked;
                    checkBoxGrayScale.CheckState = ((ivalue & 2) == 2) ? CheckState.Checked : CheckState.Unchecked;
                    break;
                // Values come in the same order that sendMaskMsg writes them. Left and right are
                // read only when there are at least five tokens, and the matte only when there are
                // six.
                case "H":
                    numericUpDownTopMask.Visible = true;
                    numericUpDownTopMask.Value = Convert.ToDecimal(sa[1]);
                    numericUpDownBottomMask.Value = Convert.ToDecimal(sa[2]);
                    if (upperbound >= 4)
                    {
                        numericUpDownLeftMask.Value = Convert.ToDecimal(sa[3]);
                        numericUpDownRightMask.Value = Convert.ToDecimal(sa[4]);
                        if (upperbound >= 5)
                        {
                            numericUpDownMatte.Value = Convert.ToDecimal(sa[5]);
                        }
                    }
                    break;
                case "U":
                    annunciatorFromString(s);
                    break;
                // Trim arrives in fiftieths and is shown to three decimals: "J 25" shows 0.500 and
                // "J -7" shows -0.140.
                case "J":
                    int i;
                    if (Int32.TryParse(sa[1], out i))
                    {
                        Double d = Convert.ToDouble(i);
                        d /= 50.0;
                        textBoxTrim.Text = String.Format("{0:f3}", d);
                    }
                    break;

                // The follow-input rate can be chosen only when the generator is the last item in
                // the combo box.
                case "M":
                    if (Int32.TryParse(sa[1], out i))
                    {
                        comboBoxGenerator.SelectedIndex = i;
                        radioButtonRateFollowInput.Enabled =
                            (i == comboBoxGenerator.Items.Count - 1);
                    }
                    break;
                case "Q":
                    // Any '1' anywhere in the line checks bypass, not just one in the argument.
                    checkBoxBypass.CheckState = s.Contains("1") ? CheckState.Checked : CheckState.Unchecked;
                    break;
                case "Y":
                    comboBoxInputColorSpace.Visible = true;
                    colorSpaceFromString(s);
                    break;
                // Bit 0 is streamer, bit 1 punch, bit 2 non-accumulating streamer. A set bit 3
                // selects the LTC radio, and a clear bit 3 leaves the radios as they are.
                case "X":
                    if (!Int32.TryParse(sa[1], out ivalue))
                        break;
                    checkBoxStreamer.Checked = (ivalue & 1) == 1;
                    checkBoxPunch.Checked = (ivalue & 2) == 2;
                    checkBoxStreamerNonAccum.Checked = (ivalue & 4) == 4;
                    if ((ivalue & 8) == 8)
                        radioButtonLtc.Checked = true;
                    break;
                // Each "f" counts as one item written, but only while a firmware update shows its
                // progress bar.
                case "f":
                    if (progressBarUpdate.Visible)
                    {
                        writtenItemCount++;
                        progressBarUpdate.Value = writtenItemCount;
                        progressBarUpdate.Refresh();
                        labelProgress.Text = String.Format("{0} of {1} item(s) written", writtenItemCount, fMax);
                        labelProgress.Refresh();
                    }
                    break;
                // A nonzero hex value ends the update: it is a success if every expected item was
                // counted, otherwise a failure with the count. The arrow cursor is restored, and
                // the timer hides the progress display 20 ticks later.
                case "h":
                    int fValue;
                    if (Int32.TryParse(sa[1], System.Globalization.NumberStyles.HexNumber, null, out fValue) && fValue != 0 && progressBarUpdate.Visible)
                    {
                        if (writtenItemCount == fMax)
                        {
                            labelProgress.Text = "success!";
                        }
                        else
                        {
                            labelProgress.Text = String.Format("failed, {0} of {1} item(s) written", writtenItemCount, fMax);
                        }
                        labelProgress.Refresh();
                        progressBarUpdateDowncount = 20;
                        this.Cursor = Cursors.Arrow;
                    }
                    break;
                case "j":
                    Console.WriteLine(s);
                    jStringList.Add(s);
                    break;
                // The fifth token (sa[4]) holds the micro's version, which is checked against
                // 3.32.6 before the line is stored.
                case "k":
                    checkMicroVersion(sa[4], "3.32.6");
                    kString = s;
                    break;
                case "m":
                    ltcFromString(s);
                    break;
                // Bit 0 chooses the COM protocol, with 0 selecting MIDI and 1 selecting the other
                // radio; bit 1 turns on showing received MIDI.
                case "n":
                    int nValue;
                    if (Int32.TryParse(sa[1], out nValue))
                    {
                        radioButtonComMidi.Checked = ((nValue & 1) == 0);
                        radioButtonComSony.Checked = ((nValue & 1) == 1);
                        checkBoxShowMidiRx.Checked = (nValue & 2) == 2;
                    }
                    break;
                case "r":
                    textParamsFromString(s);
                    break;
                case "t":
                    annunciatorColorsFromString(s);
                    break;
                default:
                    break;
            }
            skipRadioButtons = false;
        }

        /// <summary>
        /// Both strings must give exactly one match of three dot-separated 1-2 digit numbers. Each
        /// dot-separated part that parses is then packed in base 100: "3.32.6" becomes
        /// 3*10000+32*100+6 = 33206, and a micro reporting "3.31.12" gives 33112, which is lower,
        /// so the upgrade message appears. Parts that do not parse are skipped.
        /// </summary>
        private void checkMicroVersion(string version, string minVersion)
        {
            Regex re = new Regex(@"(([0-9]|([0-9][0-9]))\.([0-9]|([0-9][0-9]))\.([0-9]|([0-9][0-9])))");
            MatchCollection mc1 = re.Matches(version);
            MatchCollection mc2 = re.Matches(minVersion);
            if (mc2.Count == 1 && mc1.Count == 1)
            {
                string[] versions = version.Split('.');
                string[] minVersions = minVersion.Split('.');
                int v1 = 0;
                int v2 = 0;
                for (int i = 0; i <= versions.GetUpperBound(0); i++)
                {
                    int u;
                    if (Int32.TryParse(versions[i], out u))
                    {
                        v1 *= 100;
                        v1 += u;
                    }
                }
                for (int j = 0; j <= minVersions.GetUpperBound(0); j++)
                {
                    int u;
                    if (Int32.TryParse(minVersions[j], out u))
                    {
                        v2 *= 100;
                        v2 += u;
                    }
                }
                Console.WriteLine(String.Format("{0} {1}", v1, v2));
                if (v1 < v2)
                    MessageBox.Show(String.Format("Upgrade micro to {0} or greater", minVersion));
            }
        }

        /// <summary>
        /// Ticks left before the mask is sent; 0 means nothing is pending. timer_Elapsed counts it
        /// down and, on reaching zero, sends the mask and stores the state.
        /// </summary>
        private int sendMaskDowncount = 0;

        /// <summary>
        /// Reads the five mask controls and sends "H top bottom left right matte" with CRLF as
        /// UTF-8, the same layout that parseCmd's "H" case reads back.
        /// </summary>
        private void sendMaskMsg()
        {
            int top = Convert.ToInt32(numericUpDownTopMask.Value);
            int bottom = Convert.ToInt32(numericUpDownBottomMask.Value);
            int left = Convert.ToInt32(numericUpDownLeftMask.Value);
            int right = Convert.ToInt32(numericUpDownRightMask.Value);
            int matte = Convert.ToInt32(numericUpDownMatte.Value);
            byte[] bytes = Encoding.UTF8.GetBytes(
                string.Format("H {0} {1} {2} {3} {4}\r\n", top, bottom, left, right, matte)
                );
            sendBytes(bytes);

        }

        private int sendStreamerDowncount = 0;

        private int sendPunchDowncount = 0;
        bool mousePunchDown;

        int sendLtcDowncount = 0;

        private void sendLtcMsg()
        {
            Point locationLtc = pictureBoxLtc.Location;
            Point locationPunch = pictureBoxPunch.Location;
            int x = locationLtc.X - locationPunch.X;
            int y = locationLtc.Y - locationPunch.Y;
            // The offset of the LTC box from the punch preview is scaled to 1920x1080 and stored
            // in device units, rounded to the nearest: x in steps of 8 pixels and y in steps of
            // 4, each clamped to 0..255. For example, in a 480-wide preview an offset of 100 gives
            // (192000+1920)/480 = 404, and 404/8 = 50.
            x *= 1920;      //1920x1080 represents full area of punch
            // Adding half the width (width*8/2) before dividing rounds the scaled value to the
            // nearest multiple of 8 pixels instead of truncating; the height line below does the
            // same with half of 4.
            x += pictureBoxPunch.Width * 4;
            x /= pictureBoxPunch.Width;
            x /= 8;         //multiple of 8 only
            if (x > 255)
                x = 255;
            if (x < 0)
                x = 0;
            y *= 1080;
            y += pictureBoxPunch.Height * 2;
            y /= pictureBoxPunch.Height;
            y /= 4;         //multiple of 4 only
            if (y > 255)
                y = 255;
            if (y < 0)
                y = 0;

            // The colour value puts the background index in the high nibble and the foreground in
            // the low nibble: background 2 with foreground 5 gives 0x25 = 37.
            int jValue = comboBoxLtcBackground.SelectedIndex;
            jValue <<= 4;
            jValue += comboBoxLtcForeground.SelectedIndex;
            // Size sits in the low bits and bit 7 marks the LTC as visible, so size 3 shown gives
            // 131.
            int value = (int)numericUpDownLtcSize.Value;
            if (checkBoxLtcVisible.Checked)
                value |= 0x80;
            byte[] bytes = Encoding.UTF8.GetBytes(
                string.Format("m {0} {1} {2} {3}\r\n", value, x, y, jValue)
                );
            sendBytes(bytes);
        }

        int sendTextDowncount = 0;

        /// <summary>
        /// Reverses sendLtcMsg: it needs five tokens with four integer arguments. The low 3 bits of
        /// param4 are the foreground and its high nibble the background; bit 7 of param1 is
        /// visibility and its low 3 bits the size. Device x and y are scaled back to the preview
        /// and offset by its location. For example, x=50 in a 480-wide preview gives
        /// (400*480+960)/1920 = 100. Any exception while setting controls is ignored, and drawLtc
        /// still runs.
        /// </summary>
        private void ltcFromString(string s)
        {
            string[] sa = s.Split(new char[0]);
            if (sa.GetUpperBound(0) < 4)
                return;
            int param1, param2, param3, param4;
            if (Int32.TryParse(sa[1], out param1) &&
                Int32.TryParse(sa[2], out param2) &&
                Int32.TryParse(sa[3], out param3) &&
                Int32.TryParse(sa[4], out param4)
                )
            {
                try
                {
                    comboBoxLtcForeground.SelectedIndex = param4 & 7;
                    comboBoxLtcBackground.SelectedIndex = param4 >> 4;
                    checkBoxLtcVisible.Checked = (param1 & 128) == 128;
                    numericUpDownLtcSize.Value = param1 & 7;
                    param2 *= 8;    //multiply by 8 since x location is multiple of 8
                    param2 *= pictureBoxPunch.Width;
                    // 960 and 540 below are half of 1920 and 1080, so the division rounds to the
                    // nearest pixel.
                    param2 += 960;
                    param2 /= 1920;
                    param2 += pictureBoxPunch.Location.X;
                    param3 *= 4;    //multiple by 4 since y location is multiple of 4
                    param3 *= pictureBoxPunch.Height;
                    param3 += 540;
                    param3 /= 1080;
                    param3 += pictureBoxPunch.Location.Y;
                    pictureBoxLtc.Location = new Point(param2, param3);    //location on dialog window
                }
                catch { };

                drawLtc();
            }
        }

        /// <summary>
        /// Same layout as the "m" line, but for the text overlay. Size takes only the low two bits
        /// of param1 and there is no visibility bit. For example, y=25 in a 270-high preview gives
        /// (100*270+540)/1080 = 25.
        /// </summary>
        private void textParamsFromString(string s)
        {
            string[] sa = s.Split(new char[0]);
            if (sa.GetUpperBound(0) < 4)
                return;
            int param1, param2, param3, param4;
            if (Int32.TryParse(sa[1], out param1) &&
                Int32.TryParse(sa[2], out param2) &&
                Int32.TryParse(sa[3], out param3) &&
                Int32.TryParse(sa[4], out param4)
                )
            {
                try
                {
                    comboBoxForegroundText.SelectedIndex = param4 & 7;
                    comboBoxBackgroundText.SelectedIndex = param4 >> 4;
                    numericUpDownSizeText.Value = param1 & 3;
                    param2 *= 8;    //multiply by 8 since x location is multiple of 8
                    param2 *= pictureBoxPunch.Width;
                    param2 += 960;
                    param2 /= 1920;
                    param2 += pictureBoxPunch.Location.X;
                    param3 *= 4;    //multiple by 4 since y location is multiple of 4
                    param3 *= pictureBoxPunch.Height;
                    param3 += 540;
                    param3 /= 1080;
                    param3 += pictureBoxPunch.Location.Y;
                    pictureBoxText.Location = new Point(param2, param3);    //location on dialog window
                }
                catch { };

                drawText();
            }
        }

        /// <summary>
        /// Ticks left before setAnnunciator sends the annunciator settings and the state is stored;
        /// 0 means nothing is pending.
        /// </summary>
        int annunciatorDowncount = 0;

        /// <summary>
        /// Runs once per 100 ms tick: from a pool thread it re-invokes itself on the UI thread with
        /// Invoke. There it decrements each nonzero downcount once and performs that count's action
        /// when it reaches zero. NullReferenceException and InvalidOperationException are
        /// swallowed, and Invoke throws the latter when the form has no window handle.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    timer_ElapsedCallback d = new timer_ElapsedCallback(timer_Elapsed);
                    this.Invoke(d, new object[] { sender, e });
                }
                else
                {
                    // Because the flag is cleared after drawing, the punch preview is redrawn at
                    // most once per tick, however many times the flag was set.
                    if (bDrawPunch)
                    {
                        drawPunch();
                        bDrawPunch = false;
                    }
                    if (sendTextDowncount != 0)
                    {
                        sendTextDowncount--;
                        if (sendTextDowncount == 0)
                        {
                            sendTextParamsMsg();
                        }
                    }
                    if (sendLtcDowncount != 0)
                    {
                        sendLtcDowncount--;
                        if (sendLtcDowncount == 0)
                        {
                            sendLtcMsg();
                        }
                    }
                    if (sendPunchDowncount != 0)
                    {
                        sendPunchDowncount--;
                        if (sendPunchDowncount == 0)
                        {
                            SendPunchMsg(false);
                        }
                    }
                    if (sendMaskDowncount != 0)
                    {
                        sendMaskDowncount--;
                        if (sendMaskDowncount == 0)
                        {
                            sendMaskMsg();
                            // The mask and the annunciator are the only settings here that also
                            // call storeState after being sent.
                            storeState();
                        }
                    }
                    if (sendStreamerDowncount != 0)
                    {
                        sendStreamerDowncount--;
                        if (sendStreamerDowncount == 0)
                        {
                            sendStreamerMsg();
                        }
                    }
                    if (progressBarUpdateDowncount != 0)
                    {
                        progressBarUpdateDowncount--;
                        if (progressBarUpdateDowncount == 0)
                        {
                            // Hides the progress bar and label about 2 seconds after the "h" reply
                            // has shown its result.
                            progressBarUpdate.Visible = false;
                            labelProgress.Visible = false;
                        }
                    }
                    if (annunciatorDowncount != 0)
                    {
                        annunciatorDowncount--;
                        if (annunciatorDowncount == 0)
                        {
                            setAnnunciator();
                            storeState();
                        }
                    }
                }
            }
            catch (NullReferenceException) { }
            catch (InvalidOperationException) { }
        }

    }
}
