#region using

using NLog;


using System;
using System.Drawing;
using System.Windows.Forms;
using ELDETEC.Libraries.HotkeyListenerNS;
using UtilsLib;

#endregion using

namespace ELDETEC.Apps.CamStudio.Helpers
{
    /// <summary>
    /// Reads every setting once in the constructor and writes back only the user-editable ones in
    /// Save. The key strings below are the names stored in the configuration, so renaming one makes
    /// existing saved values unreadable and the default is used instead.
    /// </summary>
    public class CamStudioSettings
    {
        // Gets the current class instance logger

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        #region Constants

        // Setting 'keys'

        // LogFile
        private const string LOG_FILE_NAME = "LogFileName";
        /// <summary>
        /// Log file, log level and both URL keys are read in the constructor but never written by
        /// Save, so they change only when the configuration file itself is edited.
        /// </summary>
        private const string LOG_LEVEL = "LogLevel";
        // Save Folder
        private const string STORAGE_FOLDER = "Recordings Folder";
        // Show countdown before recording
        private const string NEED_COUNTDOWN = "Need Countdown";
        // Countdown timer
        private const string COUNTDOWN_FROM = "Countdown From";
        // Show selection area when recording
        private const string NEED_CAPTURE_AREA = "Need Capture Area";
        // Show viewer when recording complete
        private const string NEED_VIEW = "Need View";
        // Play sound on record/ pause / stop
        private const string NEED_PLAY_SOUNDS = "Play Sounds On Play-Pause-Complete";
        // Hotkey for Play-Pause
        private const string PLAY_HOTKEY = "Play-Pause Hotkey";
        // Hotkey for Stop
        private const string STOP_HOTKEY = "Stop Hotkey";

        // Screenshot Folder
        private const string SCREENSHOT_FOLDER = "Screenshots Folder";
        // Hotkey for Screenshot
        private const string SCREENSHOT_HOTKEY = "Screenshots Hotkey";
        // Screenshot auto capture timer
        private const string SCREENSHOT_AUTOTIMER = "Screenshot AutoTimer";
        // Is Screenshot enabled
        private const string SCREENSHOT_ENABLE = "Screenshot Enable";

        // Need Mouse detect?
        private const string ALLOW_MOUSE_DETECT = "Allow Mouse Click Detection";
        // Mouse click detection color
        private const string MOUSE_COLOR = "Mouse Click Detection Color";
        // Mouse right click detection color
        private const string MOUSE_R_COLOR = "Mouse Click Right-Click Detection Color";

        // Update version check URL
        private const string VERSION_URL = "Version";
        // Site home URL
        private const string DOWNLOAD_URL = "Download Url";

        // Default values
        private const string DEFAULT_LOG_FILE = ".\\Debug\\log.txt";
        private const string DEFAULT_LOG_LEVEL = "Debug";  // Note: LogLevel LogName is case sensitive
        /// <summary>
        /// Evaluated once when the class is first used, from the executable's folder. The trailing
        /// backslash is part of the value, so code joining a file name onto it gets no extra
        /// separator.
        /// </summary>
        private static readonly string DEFAULT_STORAGE_FOLDER = Application.StartupPath + @"\Recordings\";
        private const bool DEFAULT_NEED_COUNTDOWN = false;
        private const int DEFAULT_COUNTDOWN_FROM = 6;
        private const bool DEFAULT_NEED_CAPTURE_AREA = false;
        private const bool DEFAULT_NEED_VIEW = true;
        private const bool DEFAULT_NEED_PLAY_SOUNDS = true;
        /// <summary>
        /// Hotkey text must round-trip through HotkeyListener.Convert when read and Hotkey.ToString
        /// when saved. Modifiers are comma-separated and joined to the key with " + ", as in the
        /// stop default.
        /// </summary>
        private const string DEFAULT_PLAY_HOTKEY = "Control + C";
        private const string DEFAULT_STOP_HOTKEY = "Shift,Control + End";

        private static readonly string DEFAULT_SCREENSHOT_FOLDER = Application.StartupPath + @"\Screenshots\";
        private const string DEFAULT_SCREENSHOT_HOTKEY = "Control + X";
        private const int DEFAULT_SCREENSHOT_AUTOTIMER = 30000;
        private const bool DEFAULT_SCREENSHOT_ENABLE = true;

        private const bool DEFAULT_ALLOW_MOUSE_DETECT = false;
        /// <summary>
        /// Colours are stored as text produced by ColorTranslator.ToHtml and parsed back with
        /// FromHtml. A hand-edited value must be a form FromHtml accepts, such as a colour name or
        /// "#RRGGBB".
        /// </summary>
        private static readonly Color DEFAULT_MOUSE_COLOR = Color.DodgerBlue;
        /// <summary>
        /// Default for the right-click colour, which MouseRColor uses and which is saved under the
        /// MOUSE_R_COLOR key.
        /// </summary>
        private static readonly Color DEFAULT_MOUSE_R_COLOR = Color.Gold;
        private const string DEFAULT_VERSION_URL = "https://downloads.example/vsnupd4t3/AssemblyInfo.cs";
        private const string DEFAULT_DOWNLOAD_URL = "https://downloads.example";

