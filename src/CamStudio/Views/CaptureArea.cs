/*
 * Shows a borderless, always-on-top window whose middle panel is painted in the form's
 * transparency key color, so the screen shows through the region being marked for capture. The
 * user can move it by dragging, resize it from a 5-pixel band inside each edge that WndProc
 * reports as a resize border, pick a preset from cbSizes, or type a width and height. GetAreaSize
 * and SetAreaSize convert between window size and area size using a margin of 10 pixels in width
 * and 55 in height. Start, pause and stop requests go to MainForm.Instance. While its recorder is
 * Recording, moving, edge-resizing and typed sizes are ignored.
 */
using ScreenRecorderLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ELDETEC.Apps.CamStudio.Views {
    public class CaptureArea : Form {

        /// <summary>
        /// True from a mouse-down to the next mouse-up outside recording; while it is set, mouse
        /// moves drag the window.
        /// </summary>
        private bool _drag;
        /// <summary>
        /// Offset of the cursor from the window's top-left corner at mouse-down, in screen pixels,
        /// so a drag keeps the grab point under the cursor.
        /// </summary>
        private int _mousey;
        private int _mousex;
        /// <summary>
        /// Holds the most recently constructed form.
        /// </summary>
        private static CaptureArea _instance;

        /// <summary>
        /// Keys match the designer's cbSizes items, and the selection handler uses the selected
        /// text to index this table. The "Whole Screen" entry starts at 0 x 0 and gets the primary
        /// screen's size in CaptureArea_Load.
        /// </summary>
        public Dictionary<string, Size> Sizes = new Dictionary<string, Size> {
            { "640 x 480 (VGA)", new Size(640, 480) },
            { "800 x 600 (SVGA)", new Size(800, 600) },
            { "1280 x 720 (HD)", new Size(1280, 720) },
            { "1600 x 900 (HD+)", new Size(1600, 900) },
            { "1920 x 1080 (Full HD)", new Size(1920, 1080) },
            { "2048 x 1152 (2K)", new Size(2048, 1152) },
            { "2560 x 1440 (QHD)", new Size(2560, 1440) },
            { "3840 x 2160 (UHD)", new Size(3840, 2160) },
            { "4096 x 2160 (4K)", new Size(4096, 2160) },
            { "Whole Screen", new Size(0, 0) }
        };

        public CaptureArea() {
            InitializeComponent();

            _instance = this;
        }

        /// <summary>
        /// These hide Form's members with new rather than overriding them, so they run only when
        /// called through a CaptureArea reference. Close also discards any exception.
        /// </summary>
        public new void Show() {
            base.Show();
        }

        public new void Hide() {
            base.Hide();
        }

        public new void Close() {
            try {
                base.Close();
            }
            catch (Exception) {
            } 
        }

        /// <summary>
        /// Outside recording, answers WM_NCHITTEST (0x84) itself so that a 5-pixel band inside each
        /// edge acts as a resize border on this borderless window. All other messages, and every
        /// message during recording, go to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m) {
            try {
                if (MainForm.Instance.recorder.Status != RecorderStatus.Recording) {
                    var HTLEFT = 10;
                    var HTRIGHT = 11;
                    var HTBOTTOMRIGHT = 17;
                    var HTBOTTOM = 15;
                    var HTBOTTOMLEFT = 16;
                    var HTTOP = 12;
                    var HTTOPLEFT = 13;
                    var HTTOPRIGHT = 14;

                    switch (m.Msg) {
                        case 0x84:
                            // Screen coordinates are packed as signed low word X, high word Y, so a
                            // screen left of the primary one gives a negative X.
                            int x = (short)(m.LParam.ToInt32() & 0xFFFF);
                            // The arithmetic shift keeps the sign of the high word, so Y is
                            // negative above the primary screen.
                            int y = m.LParam.ToInt32() >> 16;

                            Point pt = PointToClient(new Point(x, y));

                            // Each axis is coded 2 for the near edge, 1 for the far edge and 0
                            // inside. For example, with a 300-pixel-high client area, Y of 3 gives
                            // 2 and Y of 297 gives 1.
                            var vertical = pt.Y < 5 ? 2 : pt.Y > ClientSize.Height - 5 ? 1 : 0;
                            var horizontal = pt.X < 5 ? 2 : pt.X > ClientSize.Width - 5 ? 1 : 0;

                            // Packs both codes as horizontal + vertical * 4, so top-left is 2 + 8
                            // = 10 and bottom-right is 1 + 4 = 5. The interior code, 0, matches no
                            // case and falls through to base.WndProc, which lets mouse events
                            // reach the drag handlers.
                            switch (horizontal + (vertical << 2)) {
                                case 10:
                                    m.Result = (System.IntPtr)HTTOPLEFT;
                                    return;
                                case 8:
                                    m.Result = (System.IntPtr)HTTOP;
                                    return;
                                case 9:
                                    m.Result = (System.IntPtr)HTTOPRIGHT;
                                    return;
                                case 2:
                                    m.Result = (System.IntPtr)HTLEFT;
                                    return;
                                case 1:
                                    m.Result = (System.IntPtr)HTRIGHT;
                                    return;
                                case 6:
                                    m.Result = (System.IntPtr)HTBOTTOMLEFT;
                                    return;
                                case 4:
                                    m.Result = (System.IntPtr)HTBOTTOM;
                                    return;
                                case 5:
                                    m.Result = (System.IntPtr)HTBOTTOMRIGHT;
                                    return;
                            }
                            break;
                    }
                }

                base.WndProc(ref m);
            }
            catch (Exception) {
            } 
        }

        void ShowVisualMovementCues() {
        }

        void HideVisualMovementCues() {

        }


        /// <summary>
        /// Measures the area as the window size less 10 pixels of width and 55 of height, with
        /// Location cancelling out. For example, a 569 x 241 window reports 559 x 186.
        /// </summary>
        public Size GetAreaSize() {
            var size = Size;

            var location = Location;
            var leftBorderCenterX = location.X + 5;
            var topBorderCenterY = location.Y + 5;
            var rightBorderCenterX = location.X + size.Width - 5;
            var bottomBorderCenterY = location.Y + size.Height - 50;

            return new Size(rightBorderCenterX - leftBorderCenterX, bottomBorderCenterY - topBorderCenterY);
        }

        /// <summary>
        /// Adds the same margins to the requested size, so entering 800 x 600 makes the window
        /// 810 x 655, whose area GetAreaSize measures as 800 x 600. Location cancels out of the
        /// result.
        /// </summary>
        void SetAreaSize(Size size) {
            var location = Location;
            var leftBorderCenterX = location.X - 5;
            var topBorderCenterY = location.Y - 5;
            var rightBorderCenterX = location.X + size.Width + 5;
            var bottomBorderCenterY = location.Y + size.Height + 50;

            Size = new Size(rightBorderCenterX - leftBorderCenterX, bottomBorderCenterY - topBorderCenterY);
        }

        /// <summary>
        /// Rebuilds the preset list from Sizes, keeping only entries that fit the primary screen.
        /// On a 1920 x 1080 screen, for example, the 2K and larger presets are dropped, while Whole
        /// Screen always fits because it now equals the screen bounds. The window is then sized to
        /// the whole screen and moved to its top-left corner.
        /// </summary>
        private void CaptureArea_Load(System.Object sender, System.EventArgs e) {
            AutoScaleMode = AutoScaleMode.Dpi;

            // Populate the ComboBox

            cbSizes.Items.Clear();

            var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;

            // Update the most important entry in case the screen has been changed or rotated
            Sizes["Whole Screen"] = new Size(bounds.Width, bounds.Height);
            
            foreach (var Resolution in Sizes) {
                if (Resolution.Value.Width <= bounds.Width && 
                    Resolution.Value.Height <= bounds.Height) {
                    cbSizes.Items.Add(Resolution.Key);
                }
            }

            cbSizes.Text = "Whole Screen";

            // Setting fixed size and location for the capture area:
            Size = Sizes[cbSizes.Text];
            Top = 0;
            Left = 0;
        }

        /// <summary>
        /// Mirrors the area size into the text boxes. It skips this while either box has focus, so
        /// the resize caused by typing a size doesn't overwrite the typed value. It also skips it
        /// during recording.
        /// </summary>
        private void CaptureArea_Resize(System.Object sender, System.EventArgs e) {
            if (!txtWidth.Focused && !txtHeight.Focused) {
                if (MainForm.Instance.recorder.Status != RecorderStatus.Recording) {
                    Size area = GetAreaSize();
                    txtWidth.Text = area.Width.ToString();
                    txtHeight.Text = area.Height.ToString();
                }
            }
        }

        private void CaptureArea_LocationChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies the typed values on Enter outside recording. SetAreaSize adds the margins and
        /// the form clamps the result to its MinimumSize, so a typed width of 300 yields a 569-wide
        /// window. After the resize, the caret moves to the end of the focused box.
        /// </summary>
        private void txtWidthAndHeight_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                if (MainForm.Instance.recorder.Status != RecorderStatus.Recording) {
                    // Both boxes must hold integer text; anything else leaves the size as it is.
                    if (!int.TryParse(txtWidth.Text, out int width) || !int.TryParse(txtHeight.Text, out int height))
                        return;
                    SetAreaSize(new Size(width, height));

                    if (txtWidth.Focused)
                        txtWidth.SelectionStart = txtWidth.Text.Length;

                    if (txtHeight.Focused)
                        txtHeight.SelectionStart = txtHeight.Text.Length;
                }
            }
        }

        /// <summary>
        /// Stops a running recording through this form's own stop button, which forwards to
        /// MainForm. It then only hides the window, so it can be shown again. Both the close image
        /// and its backing handle this click.
        /// </summary>
        private void pbClose_Click(System.Object sender, System.EventArgs e) {
            if (MainForm.Instance.recorder.Status == RecorderStatus.Recording) {
                btnStopRecording.PerformClick();
            }
            this.Hide();
        }

        private void btnStartRecording_Click(System.Object sender, System.EventArgs e) {
            MainForm.Instance.StartRecording();
        }

        private void btnPauseRecording_Click(System.Object sender, System.EventArgs e) {
            MainForm.Instance.btnPauseRecording.PerformClick();
        }

        private void btnStopRecording_Click(System.Object sender, System.EventArgs e) {
            MainForm.Instance.btnStopRecording.PerformClick();
        }

        /// <summary>
        /// Sets the tooltip on each hover so it says whether a click will also end a recording.
        /// </summary>
        private void pbClose_MouseEnter(System.Object sender, System.EventArgs e) {
            if (MainForm.Instance.recorder.Status == RecorderStatus.Recording) {
                toolTip.SetToolTip(this.pbClose, "End recording...");
            } else {
                toolTip.SetToolTip(this.pbClose, "Close recording area");
            }
        }

        void OnMouseUp(object sender, MouseEventArgs e) {
            if (MainForm.Instance.recorder.Status != RecorderStatus.Recording) {
                _drag = false;
                Cursor = Cursors.Default;
            }
        }

        void OnMouseMove(object sender, MouseEventArgs e) {
            if (MainForm.Instance.recorder.Status != RecorderStatus.Recording) {
                if (_drag) {
                    Cursor = Cursors.SizeAll;
                    ShowVisualMovementCues();
                    Top = Cursor.Position.Y - _mousey;
                    Left = Cursor.Position.X - _mousex;
                }
                else {
                    Cursor = Cursors.Default;
                    HideVisualMovementCues();
                }
            }

        }

        /// <summary>
        /// Cursor.Position and Left/Top are both in screen coordinates. With the window at (100,
        /// 50) and a press at (130, 70), the offset is (30, 20), so moving the cursor to (230, 170)
        /// places the window at (200, 150). This handler is wired to both the form and
        /// pnlRecordingArea, so pressing either starts a drag.
        /// </summary>
        void OnMouseDown(object sender, MouseEventArgs e) {
            if (MainForm.Instance.recorder.Status != RecorderStatus.Recording) {
                _drag = true;
                Cursor = Cursors.Default;
                _mousex = Cursor.Position.X - Left;
                _mousey = Cursor.Position.Y - Top;
            }
        }

        /// <summary>
        /// Sizes the whole window, not the area, to the preset and moves it to the screen origin.
        /// It then insets pnlRecordingArea by 10 pixels on each side, so 800 x 600 gives a 780 x
        /// 580 panel at (10, 10). Selection is not blocked during recording, and item text missing
        /// from Sizes would throw.
        /// </summary>
        private void cbSizes_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
            Size = Sizes[cbSizes.Text];
            Top = 0;
            Left = 0;

            pnlRecordingArea.Location = new Point(10, 10);
            pnlRecordingArea.Size = new Size(Width - 20, Height - 20);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureArea));
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pnlRecordingArea = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbSizes = new System.Windows.Forms.ComboBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStartRecording = new System.Windows.Forms.Button();
            this.btnPauseRecording = new System.Windows.Forms.Button();
            this.btnStopRecording = new System.Windows.Forms.Button();
            this.lblSizeConnector = new System.Windows.Forms.Label();
            this.pbCloseBacking = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.pnlRecordingArea.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseBacking)).BeginInit();
            this.SuspendLayout();
            // 
            // pbClose
            // 
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Image = ((System.Drawing.Image)(resources.GetObject("pbClose.Image")));
            this.pbClose.Location = new System.Drawing.Point(22, 160);
            this.pbClose.Margin = new System.Windows.Forms.Padding(8);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(68, 42);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbClose.TabIndex = 2;
            this.pbClose.TabStop = false;
            this.toolTip.SetToolTip(this.pbClose, "Close recording area");
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            // 
            // pnlRecordingArea
            // 
            this.pnlRecordingArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRecordingArea.BackColor = System.Drawing.SystemColors.Desktop;
            this.pnlRecordingArea.Controls.Add(this.panel2);
            this.pnlRecordingArea.Controls.Add(this.panel1);
            this.pnlRecordingArea.Controls.Add(this.lblSizeConnector);
            this.pnlRecordingArea.Controls.Add(this.pbClose);
            this.pnlRecordingArea.Controls.Add(this.pbCloseBacking);
            this.pnlRecordingArea.Location = new System.Drawing.Point(9, 9);
            this.pnlRecordingArea.Margin = new System.Windows.Forms.Padding(8);
            this.pnlRecordingArea.MinimumSize = new System.Drawing.Size(551, 223);
            this.pnlRecordingArea.Name = "pnlRecordingArea";
            this.pnlRecordingArea.Size = new System.Drawing.Size(551, 223);
            this.pnlRecordingArea.TabIndex = 3;
            this.pnlRecordingArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.pnlRecordingArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.pnlRecordingArea.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Ivory;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cbSizes);
            this.panel2.Controls.Add(this.txtWidth);
            this.panel2.Controls.Add(this.txtHeight);
            this.panel2.Location = new System.Drawing.Point(13, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(535, 61);
            this.panel2.TabIndex = 60;
            // 
            // cbSizes
            // 
            this.cbSizes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSizes.FormattingEnabled = true;
            this.cbSizes.Items.AddRange(new object[] {
            "640 x 480 (VGA)",
            "800 x 600 (SVGA)",
            "1280 x 720 (HD)",
            "1600 x 900 (HD+)",
            "1920 x 1080 (Full HD)",
            "2048 x 1152 (2K)",
            "2560 x 1440 (QHD)",
            "3840 x 2160 (UHD)",
            "4096 x 2160 (4K)",
            "Whole Screen"});
            this.cbSizes.Location = new System.Drawing.Point(8, 6);
            this.cbSizes.Name = "cbSizes";
            this.cbSizes.Size = new System.Drawing.Size(178, 21);
            this.cbSizes.TabIndex = 58;
            this.cbSizes.SelectedIndexChanged += new System.EventHandler(this.cbSizes_SelectedIndexChanged);
            // 
            // txtWidth
            // 
            this.txtWidth.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.txtWidth.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(181)))), ((int)(((byte)(255)))));
            this.txtWidth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWidth.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWidth.ForeColor = System.Drawing.Color.White;
            this.txtWidth.Location = new System.Drawing.Point(8, 36);
            this.txtWidth.Margin = new System.Windows.Forms.Padding(8);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(110, 16);
            this.txtWidth.TabIndex = 55;
            this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.txtWidth, "Set the width of the recording area");
            this.txtWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWidthAndHeight_KeyDown);
            // 
            // txtHeight
            // 
            this.txtHeight.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.txtHeight.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(181)))), ((int)(((byte)(255)))));
            this.txtHeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHeight.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHeight.ForeColor = System.Drawing.Color.White;
            this.txtHeight.Location = new System.Drawing.Point(175, 36);
            this.txtHeight.Margin = new System.Windows.Forms.Padding(8);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(110, 16);
            this.txtHeight.TabIndex = 56;
            this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.txtHeight, "Set the height of the recording area");
            this.txtHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWidthAndHeight_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Ivory;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnStartRecording);
            this.panel1.Controls.Add(this.btnPauseRecording);
            this.panel1.Controls.Add(this.btnStopRecording);
            this.panel1.Location = new System.Drawing.Point(13, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(535, 47);
            this.panel1.TabIndex = 59;
            // 
            // btnStartRecording
            // 
            this.btnStartRecording.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnStartRecording.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartRecording.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnStartRecording.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartRecording.Font = new System.Drawing.Font("Segoe UI", 10.525F);
            this.btnStartRecording.ForeColor = System.Drawing.Color.Black;
            this.btnStartRecording.Image = ((System.Drawing.Image)(resources.GetObject("btnStartRecording.Image")));
            this.btnStartRecording.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStartRecording.Location = new System.Drawing.Point(8, 5);
            this.btnStartRecording.Margin = new System.Windows.Forms.Padding(8);
            this.btnStartRecording.Name = "btnStartRecording";
            this.btnStartRecording.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnStartRecording.Size = new System.Drawing.Size(192, 33);
            this.btnStartRecording.TabIndex = 2;
            this.btnStartRecording.Text = "  Start Recording";
            this.toolTip.SetToolTip(this.btnStartRecording, "Start recording your screen");
            this.btnStartRecording.UseVisualStyleBackColor = false;
            this.btnStartRecording.Click += new System.EventHandler(this.btnStartRecording_Click);
            // 
            // btnPauseRecording
            // 
            this.btnPauseRecording.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPauseRecording.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPauseRecording.Enabled = false;
            this.btnPauseRecording.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnPauseRecording.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPauseRecording.Font = new System.Drawing.Font("Segoe UI", 10.525F);
            this.btnPauseRecording.ForeColor = System.Drawing.Color.Black;
            this.btnPauseRecording.Image = ((System.Drawing.Image)(resources.GetObject("btnPauseRecording.Image")));
            this.btnPauseRecording.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPauseRecording.Location = new System.Drawing.Point(216, 5);
            this.btnPauseRecording.Margin = new System.Windows.Forms.Padding(8);
            this.btnPauseRecording.Name = "btnPauseRecording";
            this.btnPauseRecording.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnPauseRecording.Size = new System.Drawing.Size(143, 33);
            this.btnPauseRecording.TabIndex = 3;
            this.btnPauseRecording.Text = "     Pause";
            this.toolTip.SetToolTip(this.btnPauseRecording, "Pause the current recording");
            this.btnPauseRecording.UseVisualStyleBackColor = false;
            this.btnPauseRecording.Click += new System.EventHandler(this.btnPauseRecording_Click);
            // 
            // btnStopRecording
            // 
            this.btnStopRecording.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnStopRecording.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStopRecording.Enabled = false;
            this.btnStopRecording.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnStopRecording.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopRecording.Font = new System.Drawing.Font("Segoe UI", 10.525F);
            this.btnStopRecording.ForeColor = System.Drawing.Color.Black;
            this.btnStopRecording.Image = ((System.Drawing.Image)(resources.GetObject("btnStopRecording.Image")));
            this.btnStopRecording.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStopRecording.Location = new System.Drawing.Point(375, 5);
            this.btnStopRecording.Margin = new System.Windows.Forms.Padding(8);
            this.btnStopRecording.Name = "btnStopRecording";
            this.btnStopRecording.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnStopRecording.Size = new System.Drawing.Size(150, 33);
            this.btnStopRecording.TabIndex = 4;
            this.btnStopRecording.Text = "     Stop";
            this.toolTip.SetToolTip(this.btnStopRecording, "Stop the current recording");
            this.btnStopRecording.UseVisualStyleBackColor = false;
            this.btnStopRecording.Click += new System.EventHandler(this.btnStopRecording_Click);
            // 
            // lblSizeConnector
            // 
            this.lblSizeConnector.AutoSize = true;
            this.lblSizeConnector.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblSizeConnector.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.lblSizeConnector.Location = new System.Drawing.Point(146, 71);
            this.lblSizeConnector.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblSizeConnector.Name = "lblSizeConnector";
            this.lblSizeConnector.Size = new System.Drawing.Size(13, 15);
            this.lblSizeConnector.TabIndex = 24;
            this.lblSizeConnector.Text = "x";
            this.lblSizeConnector.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbCloseBacking
            // 
            this.pbCloseBacking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCloseBacking.Location = new System.Drawing.Point(13, 132);
            this.pbCloseBacking.Margin = new System.Windows.Forms.Padding(8);
            this.pbCloseBacking.Name = "pbCloseBacking";
            this.pbCloseBacking.Size = new System.Drawing.Size(92, 83);
            this.pbCloseBacking.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCloseBacking.TabIndex = 57;
            this.pbCloseBacking.TabStop = false;
            this.toolTip.SetToolTip(this.pbCloseBacking, "Close recording area");
            this.pbCloseBacking.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.White;
            this.toolTip.ShowAlways = true;
            // 
            // CaptureArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DodgerBlue;
            this.ClientSize = new System.Drawing.Size(569, 241);
            this.Controls.Add(this.pnlRecordingArea);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(8);
            this.MinimumSize = new System.Drawing.Size(569, 241);
            this.Name = "CaptureArea";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CamStudio • Capture Area";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.Desktop;
            this.Load += new System.EventHandler(this.CaptureArea_Load);
            this.LocationChanged += new System.EventHandler(this.CaptureArea_LocationChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.Resize += new System.EventHandler(this.CaptureArea_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.pnlRecordingArea.ResumeLayout(false);
            this.pnlRecordingArea.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCloseBacking)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.ToolTip toolTip;
        public System.Windows.Forms.Button btnStopRecording;

        public System.Windows.Forms.Button btnPauseRecording;
        public System.Windows.Forms.Button btnStartRecording;
        /// <summary>
        /// Its BackColor equals the form's TransparencyKey, so its uncovered pixels are see-through
        /// while the controls on it stay visible.
        /// </summary>
        public System.Windows.Forms.Panel pnlRecordingArea;
        public System.Windows.Forms.TextBox txtWidth;
        public System.Windows.Forms.TextBox txtHeight;
        public System.Windows.Forms.Label lblSizeConnector;
        private System.Windows.Forms.PictureBox pbCloseBacking;
        private System.Windows.Forms.ComboBox cbSizes;
        private System.Windows.Forms.Panel panel1;
        private Panel panel2;
        #endregion

    }
}
