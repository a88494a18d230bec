/*
 * Drives the main window end to end: each test gets a fresh shown MainForm whose settings send
 * recordings and screenshots into a folder of its own, with countdown, capture area, preview,
 * sounds and timed screenshots off. Tests then click buttons, feed key messages, and close pop-up
 * windows from timers. The constructor keeps the app domain's config file text, and Dispose writes
 * it back or deletes it and removes the folder, so settings a test saves do not reach the next
 * one. Helpers find controls by name, pick the one visible window of a type, and pump the message
 * loop while timed work runs.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELDETEC.Apps.CamStudio.Helpers;
using ELDETEC.Apps.CamStudio.Views;
using ELDETEC.Libraries.HotkeyListenerNS;
using ScreenRecorderLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ELDETEC.Apps.CamStudio.Tests
{
    /// <summary>
    /// Drives the main window as a user does, through its buttons, the windows it opens and key
    /// messages, with the settings pointed at a folder of the test's own.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Win32 message codes: 0x100 is a key press and 0x10 a close request.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_CLOSE = 0x10;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own new GUID and an
        /// empty folder; format "N" leaves out the hyphens.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "camstudio-" + Guid.NewGuid().ToString("N"));
        private readonly string _configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        private readonly string _savedConfig;
        private readonly MainForm _main;

        public MainFormTests()
        {
            // Null records that no file existed, so Dispose deletes the file instead of writing
            // text back.
            _savedConfig = File.Exists(_configFile) ? File.ReadAllText(_configFile) : null;
            var settings = MainForm.Settings;
            // The folders are not created here; Files treats a missing folder as holding no files.
            settings.StorageFolder = Path.Combine(_folder, "Recordings") + Path.DirectorySeparatorChar;
            settings.ScreenshotFolder = Path.Combine(_folder, "Screenshots") + Path.DirectorySeparatorChar;
            // Turning these off lets a start click record at once without extra windows; tests
            // turn back on what they check.
            settings.NeedCountdown = false;
            settings.NeedCaptureArea = false;
            settings.NeedView = false;
            settings.NeedPlaySounds = false;
            settings.ScreenshotEnable = false;
            _main = new MainForm();
            // Showing the window makes its buttons visible, and PerformClick raises Click only on
            // a control that can be selected.
            _main.Show();
        }

        public void Dispose()
        {
            _main.Close();
            // Copied to a list before the loop, and every leftover window is hidden, so OpenForm
            // in the next test sees only its own visible window.
            foreach (var form in Application.OpenForms.OfType<Form>().ToList())
            {
                form.Hide();
            }

            if (_savedConfig == null)
            {
                File.Delete(_configFile);
            }
            else
            {
                File.WriteAllText(_configFile, _savedConfig);
            }

            if (Directory.Exists(_folder))
            {
                // Recursive, so recordings and screenshots go too.
                Directory.Delete(_folder, true);
            }
        }

        private static void Send(Control target, int msg, Keys key = Keys.None)
        {
            // The key goes in wParam, and the message goes straight to the control's handler,
            // skipping the queue and message filters, so the handling has finished when Send
            // returns.
            var message = Message.Create(target.Handle, msg, (IntPtr)key, IntPtr.Zero);
            target.WindowTarget.OnMessage(ref message);
        }

        private static bool PressHotkey(Keys key)
        {
            // A message with no window handle is run only through the registered message filters;
            // true means one of them took it, which is how tests tell a hotkey from any other key.
            var message = Message.Create(IntPtr.Zero, WM_KEYDOWN, (IntPtr)key, IntPtr.Zero);
            return Application.FilterMessage(ref message);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; Single fails the test when the name is missing or
            // repeated, and the cast fails on another control type.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static T OpenForm<T>() where T : Form
        {
            // Throws unless exactly one window of the type is visible.
            return Application.OpenForms.OfType<T>().Single(form => form.Visible);
        }

        private static void Pump(int milliseconds)
        {
            // Spins on DoEvents so timers and queued messages run on this thread while the test
            // waits.
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
            }
        }

        private string[] Files(string folder)
        {
            var path = Path.Combine(_folder, folder);
            return Directory.Exists(path) ? Directory.GetFiles(path) : new string[0];
        }

        private void Click(string button)
        {
            Find<Button>(_main, button).PerformClick();
        }

        [Fact]
        public void SettingsWindowShowsDefaultsAndSavesWhatTheNextStartReads()
        {
            // With no stored file and a new settings object, the window shows the built-in
            // defaults.
            File.Delete(_configFile);
            MainForm.Settings = new CamStudioSettings();
            Click("btnSettings");
            var window = OpenForm<SettingsForm>();

            Assert.EndsWith("Recordings\\", Find<TextBox>(window, "txtRecordingsFolder").Text);
            Assert.Equal("6", Find<TextBox>(window, "txtCountdownFrom").Text);
            Assert.Equal("Control + C", Find<TextBox>(window, "txtPlayPauseHotkey").Text);
            Assert.Equal("Shift,Control + End", Find<TextBox>(window, "txtStopHotkey").Text);
            Assert.Equal("Control + X", Find<TextBox>(window, "txtScreenshotHotkey").Text);
            Assert.Equal("30", Find<TextBox>(window, "txtSSEverySecond").Text);
            Assert.Equal(Color.DodgerBlue.ToArgb(), Find<Panel>(window, "pnlChooseMouseClickColor").BackColor.ToArgb());
            Assert.Equal(Color.Gold.ToArgb(), Find<Panel>(window, "pnlChooseMouseRightClickColor").BackColor.ToArgb());

            Find<TextBox>(window, "txtCountdownFrom").Text = "3";
            Find<CheckBox>(window, "chkShowPreparationWindow").Checked = true;
            // Text that is not a whole number from 1 up in either number box saves nothing and
            // keeps the window open.
            foreach (var name in new[] { "txtCountdownFrom", "txtSSEverySecond" })
            {
                var box = Find<TextBox>(window, name);
                var text = box.Text;
                foreach (var wrong in new[] { "x", "0" })
                {
                    box.Text = wrong;
                    Find<Button>(window, "btnSaveSettings").PerformClick();
                    Assert.True(window.Visible);
                    // The constructor set NeedCountdown to false and the check box is now ticked,
                    // so false here shows nothing was saved.
                    Assert.False(MainForm.Settings.NeedCountdown);
                }

                // Puts the valid text back so the next box is tested alone.
                box.Text = text;
            }

            // Set directly on the panel instead of through a colour dialog.
            Find<Panel>(window, "pnlChooseMouseRightClickColor").BackColor = Color.FromArgb(1, 2, 3);
            // A key pressed in a hotkey box becomes its hotkey.
            Send(Find<TextBox>(window, "txtStopHotkey"), WM_KEYDOWN, Keys.F8);
            Assert.Equal("F8", Find<TextBox>(window, "txtStopHotkey").Text);
            Find<Button>(window, "btnSaveSettings").PerformClick();

            Assert.False(window.Visible);
            // A new settings object reads the stored values back, as the next start would.
            var next = new CamStudioSettings();
            Assert.Equal(3, next.CountdownFrom);
            Assert.True(next.NeedCountdown);
            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), next.MouseRColor.ToArgb());
            Assert.Equal(new Hotkey(Keys.F8, Keys.None), next.StopHotkey);
            // The play hotkey was not touched, so it keeps its default Control + C.
            Assert.Equal(new Hotkey(Keys.C, Keys.Control), next.PlayHotkey);
        }

        [Fact]
        public void StoredHotkeyThatNamesNoKeyFailsWhenTheSettingsAreRead()
        {
            // Only modifiers and no key, which reading the settings must reject.
            UtilsLib.SettingsUtils.SaveSetting("Stop Hotkey", "Shift,Control");

            Assert.Throws<ArgumentException>(() => new CamStudioSettings());
        }

        [Fact]
        public void StartPauseAndStopRecordTheWholeScreenWithoutAFrame()
        {
            Click("btnStartRecording");

            // With capture area and countdown off, one click starts recording the whole screen at
            // once.
            Assert.Equal(RecorderStatus.Recording, _main.recorder.Status);
            Assert.False(Find<Button>(_main, "btnStartRecording").Enabled);
            Assert.True(_main.btnPauseRecording.Enabled && _main.btnStopRecording.Enabled);
            Assert.DoesNotContain(Application.OpenForms.OfType<CaptureFrameForm>(), form => form.Visible);

            Click("btnPauseRecording");
            Assert.Equal(RecorderStatus.Paused, _main.recorder.Status);
            Click("btnPauseRecording");
            Assert.Equal(RecorderStatus.Recording, _main.recorder.Status);
            Click("btnStopRecording");

            Assert.Equal(RecorderStatus.Idle, _main.recorder.Status);
            Assert.True(Find<Button>(_main, "btnStartRecording").Enabled);
            Assert.False(_main.btnPauseRecording.Enabled || _main.btnStopRecording.Enabled);
            // Exactly one file must be written, and it must open as an image the size of the
            // primary screen.
            using (var image = Image.FromFile(Files("Recordings").Single()))
            {
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, image.Size);
            }
        }

        [Fact]
        public void RecordingThatCannotBeWrittenIsShownAndEnds()
        {
            Click("btnStartRecording");
            // Removing the folder while recording makes the write at stop fail.
            Directory.Delete(Path.Combine(_folder, "Recordings"));
            string shown = null;
            // Click does not return while the error box is open. This Windows Forms timer ticks
            // inside that loop, takes the last visible window's caption and closes it. Stopping
            // first makes it act only once.
            using (var closer = new Timer { Interval = 300 })
            {
                closer.Tick += delegate
                {
                    closer.Stop();
                    var box = Application.OpenForms.OfType<Form>().Last(form => form.Visible);
                    shown = box.Text;
                    Send(box, WM_CLOSE);
                };
                closer.Start();
                Click("btnStopRecording");
            }

            // The error box carries the main window's title.
            Assert.Equal(_main.Text, shown);
            Assert.Equal(RecorderStatus.Idle, _main.recorder.Status);
            Assert.True(Find<Button>(_main, "btnStartRecording").Enabled);
        }

        [Fact]
        public void CaptureAreaRecordsTheTypedSizeWithItsOwnButtons()
        {
            MainForm.Settings.NeedCaptureArea = true;
            Click("btnStartRecording");
            var area = OpenForm<CaptureArea>();
            // Opening the area window does not start recording; its own start button does.
            Assert.Equal(RecorderStatus.Idle, _main.recorder.Status);
            Assert.False(area.btnPauseRecording.Enabled || area.btnStopRecording.Enabled);

            // Return applies a typed size. For 800 by 600 the window becomes 810 by 655, and the
            // panel sits at 10,10 with size 790 by 635.
            area.txtWidth.Text = "800";
            Send(area.txtWidth, WM_KEYDOWN, Keys.Return);
            area.txtHeight.Text = "600";
            Send(area.txtHeight, WM_KEYDOWN, Keys.Return);
            Assert.Equal(new Size(810, 655), area.Size);
            Assert.Equal(new Rectangle(10, 10, 790, 635), area.pnlRecordingArea.Bounds);
            // An empty width is ignored and the size stays.
            area.txtWidth.Text = "";
            Send(area.txtWidth, WM_KEYDOWN, Keys.Return);
            Assert.Equal(new Size(810, 655), area.Size);

            area.btnStartRecording.PerformClick();
            Assert.Equal(RecorderStatus.Recording, _main.recorder.Status);
            Assert.False(area.btnStartRecording.Enabled);
            var frame = OpenForm<CaptureFrameForm>();
            var opening = frame.Controls[0].Bounds;
            // The frame's first child, moved by the frame's position, gives the opening in screen
            // terms: 5 pixels in from the area window's corner and exactly the typed 800 by 600.
            Assert.Equal(new Rectangle(area.Left + 5, area.Top + 5, 800, 600), new Rectangle(frame.Left + opening.Left, frame.Top + opening.Top, opening.Width, opening.Height));
            area.btnPauseRecording.PerformClick();
            Assert.Equal(RecorderStatus.Paused, _main.recorder.Status);
            area.btnStopRecording.PerformClick();

            Assert.Equal(RecorderStatus.Idle, _main.recorder.Status);
            Assert.DoesNotContain(Application.OpenForms.OfType<CaptureFrameForm>(), form => form.Visible);
            using (var image = Image.FromFile(Files("Recordings").Single()))
            {
                // The recording has the typed size, not the screen's.
                Assert.Equal(new Size(800, 600), image.Size);
            }
        }

        [Fact]
        public void CountdownRecordsWhenItEndsAndNothingWhenClosedByHand()
        {
            MainForm.Settings.NeedCountdown = true;
            MainForm.Settings.CountdownFrom = 1;
            // Click blocks while the countdown is open; after 300 ms the timer closes it by hand,
            // so nothing starts.
            using (var closer = new Timer { Interval = 300 })
            {
                closer.Tick += delegate
                {
                    closer.Stop();
                    Send(OpenForm<Countdown>(), WM_CLOSE);
                };
                closer.Start();
                Click("btnStartRecording");
            }

            Assert.Equal(RecorderStatus.Idle, _main.recorder.Status);

            // This time the countdown from 1 runs out, and recording has begun when Click returns.
            Click("btnStartRecording");

            Assert.Equal(RecorderStatus.Recording, _main.recorder.Status);
            Click("btnStopRecording");
            Assert.Single(Files("Recordings"));
        }

        [Fact]
        public void HotkeysFollowTheSettingsAndTakeScreenshots()
        {
            var settings = MainForm.Settings;
            settings.PlayHotkey = new Hotkey(Keys.F9, Keys.None);
            settings.StopHotkey = new Hotkey(Keys.F10, Keys.None);
            settings.ScreenshotHotkey = new Hotkey(Keys.F12, Keys.None);
            // Reloads the hotkeys from the changed settings.
            _main.UpdateHotkeys();

            // The screenshot hotkey works with timed screenshots off and no recording running, and
            // leaves one file.
            Assert.True(PressHotkey(Keys.F12));
            Assert.Single(Files("Screenshots"));

            settings.ScreenshotEnable = true;
            settings.ScreenshotAutoTimer = 200;
            Click("btnStartRecording");
            Assert.True(PressHotkey(Keys.F9));
            Assert.Equal(RecorderStatus.Paused, _main.recorder.Status);
            // While paused, no timed screenshots are taken, so the one manual file stays alone.
            Pump(700);
            Assert.Single(Files("Screenshots"));
            Assert.True(PressHotkey(Keys.F9));
            Pump(1000);
            // After resuming, one second at a 200 interval must add at least two timed
            // screenshots.
            Assert.True(Files("Screenshots").Length >= 3);

            settings.StopHotkey = new Hotkey(Keys.F11, Keys.None);
            _main.UpdateHotkeys();
            // After reloading, the old stop key is no longer taken and recording goes on.
            Assert.False(PressHotkey(Keys.F10));
            Assert.Equal(RecorderStatus.Recording, _main.recorder.Status);
            Assert.True(PressHotkey(Keys.F11));
            Assert.Equal(RecorderStatus.Idle, _main.recorder.Status);
            var taken = Files("Screenshots").Length;
            // Stopping also ends timed screenshots, so the count stays the same.
            Pump(500);
            Assert.Equal(taken, Files("Screenshots").Length);
        }
    }
}