        #endregion Constants

        #region Properties

        /// <summary>
        /// Log file path
        /// </summary>
        public string LogFile { get; set; } = DEFAULT_LOG_FILE;

        /// <summary>
        /// Log level
        /// </summary>
        public LogLevel LogLevel { get; set; } = LogLevel.FromString(DEFAULT_LOG_LEVEL);

        /// <summary>
        /// Recorded video save folder
        /// </summary>
        public string StorageFolder { get; set; } = DEFAULT_STORAGE_FOLDER;

        /// <summary>
        /// Is countdown needed before starting recording
        /// </summary>
        public bool NeedCountdown { get; set; } = DEFAULT_NEED_COUNTDOWN;

        /// <summary>
        /// Countdown duration if NeedCountdown is on
        /// </summary>
        public int CountdownFrom { get; set; } = DEFAULT_COUNTDOWN_FROM;

        /// <summary>
        /// Show capture (recording) area
        /// </summary>
        public bool NeedCaptureArea { get; set; } = DEFAULT_NEED_CAPTURE_AREA;

        /// <summary>
        /// Show viewer after recording complete
        /// </summary>
        public bool NeedView { get; set; } = DEFAULT_NEED_VIEW;

        /// <summary>
        /// Sounds on play-pause-complete
        /// </summary>
        public bool NeedPlaySounds { get; set; } = DEFAULT_NEED_PLAY_SOUNDS;

        /// <summary>
        /// Play/Pause hotkey
        /// </summary>
        public Hotkey PlayHotkey { get; set; } = new Hotkey(DEFAULT_PLAY_HOTKEY);

        /// <summary>
        /// Stop hotkey
        /// </summary>
        public Hotkey StopHotkey { get; set; } = new Hotkey(DEFAULT_STOP_HOTKEY);

        /// <summary>
        /// Screenshot save folder
        /// </summary>
        public string ScreenshotFolder { get; set; } = DEFAULT_SCREENSHOT_FOLDER;

        /// <summary>
        /// Screenshot hotkey
        /// </summary>
        public Hotkey ScreenshotHotkey { get; set; } = new Hotkey(DEFAULT_SCREENSHOT_HOTKEY);

        /// <summary>
        /// Screenshot auto timer (auto screenshot)
        /// </summary>
        public int ScreenshotAutoTimer { get; set; } = DEFAULT_SCREENSHOT_AUTOTIMER;

        /// <summary>
        /// Screenshot enable/ disable
        /// </summary>
        public bool ScreenshotEnable { get; set; } = DEFAULT_SCREENSHOT_ENABLE;

        /// <summary>
        /// Enable/ disable mouse detect
        /// </summary>
        public bool AllowMouseDetect { get; set; } = DEFAULT_ALLOW_MOUSE_DETECT;
        /// <summary>
        /// Mouse click colour
        /// </summary>
        public Color MouseColor { get; set; } = DEFAULT_MOUSE_COLOR;

        /// <summary>
        /// Mouse right click colour
        /// </summary>
        public Color MouseRColor { get; set; } = DEFAULT_MOUSE_R_COLOR;

        /// <summary>
        /// Update version check URL
        /// </summary>
        public string VersionURL { get; set; } = DEFAULT_VERSION_URL;
        /// <summary>
        /// Site homeURL
        /// </summary>
        public string DownloadURL { get; set; } = DEFAULT_DOWNLOAD_URL;        
#endregion

