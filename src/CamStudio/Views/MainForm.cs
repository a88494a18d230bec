using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Windows.Forms;
using ELDETEC.Apps.CamStudio.Helpers;
using ELDETEC.Libraries.HotkeyListenerNS;
using NLog;
using ScreenRecorderLib;

namespace ELDETEC.Apps.CamStudio.Views
{
    /// <summary>
    /// Starts, pauses and stops recordings as the shared settings say, and holds the hotkeys. The
    /// buttons here and on the capture area are enabled to match the recorder's status.
    /// </summary>
    public class MainForm : Form
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Read once at start. Every window reads and changes this one object.
        /// </summary>
        public static CamStudioSettings Settings = new CamStudioSettings();

        public static HotkeySelector hotkeySelector = new HotkeySelector();

        public static MainForm Instance;

        /// <summary>
        /// Made with the window, so its Status is Idle before any recording.
        /// </summary>
        public Recorder recorder = new Recorder();

        private readonly HotkeyListener _hotkeyListener = new HotkeyListener();
        private readonly CaptureArea _captureArea;
        private readonly SettingsForm _settingsForm;
        private CaptureFrameForm _captureFrame;

        public MainForm()
        {
            // Set first: the capture area reads it from its first resize on.
            Instance = this;
            this.InitializeComponent();

            _captureArea = new CaptureArea();
            _settingsForm = new SettingsForm();
            recorder.StatusChanged += recorder_StatusChanged;
            recorder.RecordingCompleted += recorder_RecordingCompleted;
            recorder.RecordingFailed += recorder_RecordingFailed;
            _hotkeyListener.HotkeyPressed += hotkeyListener_HotkeyPressed;
            UpdateHotkeys();
        }

