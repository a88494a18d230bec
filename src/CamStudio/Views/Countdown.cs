/*
 * Shows a countdown window before recording starts. On load it reads the start count and hotkeys
 * from MainForm.Settings, and a one-second timer lowers the shown number. At zero it minimizes the
 * main window, sets DialogResult to OK and fades the form out. The Show, ShowDialog, Hide and
 * Close methods here fade opacity in or out over 220 ms through the Transitions library. Closing
 * by hand before the count ends gives Cancel, and the form can be dragged by its body, title or
 * counter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELDETEC.Apps.CamStudio.Helpers;
using Transitions;

// ReSharper disable LocalizableElement

namespace ELDETEC.Apps.CamStudio.Views
{
    public class Countdown : Form
    {
        /// <summary>
        /// This is static, so every instance shares it. PrepRecording_Load reloads it from settings
        /// so a later countdown does not start from the previous run's zero.
        /// </summary>
        private static int _maxSeconds = MainForm.Settings.CountdownFrom;

        private bool _drag;
        private int _mousey;
        private int _mousex;

        private Label lblTitle;
        private Label lblInfo;
        private Panel pnlFooter;
        private Panel brdFooterSeparator;
        private Label lblCounter;
        private Timer timer;
        private PictureBox pbIcon;
        private Panel panel1;
        private ToolTip toolTip;
        private Label lblStop;
        private Label lblPlayPause;
        private IContainer components;

        public Countdown()
        {
            this.InitializeComponent();
        }

        public new void Show()
        {
            Opacity = 0;
            base.Show();
            Transition.run(this, "Opacity", 1.0, new TransitionType_EaseInEaseOut(220));
        }

        public new DialogResult ShowDialog()
        {
            try
            {
                // Not shown first: under Mono a form shown before ShowDialog stays disabled in the
                // dialog, so closing it by hand would be ignored.
                Opacity = 0;
                Transition.run(this, "Opacity", 1.0, new TransitionType_EaseInEaseOut(220));
            }
            catch (Exception)
            {
                // nothing
            }

            return base.ShowDialog();
        }

        public new void Hide()
        {
            var t = new Transition(new TransitionType_EaseInEaseOut(220));
            t.add(this, "Opacity", 0.0);
            t.run();
            // The handler is attached after run, and base.Hide runs only when the fade completes,
            // so the form stays visible during the animation.
            t.TransitionCompletedEvent += delegate { base.Hide(); };
        }

        public new void Close()
        {
            try
            {
                var t = new Transition(new TransitionType_EaseInEaseOut(220));
                t.add(this, "Opacity", 0.0);
                t.run();
                // timer_Tick calls this Close, so the real close, and the FormClosing check,
                // happens only after the fade ends.
                t.TransitionCompletedEvent += delegate { base.Close(); };
            }
            catch (Exception)
            {
                // nothing
            }
        }

        private void ShowVisualMovementCues()
        {
            Opacity = 0.8;
        }

        private void HideVisualMovementCues()
        {
            Opacity = 1;
        }

        private void PrepRecording_Load(object sender, EventArgs e)
        {
            _maxSeconds = MainForm.Settings.CountdownFrom;

            lblPlayPause.Text = $@"• Press {MainForm.Settings.PlayHotkey} to pause/play";
            lblStop.Text = $"• Press {MainForm.Settings.StopHotkey} to stop";

            // This centers the play/pause hint, and the stop hint takes the same left edge so the
            // two bullets line up.
            lblPlayPause.Left = (Width - lblPlayPause.Width) / 2;
            lblStop.Left = lblPlayPause.Left;

            lblCounter.Text = _maxSeconds.ToString();
            timer.Start();

            // The counter colour flashes once per counting second, alongside the timer.
            Transition.run(lblCounter, "ForeColor", Color.FromArgb(64, 64, 64),
                new TransitionType_Flash(_maxSeconds, 1000));
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // For example, with CountdownFrom 3 the ticks show 2, 1 and 0, and the form closes on
            // the third second.
            _maxSeconds--;
            lblCounter.Text = _maxSeconds.ToString();

            if (_maxSeconds == 0)
            {
                MainForm.Instance.WindowState = FormWindowState.Minimized;
                // The timer stops before the fade so no further tick lowers the count while the
                // form is closing.
                timer.Stop();
                // OK is set before Close, and Countdown_FormClosing keeps it rather than replacing
                // it with Cancel.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            _drag = false;
            Cursor = Cursors.Default;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (_drag)
            {
                Cursor = Cursors.SizeAll;
                ShowVisualMovementCues();
                // The grab offset from OnMouseDown keeps the point under the cursor fixed, so the
                // window's corner does not jump to the cursor.
                Top = Cursor.Position.Y - _mousey;
                Left = Cursor.Position.X - _mousex;
                return;
            }

            Cursor = Cursors.Default;
            HideVisualMovementCues();
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            _drag = true;
            Cursor = Cursors.Default;
            // These are screen-coordinate offsets of the cursor from the form's top-left corner,
            // read by OnMouseMove while dragging.
            _mousex = Cursor.Position.X - Left;
            _mousey = Cursor.Position.Y - Top;
        }

        private void Countdown_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by hand cancels the recording. Mono also gives UserClosing when the count
            // ends the dialog, so the OK set then is kept.
            if (e.CloseReason == CloseReason.UserClosing && DialogResult != DialogResult.OK)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Mouse handlers are wired only to the form, lblTitle and lblCounter, so dragging starts
        /// only from those. The counter's "5" is replaced on Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Countdown));
            lblTitle = new Label();
            lblInfo = new Label();
            pnlFooter = new Panel();
            brdFooterSeparator = new Panel();
            lblCounter = new Label();
            timer = new Timer(components);
            pbIcon = new PictureBox();
            panel1 = new Panel();
            lblStop = new Label();
            lblPlayPause = new Label();
            toolTip = new ToolTip(components);
            pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbIcon).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lblTitle.Location = new Point(218, 73);
            lblTitle.Margin = new Padding(8, 0, 8, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(118, 15);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Preparing to record...";
            lblTitle.MouseDown += OnMouseDown;
            lblTitle.MouseMove += OnMouseMove;
            lblTitle.MouseUp += OnMouseUp;
            // 
            // lblInfo
            // 
            lblInfo.AutoSize = true;
            lblInfo.Font = new Font("Segoe UI", 9F);
            lblInfo.ForeColor = Color.DimGray;
            lblInfo.Location = new Point(74, 21);
            lblInfo.Margin = new Padding(8, 0, 8, 0);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(400, 30);
            lblInfo.TabIndex = 3;
            lblInfo.Text =
                "Once recording has been paused or stopped, \r\na sound will be played to give you feedback that the action was successful.";
            lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlFooter
            // 
            pnlFooter.BackColor = Color.WhiteSmoke;
            pnlFooter.Controls.Add(brdFooterSeparator);
            pnlFooter.Controls.Add(lblInfo);
            pnlFooter.Cursor = Cursors.Default;
            pnlFooter.Dock = DockStyle.Bottom;
            pnlFooter.Location = new Point(0, 277);
            pnlFooter.Margin = new Padding(8);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new Size(544, 70);
            pnlFooter.TabIndex = 14;
            // 
            // brdFooterSeparator
            // 
            brdFooterSeparator.BackColor = Color.WhiteSmoke;
            brdFooterSeparator.Dock = DockStyle.Top;
            brdFooterSeparator.Location = new Point(0, 0);
            brdFooterSeparator.Margin = new Padding(8);
            brdFooterSeparator.Name = "brdFooterSeparator";
            brdFooterSeparator.Size = new Size(544, 2);
            brdFooterSeparator.TabIndex = 19;
            // 
            // lblCounter
            // 
            lblCounter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblCounter.AutoSize = true;
            lblCounter.Font = new Font("Segoe UI Semibold", 48F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCounter.ForeColor = Color.White;
            lblCounter.Location = new Point(236, 190);
            lblCounter.Margin = new Padding(8, 0, 8, 0);
            lblCounter.Name = "lblCounter";
            lblCounter.Size = new Size(73, 86);
            lblCounter.TabIndex = 15;
            lblCounter.Text = "5";
            lblCounter.TextAlign = ContentAlignment.MiddleCenter;
            lblCounter.MouseDown += OnMouseDown;
            lblCounter.MouseMove += OnMouseMove;
            lblCounter.MouseUp += OnMouseUp;
            // 
            // timer
            // 
            timer.Interval = 1000;
            timer.Tick += timer_Tick;
            // 
            // pbIcon
            // 
            pbIcon.Image = (Image)resources.GetObject("pbIcon.Image");
            pbIcon.Location = new Point(246, 16);
            pbIcon.Margin = new Padding(8);
            pbIcon.Name = "pbIcon";
            pbIcon.Size = new Size(63, 50);
            pbIcon.SizeMode = PictureBoxSizeMode.Zoom;
            pbIcon.TabIndex = 16;
            pbIcon.TabStop = false;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.DodgerBlue;
            panel1.Controls.Add(lblStop);
            panel1.Controls.Add(lblPlayPause);
            panel1.Controls.Add(pbIcon);
            panel1.Controls.Add(lblTitle);
            panel1.ForeColor = Color.White;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(8);
            panel1.Name = "panel1";
            panel1.Size = new Size(544, 176);
            panel1.TabIndex = 17;
            // 
            // lblStop
            // 
            lblStop.Font = new Font("Segoe UI Semilight", 12F);
            lblStop.Location = new Point(158, 134);
            lblStop.Margin = new Padding(8, 0, 8, 0);
            lblStop.Name = "lblStop";
            lblStop.Size = new Size(261, 29);
            lblStop.TabIndex = 19;
            lblStop.Text = "• Press {Hotkey} to stop";
            // 
            // lblPlayPause
            // 
            lblPlayPause.Font = new Font("Segoe UI Semilight", 12F);
            lblPlayPause.Location = new Point(158, 100);
            lblPlayPause.Margin = new Padding(8, 0, 8, 0);
            lblPlayPause.Name = "lblPlayPause";
            lblPlayPause.Size = new Size(327, 29);
            lblPlayPause.TabIndex = 18;
            lblPlayPause.Text = "• Press {Hotkey} to pause/play";
            // 
            // toolTip
            // 
            toolTip.BackColor = Color.White;
            toolTip.ShowAlways = true;
            // 
            // Countdown
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            ClientSize = new Size(544, 347);
            Controls.Add(panel1);
            Controls.Add(lblCounter);
            Controls.Add(pnlFooter);
            ForeColor = Color.Black;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(8);
            Name = "Countdown";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CamStudio • Countdown";
            FormClosing += Countdown_FormClosing;
            Load += PrepRecording_Load;
            MouseDown += OnMouseDown;
            MouseMove += OnMouseMove;
            MouseUp += OnMouseUp;
            pnlFooter.ResumeLayout(false);
            pnlFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbIcon).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
