/*
 * Edits the application's shared settings in a fixed dialog that hides instead of closing, so one
 * instance can be shown many times. Settings_Load copies MainForm.Settings into the controls on
 * first show, and Cancel and a user close call it again to drop edits. Save checks the two number
 * boxes, writes every control back into the settings, saves them and has MainForm refresh its
 * hotkeys before hiding. The folder and color pickers change only the controls, so nothing reaches
 * the settings until Save. Hotkeys are held as text: ToString fills the boxes and
 * HotkeyListener.Convert reads them back.
 */
namespace ELDETEC.Apps.CamStudio.Views
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using ELDETEC.Apps.CamStudio.Helpers;
    using ELDETEC.Libraries.HotkeyListenerNS;

    /// <summary>
    /// The form's controls are the only place edits are held between Settings_Load and Save, so
    /// each setting needs a matching control read in one method and written in the other.
    /// </summary>
    public class SettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by OnMouseDown and cleared by OnMouseUp; while it is set, OnMouseMove moves the form
        /// with the cursor.
        /// </summary>
        private bool _drag;
        /// <summary>
        /// Cursor offset from the form's top edge, taken at mouse down and kept fixed while
        /// dragging.
        /// </summary>
        private int _mousey;
        private int _mousex;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblRecordingsFolder;
        private System.Windows.Forms.GroupBox gbOutputSettings;
        private System.Windows.Forms.GroupBox gbHotkeySettings;
        private System.Windows.Forms.Label lblPlayPauseHotkey;
        private System.Windows.Forms.Label lblStopHotkey;
        private System.Windows.Forms.CheckBox chkShowPreparationWindow;
        private System.Windows.Forms.CheckBox chkViewRecording;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.CheckBox chkAllowMouseClicks;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCountdownFrom;
        private System.Windows.Forms.CheckBox chkPlaySound;
        private System.Windows.Forms.TextBox txtCountdownFrom;
        private System.Windows.Forms.TextBox txtRecordingsFolder;
        private System.Windows.Forms.TextBox txtPlayPauseHotkey;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TextBox txtStopHotkey;
        private System.Windows.Forms.Panel pnlChooseMouseRightClickColor;
        private System.Windows.Forms.Panel pnlChooseMouseClickColor;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveSettings;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.CheckBox cbShowCaptureArea;
        private System.Windows.Forms.GroupBox gbSettingsScreenshot;
        private System.Windows.Forms.TextBox txtScreenshotHotkey;
        private System.Windows.Forms.Label lblScreenshotHotkey;
        private System.Windows.Forms.TextBox txtSSEverySecond;
        private System.Windows.Forms.Button btnSelectFolderSS;
        private System.Windows.Forms.TextBox txtScreenshotsFolder;
        private System.Windows.Forms.Label lblScreenshotFolder;
        private System.Windows.Forms.CheckBox chkSSEverySecond;
        /// <summary>
        /// One browser serves both folder buttons, and each click sets its Title and RootFolder
        /// again, so neither button sees the other's values.
        /// </summary>
        private readonly Libraries.BetterFolderBrowserNS.BetterFolderBrowser _betterFolderBrowser = new Libraries.BetterFolderBrowserNS.BetterFolderBrowser();
        /// <summary>
        /// Starts at 1 by 1, meaning no scaling. ScaleControl multiplies into it, so it holds the
        /// product of every factor applied.
        /// </summary>
        private SizeF currentScaleFactor = new SizeF(1, 1);
        private System.ComponentModel.IContainer components = null;

        public SettingsForm()
        {
            this.InitializeComponent();
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // Factors are multiplied, not replaced: 1.25 followed by 1.2 gives 1.5.
            this.currentScaleFactor = new SizeF(
                this.currentScaleFactor.Width * factor.Width,
                this.currentScaleFactor.Height * factor.Height);
        }

        /// <summary>
        /// Load fires once, before the first show. Closing only hides the form, so Cancel and a
        /// close by the user run this again to drop edits that were not saved.
        /// </summary>
        private void Settings_Load(object sender, EventArgs e)
        {
            // The three hotkey boxes are given to the shared selector from MainForm before their
            // text is set from the stored hotkeys below.
            MainForm.hotkeySelector.Enable(this.txtPlayPauseHotkey);
            MainForm.hotkeySelector.Enable(this.txtStopHotkey);
            MainForm.hotkeySelector.Enable(this.txtScreenshotHotkey);

            CamStudioSettings settings = MainForm.Settings;

            this.txtRecordingsFolder.Text = settings.StorageFolder;
            this.txtCountdownFrom.Text = settings.CountdownFrom.ToString();
            this.txtPlayPauseHotkey.Text = settings.PlayHotkey.ToString();
            this.txtStopHotkey.Text = settings.StopHotkey.ToString();
            this.txtScreenshotHotkey.Text = settings.ScreenshotHotkey.ToString();
            this.txtScreenshotsFolder.Text = settings.ScreenshotFolder;
            // Stored in milliseconds and shown in whole seconds, and integer division drops the
            // remainder: 30000 shows 30, and 1500 shows 1, which Save writes back as 1000.
            // Anything under 1000 shows 0, which Save rejects until the box is changed.
            this.txtSSEverySecond.Text
                = (settings.ScreenshotAutoTimer / 1000).ToString();
            this.chkSSEverySecond.Checked = settings.ScreenshotEnable;
            this.pnlChooseMouseClickColor.BackColor = settings.MouseColor;
            this.pnlChooseMouseRightClickColor.BackColor = settings.MouseRColor;
            this.chkPlaySound.Checked = settings.NeedPlaySounds;
            this.chkViewRecording.Checked = settings.NeedView;
            this.chkAllowMouseClicks.Checked = settings.AllowMouseDetect;
            this.chkShowPreparationWindow.Checked = settings.NeedCountdown;
            this.cbShowCaptureArea.Checked = settings.NeedCaptureArea;
            // After DPI scaling the text box height can differ from the designer's 21, so the
            // button is matched to it on every load.
            this.btnSelectFolder.Height = this.txtRecordingsFolder.Height;
        }

        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            CamStudioSettings settings = MainForm.Settings;
            // Both numbers are read first, so a box that holds no whole number from 1 up changes
            // no setting and leaves the form open. A count from 0 would never reach 0 again, and
            // the screenshot timer refuses an interval of 0.
            if (!int.TryParse(this.txtCountdownFrom.Text, out int countdownFrom) || countdownFrom < 1
                || !int.TryParse(this.txtSSEverySecond.Text, out int screenshotSeconds) || screenshotSeconds < 1)
            {
                return;
            }

            // Only runs once both numbers are valid, so the settings are never left partly updated
            // by this method.
            settings.StorageFolder = this.txtRecordingsFolder.Text;
            settings.NeedCountdown = this.chkShowPreparationWindow.Checked;
            settings.CountdownFrom = countdownFrom;
            // Each box's text is turned back into a hotkey, reversing the ToString used in
            // Settings_Load.
            settings.PlayHotkey = HotkeyListener.Convert(this.txtPlayPauseHotkey.Text);
            settings.StopHotkey = HotkeyListener.Convert(this.txtStopHotkey.Text);
            settings.ScreenshotHotkey = HotkeyListener.Convert(this.txtScreenshotHotkey.Text);
            settings.ScreenshotFolder = this.txtScreenshotsFolder.Text;
            // Seconds go back to milliseconds, so 30 becomes 30000.
            settings.ScreenshotAutoTimer = screenshotSeconds * 1000;
            settings.ScreenshotEnable = this.chkSSEverySecond.Checked;
            settings.MouseColor = this.pnlChooseMouseClickColor.BackColor;
            settings.MouseRColor = this.pnlChooseMouseRightClickColor.BackColor;
            settings.NeedPlaySounds = this.chkPlaySound.Checked;
            settings.NeedView = this.chkViewRecording.Checked;
            settings.AllowMouseDetect = this.chkAllowMouseClicks.Checked;
            settings.NeedCaptureArea = this.cbShowCaptureArea.Checked;
            settings.Save();
            // Called after the new hotkeys are stored and Save is done, so MainForm gets the
            // values just entered.
            MainForm.Instance.UpdateHotkeys();
            this.Hide();
        }

        /// <summary>
        /// Controls are loaded again from the settings, so edits dropped by Cancel are not shown
        /// the next time the form opens.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Settings_Load(sender, e);
            this.Hide();
        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            this._betterFolderBrowser.Title = "Select your preferred recordings folder...";
            // The browser opens at the folder already in the box.
            this._betterFolderBrowser.RootFolder = this.txtRecordingsFolder.Text;
            if (this._betterFolderBrowser.ShowDialog() == DialogResult.OK)
            {
                // A trailing backslash is added, so a chosen C:\Videos is stored as C:\Videos\.
                this.txtRecordingsFolder.Text = this._betterFolderBrowser.SelectedFolder + "\\";
            }
        }

        private void btnSelectFolderSS_Click(object sender, EventArgs e)
        {
            this._betterFolderBrowser.Title = "Select your preferred folder for saving screenshots...";
            this._betterFolderBrowser.RootFolder = this.txtScreenshotsFolder.Text;
            if (this._betterFolderBrowser.ShowDialog() == DialogResult.OK)
            {
                // Same trailing backslash as the recordings folder, so both folder settings end in
                // a separator.
                this.txtScreenshotsFolder.Text = this._betterFolderBrowser.SelectedFolder + "\\";
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            this._drag = false;
            this.Cursor = Cursors.Default;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // Position comes from the screen cursor minus the offset from mouse down. With Left
            // 100 and the cursor at 130, the offset is 30; moving the cursor to 200 puts Left at
            // 170.
            if (this._drag)
            {
                this.Cursor = Cursors.SizeAll;
                this.Top = Cursor.Position.Y - this._mousey;
                this.Left = Cursor.Position.X - this._mousex;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            this._drag = true;
            this.Cursor = Cursors.Default;
            // Offsets are measured in screen coordinates against the form's current Left and Top,
            // so the point grabbed stays under the cursor while dragging.
            this._mousex = Cursor.Position.X - this.Left;
            this._mousey = Cursor.Position.Y - this.Top;
        }

        private void pnlChooseMouseClickColor_Click(object sender, EventArgs e)
        {
            // One dialog is shared by both color panels, so the current panel's color is loaded
            // into it before each show.
            this.colorDialog.FullOpen = true;
            this.colorDialog.AllowFullOpen = true;
            this.colorDialog.Color = this.pnlChooseMouseClickColor.BackColor;
            if (this.colorDialog.ShowDialog() == DialogResult.OK)
            {
                // If the dialog is cancelled the panel keeps its color; the choice reaches the
                // settings only through Save.
                this.pnlChooseMouseClickColor.BackColor = this.colorDialog.Color;
            }
        }

        private void pnlChooseMouseRightClickColor_Click(object sender, EventArgs e)
        {
            this.colorDialog.FullOpen = true;
            this.colorDialog.AllowFullOpen = true;
            // Loaded from this panel, so the dialog does not open with the color picked last for
            // the other panel.
            this.colorDialog.Color = this.pnlChooseMouseRightClickColor.BackColor;
            if (this.colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.pnlChooseMouseRightClickColor.BackColor = this.colorDialog.Color;
            }
        }

        /// <summary>
        /// A user close is cancelled and the form only hides, as on Cancel, so the instance can be
        /// shown again. Other close reasons, such as app exit, are let through.
        /// </summary>
        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is turned into a hide; any other reason falls through and
            // the form closes as normal.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Settings_Load(sender, e);
                this.Hide();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip built in InitializeComponent and is disposed only on an
            // explicit Dispose, not from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.btnSelectFolderSS = new System.Windows.Forms.Button();
            this.lblRecordingsFolder = new System.Windows.Forms.Label();
            this.gbOutputSettings = new System.Windows.Forms.GroupBox();
            this.cbShowCaptureArea = new System.Windows.Forms.CheckBox();
            this.txtCountdownFrom = new System.Windows.Forms.TextBox();
            this.chkPlaySound = new System.Windows.Forms.CheckBox();
            this.lblCountdownFrom = new System.Windows.Forms.Label();
            this.chkViewRecording = new System.Windows.Forms.CheckBox();
            this.chkShowPreparationWindow = new System.Windows.Forms.CheckBox();
            this.txtRecordingsFolder = new System.Windows.Forms.TextBox();
            this.gbHotkeySettings = new System.Windows.Forms.GroupBox();
            this.txtStopHotkey = new System.Windows.Forms.TextBox();
            this.txtPlayPauseHotkey = new System.Windows.Forms.TextBox();
            this.lblStopHotkey = new System.Windows.Forms.Label();
            this.lblPlayPauseHotkey = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlChooseMouseRightClickColor = new System.Windows.Forms.Panel();
            this.pnlChooseMouseClickColor = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.chkAllowMouseClicks = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.gbSettingsScreenshot = new System.Windows.Forms.GroupBox();
            this.lblScreenshotFolder = new System.Windows.Forms.Label();
            this.txtSSEverySecond = new System.Windows.Forms.TextBox();
            this.txtScreenshotHotkey = new System.Windows.Forms.TextBox();
            this.lblScreenshotHotkey = new System.Windows.Forms.Label();
            this.txtScreenshotsFolder = new System.Windows.Forms.TextBox();
            this.chkSSEverySecond = new System.Windows.Forms.CheckBox();
            this.gbOutputSettings.SuspendLayout();
            this.gbHotkeySettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbSettingsScreenshot.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.White;
            this.toolTip.ShowAlways = true;
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.btnSelectFolder.Location = new System.Drawing.Point(815, 54);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(31, 21);
            this.btnSelectFolder.TabIndex = 17;
            this.btnSelectFolder.Text = "...";
            this.toolTip.SetToolTip(this.btnSelectFolder, "Show folder selection dialog");
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // btnSelectFolderSS
            // 
            this.btnSelectFolderSS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFolderSS.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.btnSelectFolderSS.ForeColor = System.Drawing.Color.Black;
            this.btnSelectFolderSS.Location = new System.Drawing.Point(815, 109);
            this.btnSelectFolderSS.Name = "btnSelectFolderSS";
            this.btnSelectFolderSS.Size = new System.Drawing.Size(31, 21);
            this.btnSelectFolderSS.TabIndex = 20;
            this.btnSelectFolderSS.Text = "...";
            this.toolTip.SetToolTip(this.btnSelectFolderSS, "Show folder selection dialog");
            this.btnSelectFolderSS.UseVisualStyleBackColor = true;
            this.btnSelectFolderSS.Click += new System.EventHandler(this.btnSelectFolderSS_Click);
            // 
            // lblRecordingsFolder
            // 
            this.lblRecordingsFolder.AutoSize = true;
            this.lblRecordingsFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblRecordingsFolder.ForeColor = System.Drawing.Color.Black;
            this.lblRecordingsFolder.Location = new System.Drawing.Point(23, 24);
            this.lblRecordingsFolder.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblRecordingsFolder.Name = "lblRecordingsFolder";
            this.lblRecordingsFolder.Size = new System.Drawing.Size(258, 15);
            this.lblRecordingsFolder.TabIndex = 4;
            this.lblRecordingsFolder.Text = "Where would you like to save your recordings?";
            // 
            // gbOutputSettings
            // 
            this.gbOutputSettings.Controls.Add(this.cbShowCaptureArea);
            this.gbOutputSettings.Controls.Add(this.btnSelectFolder);
            this.gbOutputSettings.Controls.Add(this.txtCountdownFrom);
            this.gbOutputSettings.Controls.Add(this.chkPlaySound);
            this.gbOutputSettings.Controls.Add(this.lblCountdownFrom);
            this.gbOutputSettings.Controls.Add(this.chkViewRecording);
            this.gbOutputSettings.Controls.Add(this.chkShowPreparationWindow);
            this.gbOutputSettings.Controls.Add(this.lblRecordingsFolder);
            this.gbOutputSettings.Controls.Add(this.txtRecordingsFolder);
            this.gbOutputSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gbOutputSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbOutputSettings.Location = new System.Drawing.Point(17, 3);
            this.gbOutputSettings.Margin = new System.Windows.Forms.Padding(8);
            this.gbOutputSettings.Name = "gbOutputSettings";
            this.gbOutputSettings.Padding = new System.Windows.Forms.Padding(8);
            this.gbOutputSettings.Size = new System.Drawing.Size(864, 241);
            this.gbOutputSettings.TabIndex = 5;
            this.gbOutputSettings.TabStop = false;
            this.gbOutputSettings.Text = "Default Settings";
            // 
            // cbShowCaptureArea
            // 
            this.cbShowCaptureArea.AutoSize = true;
            this.cbShowCaptureArea.ForeColor = System.Drawing.Color.Black;
            this.cbShowCaptureArea.Location = new System.Drawing.Point(26, 131);
            this.cbShowCaptureArea.Margin = new System.Windows.Forms.Padding(8);
            this.cbShowCaptureArea.Name = "cbShowCaptureArea";
            this.cbShowCaptureArea.Size = new System.Drawing.Size(277, 19);
            this.cbShowCaptureArea.TabIndex = 18;
            this.cbShowCaptureArea.Text = "Show area selection before recording begins?";
            this.cbShowCaptureArea.UseVisualStyleBackColor = true;
            // 
            // txtCountdownFrom
            // 
            this.txtCountdownFrom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.txtCountdownFrom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtCountdownFrom.BackColor = System.Drawing.Color.White;
            this.txtCountdownFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCountdownFrom.ForeColor = System.Drawing.Color.Black;
            this.txtCountdownFrom.Location = new System.Drawing.Point(751, 96);
            this.txtCountdownFrom.Margin = new System.Windows.Forms.Padding(8);
            this.txtCountdownFrom.Name = "txtCountdownFrom";
            this.txtCountdownFrom.Size = new System.Drawing.Size(95, 21);
            this.txtCountdownFrom.TabIndex = 16;
            this.txtCountdownFrom.Text = "6";
            this.txtCountdownFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkPlaySound
            // 
            this.chkPlaySound.AutoSize = true;
            this.chkPlaySound.Checked = true;
            this.chkPlaySound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPlaySound.ForeColor = System.Drawing.Color.Black;
            this.chkPlaySound.Location = new System.Drawing.Point(26, 201);
            this.chkPlaySound.Margin = new System.Windows.Forms.Padding(8);
            this.chkPlaySound.Name = "chkPlaySound";
            this.chkPlaySound.Size = new System.Drawing.Size(304, 19);
            this.chkPlaySound.TabIndex = 13;
            this.chkPlaySound.Text = "Play sounds on play/pause and record completion?";
            this.chkPlaySound.UseVisualStyleBackColor = true;
            // 
            // lblCountdownFrom
            // 
            this.lblCountdownFrom.AutoSize = true;
            this.lblCountdownFrom.ForeColor = System.Drawing.Color.Black;
            this.lblCountdownFrom.Location = new System.Drawing.Point(647, 98);
            this.lblCountdownFrom.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblCountdownFrom.Name = "lblCountdownFrom";
            this.lblCountdownFrom.Size = new System.Drawing.Size(100, 15);
            this.lblCountdownFrom.TabIndex = 12;
            this.lblCountdownFrom.Text = "Countdown from:";
            // 
            // chkViewRecording
            // 
            this.chkViewRecording.AutoSize = true;
            this.chkViewRecording.Checked = true;
            this.chkViewRecording.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkViewRecording.ForeColor = System.Drawing.Color.Black;
            this.chkViewRecording.Location = new System.Drawing.Point(26, 166);
            this.chkViewRecording.Margin = new System.Windows.Forms.Padding(8);
            this.chkViewRecording.Name = "chkViewRecording";
            this.chkViewRecording.Size = new System.Drawing.Size(265, 19);
            this.chkViewRecording.TabIndex = 9;
            this.chkViewRecording.Text = "Request to view recording after completion?";
            this.chkViewRecording.UseVisualStyleBackColor = true;
            // 
            // chkShowPreparationWindow
            // 
            this.chkShowPreparationWindow.AutoSize = true;
            this.chkShowPreparationWindow.Checked = true;
            this.chkShowPreparationWindow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowPreparationWindow.ForeColor = System.Drawing.Color.Black;
            this.chkShowPreparationWindow.Location = new System.Drawing.Point(26, 96);
            this.chkShowPreparationWindow.Margin = new System.Windows.Forms.Padding(8);
            this.chkShowPreparationWindow.Name = "chkShowPreparationWindow";
            this.chkShowPreparationWindow.Size = new System.Drawing.Size(305, 19);
            this.chkShowPreparationWindow.TabIndex = 8;
            this.chkShowPreparationWindow.Text = "Show countdown window before recording begins?";
            this.chkShowPreparationWindow.UseVisualStyleBackColor = true;
            // 
            // txtRecordingsFolder
            // 
            this.txtRecordingsFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordingsFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtRecordingsFolder.Location = new System.Drawing.Point(26, 54);
            this.txtRecordingsFolder.Name = "txtRecordingsFolder";
            this.txtRecordingsFolder.Size = new System.Drawing.Size(820, 21);
            this.txtRecordingsFolder.TabIndex = 1;
            // 
            // gbHotkeySettings
            // 
            this.gbHotkeySettings.Controls.Add(this.txtStopHotkey);
            this.gbHotkeySettings.Controls.Add(this.txtPlayPauseHotkey);
            this.gbHotkeySettings.Controls.Add(this.lblStopHotkey);
            this.gbHotkeySettings.Controls.Add(this.lblPlayPauseHotkey);
            this.gbHotkeySettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gbHotkeySettings.ForeColor = System.Drawing.Color.Silver;
            this.gbHotkeySettings.Location = new System.Drawing.Point(16, 245);
            this.gbHotkeySettings.Margin = new System.Windows.Forms.Padding(8);
            this.gbHotkeySettings.Name = "gbHotkeySettings";
            this.gbHotkeySettings.Padding = new System.Windows.Forms.Padding(8);
            this.gbHotkeySettings.Size = new System.Drawing.Size(864, 126);
            this.gbHotkeySettings.TabIndex = 8;
            this.gbHotkeySettings.TabStop = false;
            this.gbHotkeySettings.Text = "Hotkey Settings";
            // 
            // txtStopHotkey
            // 
            this.txtStopHotkey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStopHotkey.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.txtStopHotkey.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtStopHotkey.BackColor = System.Drawing.Color.White;
            this.txtStopHotkey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStopHotkey.ForeColor = System.Drawing.Color.Black;
            this.txtStopHotkey.Location = new System.Drawing.Point(356, 80);
            this.txtStopHotkey.Margin = new System.Windows.Forms.Padding(8);
            this.txtStopHotkey.Name = "txtStopHotkey";
            this.txtStopHotkey.Size = new System.Drawing.Size(491, 21);
            this.txtStopHotkey.TabIndex = 12;
            this.txtStopHotkey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPlayPauseHotkey
            // 
            this.txtPlayPauseHotkey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPlayPauseHotkey.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.txtPlayPauseHotkey.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtPlayPauseHotkey.BackColor = System.Drawing.Color.White;
            this.txtPlayPauseHotkey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPlayPauseHotkey.ForeColor = System.Drawing.Color.Black;
            this.txtPlayPauseHotkey.Location = new System.Drawing.Point(356, 33);
            this.txtPlayPauseHotkey.Margin = new System.Windows.Forms.Padding(8);
            this.txtPlayPauseHotkey.Name = "txtPlayPauseHotkey";
            this.txtPlayPauseHotkey.Size = new System.Drawing.Size(491, 21);
            this.txtPlayPauseHotkey.TabIndex = 11;
            this.txtPlayPauseHotkey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblStopHotkey
            // 
            this.lblStopHotkey.AutoSize = true;
            this.lblStopHotkey.ForeColor = System.Drawing.Color.Black;
            this.lblStopHotkey.Location = new System.Drawing.Point(23, 80);
            this.lblStopHotkey.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblStopHotkey.Name = "lblStopHotkey";
            this.lblStopHotkey.Size = new System.Drawing.Size(141, 15);
            this.lblStopHotkey.TabIndex = 8;
            this.lblStopHotkey.Text = "Change the Stop Hotkey:";
            // 
            // lblPlayPauseHotkey
            // 
            this.lblPlayPauseHotkey.AutoSize = true;
            this.lblPlayPauseHotkey.ForeColor = System.Drawing.Color.Black;
            this.lblPlayPauseHotkey.Location = new System.Drawing.Point(23, 33);
            this.lblPlayPauseHotkey.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblPlayPauseHotkey.Name = "lblPlayPauseHotkey";
            this.lblPlayPauseHotkey.Size = new System.Drawing.Size(177, 15);
            this.lblPlayPauseHotkey.TabIndex = 4;
            this.lblPlayPauseHotkey.Text = "Change the Play/Pause Hotkey:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlChooseMouseRightClickColor);
            this.groupBox1.Controls.Add(this.pnlChooseMouseClickColor);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chkAllowMouseClicks);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Location = new System.Drawing.Point(16, 372);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(8);
            this.groupBox1.Size = new System.Drawing.Size(866, 184);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Recording Settings";
            // 
            // pnlChooseMouseRightClickColor
            // 
            this.pnlChooseMouseRightClickColor.BackColor = System.Drawing.Color.Gold;
            this.pnlChooseMouseRightClickColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlChooseMouseRightClickColor.Location = new System.Drawing.Point(738, 119);
            this.pnlChooseMouseRightClickColor.Margin = new System.Windows.Forms.Padding(8);
            this.pnlChooseMouseRightClickColor.Name = "pnlChooseMouseRightClickColor";
            this.pnlChooseMouseRightClickColor.Size = new System.Drawing.Size(109, 45);
            this.pnlChooseMouseRightClickColor.TabIndex = 17;
            this.pnlChooseMouseRightClickColor.Click += new System.EventHandler(this.pnlChooseMouseRightClickColor_Click);
            // 
            // pnlChooseMouseClickColor
            // 
            this.pnlChooseMouseClickColor.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlChooseMouseClickColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlChooseMouseClickColor.Location = new System.Drawing.Point(738, 58);
            this.pnlChooseMouseClickColor.Margin = new System.Windows.Forms.Padding(8);
            this.pnlChooseMouseClickColor.Name = "pnlChooseMouseClickColor";
            this.pnlChooseMouseClickColor.Size = new System.Drawing.Size(109, 45);
            this.pnlChooseMouseClickColor.TabIndex = 16;
            this.pnlChooseMouseClickColor.Click += new System.EventHandler(this.pnlChooseMouseClickColor_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(23, 131);
            this.label2.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(232, 15);
            this.label2.TabIndex = 13;
            this.label2.Text = "Change mouse right-click detection color:";
            // 
            // chkAllowMouseClicks
            // 
            this.chkAllowMouseClicks.AutoSize = true;
            this.chkAllowMouseClicks.Checked = true;
            this.chkAllowMouseClicks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllowMouseClicks.ForeColor = System.Drawing.Color.Black;
            this.chkAllowMouseClicks.Location = new System.Drawing.Point(26, 32);
            this.chkAllowMouseClicks.Margin = new System.Windows.Forms.Padding(8);
            this.chkAllowMouseClicks.Name = "chkAllowMouseClicks";
            this.chkAllowMouseClicks.Size = new System.Drawing.Size(184, 19);
            this.chkAllowMouseClicks.TabIndex = 9;
            this.chkAllowMouseClicks.Text = "Allow mouse-click detection?";
            this.chkAllowMouseClicks.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(23, 76);
            this.label1.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "Change mouse-click detection color:";
            // 
            // colorDialog
            // 
            this.colorDialog.Color = System.Drawing.Color.Gold;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnCancel.Location = new System.Drawing.Point(807, 714);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnSaveSettings.Location = new System.Drawing.Point(726, 714);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSaveSettings.TabIndex = 13;
            this.btnSaveSettings.Text = "Save";
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // gbSettingsScreenshot
            // 
            this.gbSettingsScreenshot.Controls.Add(this.chkSSEverySecond);
            this.gbSettingsScreenshot.Controls.Add(this.lblScreenshotFolder);
            this.gbSettingsScreenshot.Controls.Add(this.btnSelectFolderSS);
            this.gbSettingsScreenshot.Controls.Add(this.txtSSEverySecond);
            this.gbSettingsScreenshot.Controls.Add(this.txtScreenshotHotkey);
            this.gbSettingsScreenshot.Controls.Add(this.lblScreenshotHotkey);
            this.gbSettingsScreenshot.Controls.Add(this.txtScreenshotsFolder);
            this.gbSettingsScreenshot.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gbSettingsScreenshot.ForeColor = System.Drawing.Color.Silver;
            this.gbSettingsScreenshot.Location = new System.Drawing.Point(17, 557);
            this.gbSettingsScreenshot.Margin = new System.Windows.Forms.Padding(8);
            this.gbSettingsScreenshot.Name = "gbSettingsScreenshot";
            this.gbSettingsScreenshot.Padding = new System.Windows.Forms.Padding(8);
            this.gbSettingsScreenshot.Size = new System.Drawing.Size(865, 146);
            this.gbSettingsScreenshot.TabIndex = 14;
            this.gbSettingsScreenshot.TabStop = false;
            this.gbSettingsScreenshot.Text = "Hotkey Settings";
            // 
            // lblScreenshotFolder
            // 
            this.lblScreenshotFolder.AutoSize = true;
            this.lblScreenshotFolder.ForeColor = System.Drawing.Color.Black;
            this.lblScreenshotFolder.Location = new System.Drawing.Point(23, 111);
            this.lblScreenshotFolder.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblScreenshotFolder.Name = "lblScreenshotFolder";
            this.lblScreenshotFolder.Size = new System.Drawing.Size(121, 15);
            this.lblScreenshotFolder.TabIndex = 21;
            this.lblScreenshotFolder.Text = "Save Screenshots to:";
            // 
            // txtSSEverySecond
            // 
            this.txtSSEverySecond.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.txtSSEverySecond.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtSSEverySecond.BackColor = System.Drawing.Color.White;
            this.txtSSEverySecond.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSSEverySecond.ForeColor = System.Drawing.Color.Black;
            this.txtSSEverySecond.Location = new System.Drawing.Point(355, 70);
            this.txtSSEverySecond.Margin = new System.Windows.Forms.Padding(8);
            this.txtSSEverySecond.Name = "txtSSEverySecond";
            this.txtSSEverySecond.Size = new System.Drawing.Size(491, 21);
            this.txtSSEverySecond.TabIndex = 18;
            this.txtSSEverySecond.Text = "30";
            this.txtSSEverySecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtScreenshotHotkey
            // 
            this.txtScreenshotHotkey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScreenshotHotkey.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.txtScreenshotHotkey.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtScreenshotHotkey.BackColor = System.Drawing.Color.White;
            this.txtScreenshotHotkey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScreenshotHotkey.ForeColor = System.Drawing.Color.Black;
            this.txtScreenshotHotkey.Location = new System.Drawing.Point(355, 31);
            this.txtScreenshotHotkey.Margin = new System.Windows.Forms.Padding(8);
            this.txtScreenshotHotkey.Name = "txtScreenshotHotkey";
            this.txtScreenshotHotkey.Size = new System.Drawing.Size(491, 21);
            this.txtScreenshotHotkey.TabIndex = 11;
            this.txtScreenshotHotkey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblScreenshotHotkey
            // 
            this.lblScreenshotHotkey.AutoSize = true;
            this.lblScreenshotHotkey.ForeColor = System.Drawing.Color.Black;
            this.lblScreenshotHotkey.Location = new System.Drawing.Point(23, 34);
            this.lblScreenshotHotkey.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblScreenshotHotkey.Name = "lblScreenshotHotkey";
            this.lblScreenshotHotkey.Size = new System.Drawing.Size(178, 15);
            this.lblScreenshotHotkey.TabIndex = 4;
            this.lblScreenshotHotkey.Text = "Change the Screenshot Hotkey:";
            // 
            // txtScreenshotsFolder
            // 
            this.txtScreenshotsFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtScreenshotsFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtScreenshotsFolder.Location = new System.Drawing.Point(155, 109);
            this.txtScreenshotsFolder.Name = "txtScreenshotsFolder";
            this.txtScreenshotsFolder.Size = new System.Drawing.Size(691, 21);
            this.txtScreenshotsFolder.TabIndex = 19;
            // 
            // chkSSEverySecond
            // 
            this.chkSSEverySecond.AutoSize = true;
            this.chkSSEverySecond.Checked = true;
            this.chkSSEverySecond.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSSEverySecond.ForeColor = System.Drawing.Color.Black;
            this.chkSSEverySecond.Location = new System.Drawing.Point(25, 71);
            this.chkSSEverySecond.Margin = new System.Windows.Forms.Padding(8);
            this.chkSSEverySecond.Name = "chkSSEverySecond";
            this.chkSSEverySecond.Size = new System.Drawing.Size(298, 19);
            this.chkSSEverySecond.TabIndex = 22;
            this.chkSSEverySecond.Text = "Automatic Screenshot Capture Every [ x ] Seconds:";
            this.chkSSEverySecond.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(899, 749);
            this.Controls.Add(this.gbSettingsScreenshot);
            this.Controls.Add(this.btnSaveSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbHotkeySettings);
            this.Controls.Add(this.gbOutputSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(8);
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CamStudio • Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
            this.Load += new System.EventHandler(this.Settings_Load);
            this.gbOutputSettings.ResumeLayout(false);
            this.gbOutputSettings.PerformLayout();
            this.gbHotkeySettings.ResumeLayout(false);
            this.gbHotkeySettings.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbSettingsScreenshot.ResumeLayout(false);
            this.gbSettingsScreenshot.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