        /// <summary>
        /// Records the capture area's recording area when it is shown, else the primary screen,
        /// after the countdown when the settings ask for one.
        /// </summary>
        public void StartRecording()
        {
            if (Settings.NeedCountdown)
            {
                using (var countdown = new Countdown())
                {
                    if (countdown.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            var bounds = Screen.PrimaryScreen.Bounds;
            if (_captureArea.Visible)
            {
                // The area starts 5 px inside the capture area's left and top edges.
                bounds = new Rectangle(
                    new Point(_captureArea.Left + 5, _captureArea.Top + 5), _captureArea.GetAreaSize());
            }

            Directory.CreateDirectory(Settings.StorageFolder);
            var path = Settings.StorageFolder + TimeStamp() + ".mp4";
            Logger.Info($"Recording {bounds} to {path}");
            recorder.DetectMouseClicks = Settings.AllowMouseDetect;
            recorder.LeftClickColor = Settings.MouseColor;
            recorder.RightClickColor = Settings.MouseRColor;
            recorder.Record(path, bounds);

            // Around the whole screen the frame would lie off the screen, and under Mono would
            // only take the clicks meant for the windows below it.
            if (!_captureArea.Visible)
            {
                return;
            }

            // The frame's see-through panel is anchored on all sides, so sizing the frame by the
            // panel's margins lays the panel over the recorded rectangle. Mono honours no
            // transparency key, so the panel is hidden and cut out of the frame's region, which
            // Mono takes only before the frame is shown and leaves unpainted, not click-through:
            // the capture area is brought back above it, so that its buttons take the clicks.
            _captureFrame = new CaptureFrameForm { StartPosition = FormStartPosition.Manual };
            var opening = _captureFrame.Controls[0];
            _captureFrame.Bounds = new Rectangle(
                bounds.X - opening.Left,
                bounds.Y - opening.Top,
                bounds.Width + _captureFrame.Width - opening.Width,
                bounds.Height + _captureFrame.Height - opening.Height);
            var frame = new Region(new Rectangle(Point.Empty, _captureFrame.Size));
            frame.Exclude(opening.Bounds);
            _captureFrame.Region = frame;
            opening.Visible = false;
            _captureFrame.Show();
            _captureArea.BringToFront();
        }

        /// <summary>
        /// Registers the hotkeys that the settings hold now, in place of the earlier ones.
        /// </summary>
        public void UpdateHotkeys()
        {
            _hotkeyListener.RemoveAll();
            _hotkeyListener.Add(Settings.PlayHotkey);
            _hotkeyListener.Add(Settings.StopHotkey);
            _hotkeyListener.Add(Settings.ScreenshotHotkey);
        }

        private static string TimeStamp()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss-fff");
        }

        private static void PlaySound()
        {
            if (Settings.NeedPlaySounds)
            {
                SystemSounds.Asterisk.Play();
            }
        }

        private void TakeScreenshot()
        {
            var bounds = Screen.PrimaryScreen.Bounds;
            Directory.CreateDirectory(Settings.ScreenshotFolder);
            using (var screenshot = new Bitmap(bounds.Width, bounds.Height))
            {
                using (var graphics = Graphics.FromImage(screenshot))
                {
                    graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }

                using (var file = File.Create(Settings.ScreenshotFolder + TimeStamp() + ".png"))
                {
                    screenshot.Save(file, ImageFormat.Png);
                }
            }
        }

        private void ShowError(string message)
        {
            Logger.Error(message);
            MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnStartRecording_Click(object sender, EventArgs e)
        {
            if (Settings.NeedCaptureArea)
            {
                _captureArea.Show();
            }
            else
            {
                StartRecording();
            }
        }

        private void btnPauseRecording_Click(object sender, EventArgs e)
        {
            if (recorder.Status == RecorderStatus.Paused)
            {
                recorder.Resume();
            }
            else
            {
                recorder.Pause();
            }

            PlaySound();
        }

        private void btnStopRecording_Click(object sender, EventArgs e)
        {
            recorder.Stop();
            PlaySound();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            _settingsForm.Show();
        }

        private void screenshotTimer_Tick(object sender, EventArgs e)
        {
            TakeScreenshot();
        }

        private void hotkeyListener_HotkeyPressed(object sender, HotkeyEventArgs e)
        {
            if (e.Hotkey.Equals(Settings.PlayHotkey))
            {
                btnPauseRecording.PerformClick();
            }
            else if (e.Hotkey.Equals(Settings.StopHotkey))
            {
                btnStopRecording.PerformClick();
            }
            else
            {
                TakeScreenshot();
            }
        }

        private void recorder_StatusChanged(object sender, EventArgs e)
        {
            var idle = recorder.Status == RecorderStatus.Idle;
            btnStartRecording.Enabled = _captureArea.btnStartRecording.Enabled = idle;
            btnPauseRecording.Enabled = _captureArea.btnPauseRecording.Enabled = !idle;
            btnStopRecording.Enabled = _captureArea.btnStopRecording.Enabled = !idle;

            screenshotTimer.Interval = Settings.ScreenshotAutoTimer;
            screenshotTimer.Enabled = Settings.ScreenshotEnable && recorder.Status == RecorderStatus.Recording;

            if (idle && _captureFrame != null)
            {
                _captureFrame.Close();
                _captureFrame = null;
            }
        }

        private void recorder_RecordingCompleted(object sender, string path)
        {
            Logger.Info($"Recorded {path}");
            if (Settings.NeedView)
            {
                try
                {
                    Process.Start(path);
                }
                catch (Win32Exception ex)
                {
                    ShowError(ex.Message);
                }
            }
        }

        private void recorder_RecordingFailed(object sender, string message)
        {
            ShowError(message);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.btnStartRecording = new System.Windows.Forms.Button();
            this.btnPauseRecording = new System.Windows.Forms.Button();
            this.btnStopRecording = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.screenshotTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // btnStartRecording
            // 
            this.btnStartRecording.Location = new System.Drawing.Point(12, 12);
            this.btnStartRecording.Name = "btnStartRecording";
            this.btnStartRecording.Size = new System.Drawing.Size(100, 33);
            this.btnStartRecording.TabIndex = 0;
            this.btnStartRecording.Text = "Start";
            this.btnStartRecording.UseVisualStyleBackColor = true;
            this.btnStartRecording.Click += new System.EventHandler(this.btnStartRecording_Click);
            // 
            // btnPauseRecording
            // 
            this.btnPauseRecording.Enabled = false;
            this.btnPauseRecording.Location = new System.Drawing.Point(118, 12);
            this.btnPauseRecording.Name = "btnPauseRecording";
            this.btnPauseRecording.Size = new System.Drawing.Size(100, 33);
            this.btnPauseRecording.TabIndex = 1;
            this.btnPauseRecording.Text = "Pause";
            this.btnPauseRecording.UseVisualStyleBackColor = true;
            this.btnPauseRecording.Click += new System.EventHandler(this.btnPauseRecording_Click);
            // 
            // btnStopRecording
            // 
            this.btnStopRecording.Enabled = false;
            this.btnStopRecording.Location = new System.Drawing.Point(224, 12);
            this.btnStopRecording.Name = "btnStopRecording";
            this.btnStopRecording.Size = new System.Drawing.Size(100, 33);
            this.btnStopRecording.TabIndex = 2;
            this.btnStopRecording.Text = "Stop";
            this.btnStopRecording.UseVisualStyleBackColor = true;
            this.btnStopRecording.Click += new System.EventHandler(this.btnStopRecording_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(330, 12);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(100, 33);
            this.btnSettings.TabIndex = 3;
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // screenshotTimer
            // 
            this.screenshotTimer.Tick += new System.EventHandler(this.screenshotTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(442, 57);
            this.Controls.Add(this.btnStartRecording);
            this.Controls.Add(this.btnPauseRecording);
            this.Controls.Add(this.btnStopRecording);
            this.Controls.Add(this.btnSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CamStudio";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button btnStartRecording;
        public System.Windows.Forms.Button btnPauseRecording;
        public System.Windows.Forms.Button btnStopRecording;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Timer screenshotTimer;
        #endregion

    }
}