        /// <summary>
        /// Load all the config from the config file or from default
        /// </summary>
        public CamStudioSettings()
        {
            // The property initializers have already run, but every property is overwritten here.
            // The DEFAULT_ constants are the only place a default needs changing.
            Logger.Trace("CamStudioSettings creating...");

            LogFile = SettingsUtils.ReadSetting(LOG_FILE_NAME, DEFAULT_LOG_FILE);
            LogLevel = SettingsUtils.ReadSetting(LOG_LEVEL, LogLevel.FromString(DEFAULT_LOG_LEVEL));

            StorageFolder = SettingsUtils.ReadSetting(STORAGE_FOLDER, DEFAULT_STORAGE_FOLDER);
            NeedCountdown = SettingsUtils.ReadSetting(NEED_COUNTDOWN, DEFAULT_NEED_COUNTDOWN);
            CountdownFrom = SettingsUtils.ReadSetting(COUNTDOWN_FROM, DEFAULT_COUNTDOWN_FROM);
            NeedCaptureArea = SettingsUtils.ReadSetting(NEED_CAPTURE_AREA, DEFAULT_NEED_CAPTURE_AREA);
            NeedView = SettingsUtils.ReadSetting(NEED_VIEW, DEFAULT_NEED_VIEW);
            NeedPlaySounds = SettingsUtils.ReadSetting(NEED_PLAY_SOUNDS, DEFAULT_NEED_PLAY_SOUNDS);
            // The stored string is turned into a Hotkey here, so a value the listener cannot parse
            // fails at construction, not when the hotkey is registered.
            PlayHotkey = HotkeyListener.Convert(SettingsUtils.ReadSetting(PLAY_HOTKEY, DEFAULT_PLAY_HOTKEY));
            StopHotkey = HotkeyListener.Convert(SettingsUtils.ReadSetting(STOP_HOTKEY, DEFAULT_STOP_HOTKEY));

            ScreenshotFolder = SettingsUtils.ReadSetting(SCREENSHOT_FOLDER, DEFAULT_SCREENSHOT_FOLDER);
            ScreenshotHotkey = HotkeyListener.Convert(SettingsUtils.ReadSetting(SCREENSHOT_HOTKEY, DEFAULT_SCREENSHOT_HOTKEY));
            ScreenshotAutoTimer = SettingsUtils.ReadSetting(SCREENSHOT_AUTOTIMER, DEFAULT_SCREENSHOT_AUTOTIMER);
            ScreenshotEnable = SettingsUtils.ReadSetting(SCREENSHOT_ENABLE, DEFAULT_SCREENSHOT_ENABLE);

            AllowMouseDetect = SettingsUtils.ReadSetting(ALLOW_MOUSE_DETECT, DEFAULT_ALLOW_MOUSE_DETECT);
            // The default is turned into text first because ReadSetting works on the stored string
            // form. FromHtml then turns that text back into a Color.
            MouseColor = ColorTranslator.FromHtml(SettingsUtils.ReadSetting(MOUSE_COLOR, ColorTranslator.ToHtml(DEFAULT_MOUSE_COLOR)));
            MouseRColor = ColorTranslator.FromHtml(SettingsUtils.ReadSetting(MOUSE_R_COLOR, ColorTranslator.ToHtml(DEFAULT_MOUSE_R_COLOR)));
            VersionURL = SettingsUtils.ReadSetting(VERSION_URL, DEFAULT_VERSION_URL);
            DownloadURL = SettingsUtils.ReadSetting(DOWNLOAD_URL, DEFAULT_DOWNLOAD_URL);

            Logger.Trace("CamStudioSettings created");
        }

        /// <summary>
        /// Save all configuration to the config file
        /// </summary>
        public void Save()
        {
            Logger.Trace("CamStudioSettings saving...");

            // Keys are written one by one, so a failure partway leaves the earlier values saved
            // and the later ones unchanged.
            SettingsUtils.SaveSetting(STORAGE_FOLDER, StorageFolder);
            SettingsUtils.SaveSetting(NEED_COUNTDOWN, NeedCountdown);
            SettingsUtils.SaveSetting(COUNTDOWN_FROM, CountdownFrom);
            SettingsUtils.SaveSetting(NEED_CAPTURE_AREA, NeedCaptureArea);
            SettingsUtils.SaveSetting(NEED_VIEW, NeedView);
            SettingsUtils.SaveSetting(NEED_PLAY_SOUNDS, NeedPlaySounds);
            // Saved as ToString text so the constructor's Convert call can rebuild the same Hotkey
            // on the next start.
            SettingsUtils.SaveSetting(PLAY_HOTKEY, PlayHotkey.ToString());
            SettingsUtils.SaveSetting(STOP_HOTKEY, StopHotkey.ToString());

            SettingsUtils.SaveSetting(SCREENSHOT_FOLDER, ScreenshotFolder);
            SettingsUtils.SaveSetting(SCREENSHOT_HOTKEY, ScreenshotHotkey.ToString());
            SettingsUtils.SaveSetting(SCREENSHOT_AUTOTIMER, ScreenshotAutoTimer);
            SettingsUtils.SaveSetting(SCREENSHOT_ENABLE, ScreenshotEnable);


            SettingsUtils.SaveSetting(ALLOW_MOUSE_DETECT, AllowMouseDetect);
            // ToHtml writes a known colour such as DodgerBlue by name rather than as a hex value,
            // and FromHtml accepts both forms.
            SettingsUtils.SaveSetting(MOUSE_COLOR, ColorTranslator.ToHtml(MouseColor));
            SettingsUtils.SaveSetting(MOUSE_R_COLOR, ColorTranslator.ToHtml(MouseRColor));

            Logger.Trace("CamStudioSettings saved.");
        }

    }
}
