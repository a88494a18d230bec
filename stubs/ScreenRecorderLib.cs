// Plain stand-in for ScreenRecorderLib, a Windows-only screen recording library that no registry
// here serves. It keeps the recorder's states and events but encodes no video: on stop it writes
// one frame of the source rectangle, taken with Graphics.CopyFromScreen, to the path as a PNG
// image. The mouse-click options are kept and not drawn.

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace ScreenRecorderLib
{
    public enum RecorderStatus
    {
        Idle,
        Recording,
        Paused,
        Finishing
    }

    public class Recorder
    {
        private string _path;
        private Rectangle _source;

        public RecorderStatus Status { get; private set; } = RecorderStatus.Idle;

        public bool DetectMouseClicks { get; set; }

        public Color LeftClickColor { get; set; }

        public Color RightClickColor { get; set; }

        public event EventHandler StatusChanged;

        /// <summary>
        /// Names the recorded file.
        /// </summary>
        public event EventHandler<string> RecordingCompleted;

        /// <summary>
        /// Says why the recording failed.
        /// </summary>
        public event EventHandler<string> RecordingFailed;

        public void Record(string path, Rectangle source)
        {
            _path = path;
            _source = source;
            SetStatus(RecorderStatus.Recording);
        }

        public void Pause()
        {
            SetStatus(RecorderStatus.Paused);
        }

        public void Resume()
        {
            SetStatus(RecorderStatus.Recording);
        }

        public void Stop()
        {
            SetStatus(RecorderStatus.Finishing);
            try
            {
                using (var frame = new Bitmap(_source.Width, _source.Height))
                {
                    using (var graphics = Graphics.FromImage(frame))
                    {
                        graphics.CopyFromScreen(_source.Location, Point.Empty, _source.Size);
                    }

                    using (var file = File.Create(_path))
                    {
                        frame.Save(file, ImageFormat.Png);
                    }
                }
            }
            catch (Exception ex)
            {
                SetStatus(RecorderStatus.Idle);
                RecordingFailed?.Invoke(this, ex.Message);
                return;
            }

            SetStatus(RecorderStatus.Idle);
            RecordingCompleted?.Invoke(this, _path);
        }

        private void SetStatus(RecorderStatus status)
        {
            Status = status;
            StatusChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
