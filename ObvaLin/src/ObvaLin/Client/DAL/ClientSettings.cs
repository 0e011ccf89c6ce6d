/*
 * Keeps the client's settings in one static class backed by a ConfigManager that reads and writes
 * a settings file beside the executable. Most properties map one key to a typed getter with a
 * default, and a setter that stores the value as text. Several setters compare with the current
 * value and raise a change event through the shared EventSet only when it differs. The two .w3g
 * verbs and the startup entry live in the Windows registry instead, and their getters rewrite
 * stale command lines as a side effect. The offline flag is held only in memory, and fixed paths
 * are derived from the startup directory. Save writes the stored values, and the static
 * constructor calls it on application exit.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ObvaLin.Client.Exceptions;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Drawing;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Client.DAL {
  static class ClientSettings {
    /// <summary>
    /// Must stay declared before the three cached flags below. Static initializers run in textual
    /// order, and those flags call Manager, which would still be null if this field came later.
    /// </summary>
    private static ConfigManager manager = new ConfigManager(FilePath);
    /// <summary>
    /// One EventKey per change event. The event accessors file handlers under these keys in
    /// eventSet and setters raise by key, so a key shared by two properties would fire both sets of
    /// handlers.
    /// </summary>
    private static EventKey keyWar3PathChanged = new EventKey();
    private static EventKey keyShowPlayerResult = new EventKey();
    private static EventKey keyAutoSaveReplayChanged = new EventKey();
    private static EventKey keyAutoRenameLastReplay = new EventKey();
    private static EventKey keyShowIconsChanged = new EventKey();
    private static EventKey keyEnableKeyboardHook = new EventKey();
    /// <summary>
    /// Read once at type initialization. PreventWinKey's getter returns this field instead of
    /// asking Manager, and its setter keeps the field and Manager in step.
    /// </summary>
    private static bool preventWinKey = Manager.GetBool("prevent-win-key", false);
    private static EventKey keyPreventWinKeyChanged = new EventKey();
    /// <summary>
    /// Cached at type initialization like preventWinKey and served by HoldAltKey in the same way.
    /// </summary>
    private static bool holdAltKey = Manager.GetBool("hold-alt-key", false);
    private static EventKey keyHoldAltKeyChanged = new EventKey();
    /// <summary>
    /// Cached at type initialization like preventWinKey and served by MouseWheelTuneReplaySpeed in
    /// the same way.
    /// </summary>
    private static bool mouseWheelTuneReplaySpeed = Manager.GetBool("mouse-wheel-tune-replay-speed", false);
    private static EventKey keyMouseWheelTuneReplaySpeedChanged = new EventKey();
    private static EventKey chartBackgroundChanged = new EventKey();
    /// <summary>
    /// Null until SetServerReachable is first called, meaning reachability is not yet known; it is
    /// never written to the settings file.
    /// </summary>
    private static bool? offline;
    private static EventKey keyOfflineModeChanged = new EventKey();
    private static readonly EventSet eventSet = new EventSet();

    /// <summary>
    /// Settings changed while the program runs are saved when it exits.
    /// </summary>
    static ClientSettings() 
    {
      // Runs once, the first time any member of the class is used, after all the field
      // initializers above.
      PostOffice.ApplicationExiting += delegate { Save(); };
    }

    private static string FilePath 
    {
      get 
      {
        // The settings file sits in the executable's directory, so each installation keeps its own
        // settings.
        return Path.Combine(Application.StartupPath, "obvalin.settings");
      }
    }

    private static ConfigManager Manager 
    {
      get 
      {
        return manager;
      }
    }

    public static void Save() 
    {
      // Listeners hear of the save before Manager writes, so settings they set in response are
      // included in what is written.
      PostOffice.NotifySavingClientSettings();
      Manager.Save();
    }

    /// <summary>
    /// Listeners are notified after the stored values are replaced by the file's contents.
    /// </summary>
    public static void Reload() 
    {
      // Only values read through Manager change; PreventWinKey, HoldAltKey and
      // MouseWheelTuneReplaySpeed keep the values cached in their fields.
      Manager.Load();
      PostOffice.NotifyReloadingClientSettings();
    }

    private static void SetConfig(string key, string value) 
    {
      Manager.SetConfig(key, value);
    }

    #region string
    /// <summary>
    /// Generic access for keys without a dedicated property. These calls go straight to Manager and
    /// raise no change events.
    /// </summary>
    public static string GetString(string key) 
    {
      return Manager.GetString(key);
    }

    public static void SetString(string key, string value) 
    {
      Manager.SetConfig(key, value);
    }

    public static void RemoveString(string key) 
    {
      Manager.RemoveConfig(key);
    }
    #endregion

    #region War3.exe path
    public static string War3Path 
    {
      get 
      {
        // Throws PathSettingException rather than returning null when no valid directory is
        // stored, so callers, including War3ReplayDirectory and War3MapsDirectory, must be ready
        // for it.
        string value = Manager.GetString("war3-dir");
        ValidateWar3Path(value);
        return value;
      }
      set 
      {
        // Validation comes first, so an invalid path throws before anything is stored or any
        // handler runs.
        ValidateWar3Path(value);
        string oldValue = Manager.GetString("war3-dir");
        // A missing key counts as empty, so the comparison below sees a change on the first set.
        if (oldValue == null)
          oldValue = string.Empty;

        // The comparison ignores case: changing only letter case, say from C:\Games to c:\games,
        // neither stores the new text nor raises War3PathChanged.
        if (!string.Equals(value, oldValue,
          StringComparison.OrdinalIgnoreCase)) 
        {
          SetConfig("war3-dir", value);
          eventSet.Raise(keyWar3PathChanged, null, EventArgs.Empty);
        }
      }
    }

    public static event EventHandler War3PathChanged 
    {
      add 
      {
        eventSet.Add(keyWar3PathChanged, value);
      }
      remove 
      {
        eventSet.Remove(keyWar3PathChanged, value);
      }
    }

    /// <summary>
    /// Accepts a path only if it is non-empty and holds war3.exe directly inside it. Null, empty,
    /// or a directory without that file all throw PathSettingException carrying the rejected path.
    /// </summary>
    public static void ValidateWar3Path(string path) 
    {
      if (string.IsNullOrEmpty(path)
        || !File.Exists(Path.Combine(path, "war3.exe")))
        throw new PathSettingException(path);
    }
    #endregion

    #region OpenGL Mode
    public static bool OpenGLMode 
    {
      get 
      {
        return Manager.GetBool("opengl-mode", false);
      }
      set 
      {
        SetConfig("opengl-mode", value.ToString());
      }
    }
    #endregion

    #region Window Mode
    public static bool WindowMode 
    {
      get 
      {
        return Manager.GetBool("window-mode", false);
      }
      set 
      {
        SetConfig("window-mode", value.ToString());
      }
    }
    #endregion

    #region Working directory
    public static string LastDirectory 
    {
      get 
      {
        return Manager.GetString("last-dir");
      }
      set 
      {
        SetConfig("last-dir", value);
      }
    }
    #endregion

    #region Auto download
    public static DownloadAts DownloadMode 
    {
      get 
      {
        // When the key is missing, this default enables both WatchReplay and Manual.
        return Manager.GetEnum<DownloadAts>("download-patch-when",
          DownloadAts.WatchReplay | DownloadAts.Manual);
      }
      set 
      {
        SetConfig("download-patch-when", value.ToString());
      }
    }

    public static int RestoreVersion 
    {
      get 
      {
        // Returns -1 when nothing is stored.
        return Manager.GetInt("restore-version", -1);
      }
      set 
      {
        // Writes only on change; unlike the boolean toggles, no event is raised.
        if (RestoreVersion != value) {
          SetConfig("restore-version", value.ToString());
        }
      }
    }
    #endregion

    #region File type
    /// <summary>
    /// Reports whether the "Watch Replay!" verb exists for .w3g files. It follows the .w3g default
    /// value to its file type key, then shell, then the verb; any missing link returns false.
    /// </summary>
    public static bool FileAssociation 
    {
      get 
      {
        RegistryKey key = Registry.ClassesRoot.OpenSubKey(".w3g", false);
        if (key == null)
          return false;

        string fileType = (string)key.GetValue("");
        if (fileType == null)
          return false;

        key = Registry.ClassesRoot.OpenSubKey(fileType);
        if (key == null)
          return false;

        key = key.OpenSubKey("shell");
        if (key == null)
          return false;

        // Opened writable because the getter repairs the command below, which makes reading this
        // property a registry write when the command is stale.
        key = key.OpenSubKey("Watch Replay!", true);
        if (key == null)
          return false;

        RegistryKey subkey = key.OpenSubKey("command", true);
        // A verb without a command subkey gets one created, and its default value is then filled
        // in.
        if (subkey == null) {
          subkey = key.CreateSubKey("command");
        }
        string value = (string)subkey.GetValue("");
        // Compared upper-cased, so a stored command that differs only in letter case is left
        // alone. A different path, such as one left after the program is moved, is overwritten
        // with the current one.
        if (value == null || value.ToUpper() != ReplayStarter.GetMyWatchCommandLine("%1").ToUpper()) {
          subkey.SetValue("", ReplayStarter.GetMyWatchCommandLine("%1"));
          subkey.Close();
        }
        // Returns true once the verb exists, whether or not the command had to be rewritten.
        return true;
      }
      set 
      {
        if (value) {
          // Opened writable because the default value may need setting.
          RegistryKey key = Registry.ClassesRoot.OpenSubKey(".w3g", true);
          if (key == null) key = Registry.ClassesRoot.CreateSubKey(".w3g");
          // An existing file type name is reused and only the verb is added under it. "ObvaLin"
          // is written only when .w3g has no default value yet.
          if (key.GetValue("") == null) {
            key.SetValue("", "ObvaLin");
          }

          // Read back after the possible write, so it holds either the existing file type name or
          // the one just set.
          string fileType = (string)key.GetValue("");
          key = Registry.ClassesRoot.OpenSubKey(fileType, true);
          if (key == null) key = Registry.ClassesRoot.CreateSubKey(fileType);

          RegistryKey subkey = key.OpenSubKey("shell", true);
          if (subkey == null) subkey = key.CreateSubKey("shell");
          // CreateSubKey opens an existing key or creates it, so enabling twice leaves one verb
          // with the current command.
          subkey = subkey.CreateSubKey("Watch Replay!");
          subkey = subkey.CreateSubKey("command");
          subkey.SetValue("", ReplayStarter.GetMyWatchCommandLine("%1"));
          subkey.Close();
        } else {
          // Disabling only removes the verb; the .w3g key, its default value and the file type key
          // stay.
          RegistryKey key = Registry.ClassesRoot.OpenSubKey(".w3g", false);
          if (key == null) return;

          string fileType = (string)key.GetValue("");
          if (fileType == null) return;

          key = Registry.ClassesRoot.OpenSubKey(fileType);
          if (key == null) return;

          // Opened writable because the verb is deleted from under it.
          key = key.OpenSubKey("shell", true);
          if (key == null) return;

          // DeleteSubKeyTree throws when the subkey is absent, hence the membership check.
          List<string> names = new List<string>(key.GetSubKeyNames());
          if (names.Contains("Watch Replay!"))
            key.DeleteSubKeyTree("Watch Replay!");
        }
      }
    }

    /// <summary>
    /// This works like FileAssociation, but for the "ObvaLin" verb and GetMyCommandLine instead
    /// of GetMyWatchCommandLine. The getter rewrites a stale command the same way.
    /// </summary>
    public static bool OpenWithObvaLin 
    {
      get 
      {
        RegistryKey key = Registry.ClassesRoot.OpenSubKey(".w3g", false);
        if (key == null)
          return false;

        string fileType = (string)key.GetValue("");
        if (fileType == null)
          return false;

        key = Registry.ClassesRoot.OpenSubKey(fileType);
        if (key == null)
          return false;

        key = key.OpenSubKey("shell");
        if (key == null)
          return false;

        key = key.OpenSubKey("ObvaLin", true);
        if (key == null)
          return false;

        RegistryKey subkey = key.OpenSubKey("command", true);
        if (subkey == null) {
          subkey = key.CreateSubKey("command");
        }
        string value = (string)subkey.GetValue("");
        if (value == null 
          || value.ToUpper() != ReplayStarter.GetMyCommandLine("%1").ToUpper()) {
          subkey.SetValue("", ReplayStarter.GetMyCommandLine("%1"));
          subkey.Close();
        }
        return true;
      }
      set 
      {
        if (value) {
          RegistryKey key = Registry.ClassesRoot.OpenSubKey(".w3g", true);
          if (key == null) key = Registry.ClassesRoot.CreateSubKey(".w3g");
          if (key.GetValue("") == null) {
            key.SetValue("", "ObvaLin");
          }

          string fileType = (string)key.GetValue("");
          key = Registry.ClassesRoot.OpenSubKey(fileType, true);
          if (key == null) key = Registry.ClassesRoot.CreateSubKey(fileType);

          RegistryKey subkey = key.OpenSubKey("shell", true);
          if (subkey == null) subkey = key.CreateSubKey("shell");
          // Sits beside the "Watch Replay!" verb under the same shell key, so either verb can be
          // enabled or removed on its own.
          subkey = subkey.CreateSubKey("ObvaLin");
          subkey = subkey.CreateSubKey("command");
          subkey.SetValue("", ReplayStarter.GetMyCommandLine("%1"));
          subkey.Close();
        } else {
          RegistryKey key = Registry.ClassesRoot.OpenSubKey(".w3g", false);
          if (key == null) return;

          string fileType = (string)key.GetValue("");
          if (fileType == null) return;

          key = Registry.ClassesRoot.OpenSubKey(fileType);
          if (key == null) return;

          key = key.OpenSubKey("shell", true);
          if (key == null) return;

          List<string> names = new List<string>(key.GetSubKeyNames());
          if (names.Contains("ObvaLin"))
            key.DeleteSubKeyTree("ObvaLin");
        }
      }
    }
    #endregion

    #region Show game information after replay progress
    public static bool ShowPlayResult 
    {
      get 
      {
        return Manager.GetBool("show-result", false);
      }
      set 
      {
        // Compares with the stored value, so setting the same value again neither writes nor
        // raises ShowPlayResultChanged. The event's sender is null because the class is static.
        if (value != ShowPlayResult) {
          SetConfig("show-result", value.ToString());
          eventSet.Raise(keyShowPlayerResult, null, EventArgs.Empty);
        }
      }
    }

    public static event EventHandler ShowPlayResultChanged 
    {
      add 
      {
        eventSet.Add(keyShowPlayerResult, value);
      }
      remove 
      {
        eventSet.Remove(keyShowPlayerResult, value);
      }
    }
    #endregion

    #region Auto save replay
    public static bool AutoSaveReplay 
    {
      get 
      {
        return Manager.GetBool("auto-save", false);
      }
      set 
      {
        if (value != AutoSaveReplay) {
          SetConfig("auto-save", value.ToString());
          eventSet.Raise(keyAutoSaveReplayChanged, null, EventArgs.Empty);
        }
      }
    }

    public static event EventHandler AutoSaveReplayChanged 
    {
      add 
      {
        eventSet.Add(keyAutoSaveReplayChanged, value);
      }
      remove 
      {
        eventSet.Remove(keyAutoSaveReplayChanged, value);
      }
    }
    #endregion

    #region Auto rename last replay
    public static bool AutoRenameLastReplay 
    {
      get 
      {
        return Manager.GetBool("auto-rename", false);
      }
      set 
      {
        if (value != AutoRenameLastReplay) {
          SetConfig("auto-rename", value.ToString());
          eventSet.Raise(keyAutoRenameLastReplay, null, EventArgs.Empty);
        }
      }
    }

    public static event EventHandler AutoRenameLastReplayChanged 
    {
      add 
      {
        eventSet.Add(keyAutoRenameLastReplay, value);
      }
      remove 
      {
        eventSet.Remove(keyAutoRenameLastReplay, value);
      }
    }
    #endregion

    #region Kill Warcraft III before watch replay
    public static bool KillWar3IfRunning 
    {
      get 
      {
        return Manager.GetBool("kill-war3", false);
      }
      set 
      {
        SetConfig("kill-war3", value.ToString());
      }
    }
    #endregion

    #region Rename with options
    public static string RenameOptions 
    {
      get 
      {
        return Manager.GetString("rename-options");
      }
      set 
      {
        SetConfig("rename-options", value);
      }
    }
    #endregion

    #region Show icons in interface
    public static bool ShowIcons 
    {
      get 
      {
        // Defaults to true, unlike most toggles here.
        return Manager.GetBool("show-icons", true);
      }
      set 
      {
        if (ShowIcons != value) {
          SetConfig("show-icons", value.ToString());
          eventSet.Raise(keyShowIconsChanged, null, EventArgs.Empty);
        }
      }
    }

    public static event EventHandler ShowIconsChanged 
    {
      add 
      {
        eventSet.Add(keyShowIconsChanged, value);
      }
      remove 
      {
        eventSet.Remove(keyShowIconsChanged, value);
      }
    }
    #endregion

    #region Last server update check time
    public static DateTime LastUpdateCheckTime 
    {
      get 
      {
        // Returns MinValue when nothing is stored, so the time since the last check computes as
        // very large.
        return Manager.GetDateTime("update-checked", DateTime.MinValue);
      }
      set 
      {
        SetConfig("update-checked", value.ToString());
      }
    }
    #endregion

    #region Last server map list check time
    public static DateTime LastMapListCheckTime 
    {
      get 
      {
        return Manager.GetDateTime("maps-checked", new DateTime(2000, 1, 1));
      }
      set 
      {
        SetConfig("maps-checked", value.ToString());
      }
    }
    #endregion

    #region Update without alert
    public static bool UpdateWithoutAlert 
    {
      get 
      {
        return Manager.GetBool("update-yes", false);
      }
      set 
      {
        SetConfig("update-yes", value.ToString());
      }
    }
    #endregion

    #region Build Order item types
    public static ItemType BuildOrderItemTypes 
    {
      get 
      {
        // By default, units, heroes and buildings are included.
        return Manager.GetEnum<ItemType>("item-types", ItemType.Unit | ItemType.Hero | ItemType.Building);
      }
      set 
      {
        SetConfig("item-types", value.ToString());
      }
    }
    #endregion

    #region Enable Keyboard Hook
    public static bool EnableKeyboardHook 
    {
      get 
      {
        // Defaults to true when the key is absent.
        return Manager.GetBool("enable-keyboard-hook", true);
      }
      set 
      {
        if (EnableKeyboardHook != value) {
          SetConfig("enable-keyboard-hook", value.ToString());
          // The hook's own event fires first, so its handlers still see the three dependent flags
          // at their old values. Each flag that was true then raises its own event as it is
          // cleared.
          eventSet.Raise(keyEnableKeyboardHook, null, EventArgs.Empty);
          if (!value) {
            // Turning the hook off forces these flags off; turning it back on does not restore
            // them.
            PreventWinKey = false;
            HoldAltKey = false;
            MouseWheelTuneReplaySpeed = false;
          }
        }
      }
    }

    public static event EventHandler EnableKeyboardHookChanged 
    {
      add 
      {
        eventSet.Add(keyEnableKeyboardHook, value);
      }
      remove 
      {
        eventSet.Remove(keyEnableKeyboardHook, value);
      }
    }
    #endregion

    #region Keyboard
    #region Prevent Win Key
    public static bool PreventWinKey 
    {
      get 
      {
        return preventWinKey;
      }
      set 
      {
        if (PreventWinKey != value) {
          // Manager is updated before the cached field and the event, so handlers that read either
          // source see the new value.
          Manager.SetConfig("prevent-win-key", value.ToString());
          preventWinKey = value;
          eventSet.Raise(keyPreventWinKeyChanged, null, EventArgs.Empty);
        }
      }
    }

    public static event EventHandler PreventWinKeyChanged 
    {
      add 
      {
        eventSet.Add(keyPreventWinKeyChanged, value);
      }
      remove 
      {
        eventSet.Remove(keyPreventWinKeyChanged, value);
      }
    }
    #endregion
    #region Hold Alt Key
    public static bool HoldAltKey 
    {
      get 
      {
        return holdAltKey;
      }
      set 
      {
        if (HoldAltKey != value) {
          Manager.SetConfig("hold-alt-key", value.ToString());
          holdAltKey = value;
          eventSet.Raise(keyHoldAltKeyChanged, null, EventArgs.Empty);
        }
      }
    }

    public static event EventHandler HoldAltKeyChanged 
    {
      add 
      {
        eventSet.Add(keyHoldAltKeyChanged, value);
      }
      remove 
      {
        eventSet.Remove(keyHoldAltKeyChanged, value);
      }
    }
    #endregion
    #region Mouse Wheel Tune Replay Speed
    public static bool MouseWheelTuneReplaySpeed 
    {
      get 
      {
        return mouseWheelTuneReplaySpeed;
      }
      set 
      {
        if (MouseWheelTuneReplaySpeed != value) {
          Manager.SetConfig("mouse-wheel-tune-replay-speed", value.ToString());
          mouseWheelTuneReplaySpeed = value;
          eventSet.Raise(keyMouseWheelTuneReplaySpeedChanged,
            null, EventArgs.Empty);
        }
      }
    }

    public static event EventHandler MouseWheelTuneReplaySpeedChanged 
    {
      add 
      {
        eventSet.Add(keyMouseWheelTuneReplaySpeedChanged, value);
      }
      remove 
      {
        eventSet.Remove(keyMouseWheelTuneReplaySpeedChanged, value);
      }
    }
    #endregion
    #endregion

    #region HFExePath
    public static string HFExePath 
    {
      get 
      {
        return Manager.GetString("hf-exe-path");
      }
      set 
      {
        SetConfig("hf-exe-path", value);
      }
    }
    #endregion

    #region Minimize to system tray
    public static bool MinimizeToTray 
    {
      get 
      {
        return Manager.GetBool("minimize-to-tray", true);
      }
      set 
      {
        Manager.SetConfig("minimize-to-tray", value.ToString());
      }
    }

    public static bool AlwaysShowTrayIcon 
    {
      get 
      {
        return Manager.GetBool("always-show-tray-icon", true);
      }
      set 
      {
        Manager.SetConfig("always-show-tray-icon", value.ToString());
      }
    }
    #endregion

    #region Chart Background
    public static Color ChartBackground 
    {
      get 
      {
        // Stored as an HTML colour string. Missing, empty or unparseable text falls back to black.
        string html = Manager.GetString("chart-background");
        if (string.IsNullOrEmpty(html))
          return Color.Black;
        else {
          try {
            return ColorTranslator.FromHtml(html);
          } catch {
            return Color.Black;
          }
        }
      }
      set 
      {
        // Compared with the decoded current colour. With nothing stored, setting Color.Black
        // matches the fallback, so nothing is written and no event fires.
        if (ChartBackground != value) {
          Manager.SetConfig("chart-background",
            ColorTranslator.ToHtml(value));
          eventSet.Raise(chartBackgroundChanged, null, EventArgs.Empty);
        }
      }
    }

    public static event EventHandler ChartBackgroundChanged 
    {
      add 
      {
        eventSet.Add(chartBackgroundChanged, value);
      }
      remove 
      {
        eventSet.Remove(chartBackgroundChanged, value);
      }
    }
    #endregion

    #region Server Mode
    public static bool? OfflineMode 
    {
      get 
      {
        return offline;
      }
    }

    /// <summary>
    /// The first call always raises OfflineModeChanged, because null differs from both true and
    /// false. Later calls raise it only when reachability flips: false then true switches
    /// OfflineMode from true to false.
    /// </summary>
    public static void SetServerReachable(bool reachable) 
    {
      bool newValue = !reachable;
      if (offline != newValue) {
        offline = newValue;
        eventSet.Raise(keyOfflineModeChanged, null, EventArgs.Empty);
      }
    }


    public static event EventHandler OfflineModeChanged 
    {
      add 
      {
        eventSet.Add(keyOfflineModeChanged, value);
      }
      remove 
      {
        eventSet.Remove(keyOfflineModeChanged, value);
      }
    }
    #endregion

    #region Database
    public static string ClientDB 
    {
      get 
      {
        // Fixed under the startup directory and never read from the settings file.
        return Path.Combine(Application.StartupPath,
          "local", "db", "w3sclient.db3");
      }
    }
    #endregion

    #region UI Layout Path
    public static string UIConfig 
    {
      get 
      {
        return Path.Combine(Application.StartupPath,
          "dockpanel.config");
      }
    }
    #endregion

    #region Replay extension
    public static string ServerExtension 
    {
      get 
      {
        // Read-only here, so only the settings file can override it; null or empty gives "replay".
        string value = Manager.GetString("extension");
        if (string.IsNullOrEmpty(value))
          return "replay";
        else
          return value;
      }
    }
    #endregion

    #region Server
    public static string Server 
    {
      get 
      {
        // Read-only; a missing or empty key falls back to the built-in host name.
        string value = Manager.GetString("server");
        if (string.IsNullOrEmpty(value))
          return "www.gamearchive.example";
        else
          return value;
      }
    }
    #endregion

    #region Database Version
    [Obsolete]
    public static int DBVersion 
    {
      get 
      {
        return Manager.GetInt("dbversion", -1);
      }
      set 
      {
        Manager.SetConfig("dbversion", value.ToString());
      }
    }
    #endregion

    #region Maps Database Path
    public static string MapsDatabasePath 
    {
      get 
      {
        return Path.Combine(Application.StartupPath,
          "Databases", "maps.db3");
      }
    }
    #endregion

    #region Replays Database Path
    public static string ReplaysDatabasePath 
    {
      get 
      {
        return Path.Combine(Application.StartupPath,
          "Databases", "replays.db3");
      }
    }
    #endregion

    #region Warcraft3 Replay Directory
    public static string War3ReplayDirectory 
    {
      get 
      {
        // Built on War3Path, so this throws PathSettingException when no valid game directory is
        // set.
        return Path.Combine(War3Path, "replay");
      }
    }
    #endregion

    #region Warcraft3 Maps Directory
    public static string War3MapsDirectory 
    {
      get 
      {
        // Like War3ReplayDirectory, this inherits War3Path's exception when the directory is
        // invalid.
        return Path.Combine(War3Path, "Maps");
      }
    }
    #endregion

    #region Downloaded maps directory
    public static string DownloadedMapsDirectory 
    {
      get 
      {
        return Path.Combine(Application.StartupPath,
          "Downloaded Maps");
      }
    }
    #endregion

    #region Game patches directory
    public static string GamePatchesDirectory 
    {
      get 
      {
        return Path.Combine(Application.StartupPath,
          "Game Patches");
      }
    }
    #endregion

    #region Map items directory
    public static string MapItemsDirectory 
    {
      get 
      {
        return Path.Combine(Application.StartupPath,
          "Map Items");
      }
    }
    #endregion

    #region User Maps Directory
    public static string UserMapsDirectory 
    {
      get 
      {
        return Path.Combine(Application.StartupPath,
          "My Maps");
      }
    }
    #endregion

    #region Max count in list
    public static int MaxCountInList 
    {
      get 
      {
        // Returns 200 when the key is unset.
        return Manager.GetInt("max-count-in-list", 200);
      }
      set 
      {
        Manager.SetConfig("max-count-in-list", value.ToString());
      }
    }
    #endregion

    #region Splash Icrement
    public static double SplashIcrement 
    {
      get 
      {
        return Manager.GetDouble("splash-increment", 0.0015);
      }
      set 
      {
        Manager.SetConfig("splash-increment", value.ToString());
      }
    }
    #endregion

    #region Splash Percentage
    public static string SplashPercentages 
    {
      get 
      {
        return Manager.GetString("splash-percentage");
      }
      set 
      {
        Manager.SetConfig("splash-percentage", value.ToString());
      }
    }
    #endregion

    #region Auto delete after save
    public static bool DeleteAfterSave 
    {
      get 
      {
        return Manager.GetBool("delete-after-save", false);
      }
      set 
      {
        Manager.SetConfig("delete-after-save", value.ToString());
      }
    }
    #endregion

    #region Minimize when close
    public static bool MinimizeWhenClose 
    {
      get 
      {
        return Manager.GetBool("minimize-when-close", false);
      }
      set 
      {
        Manager.SetConfig("minimize-when-close", value.ToString());
      }
    }
    #endregion

    #region Keep keyboard filter
    public static bool KeepKeyboardFileter 
    {
      get 
      {
        return Manager.GetBool("keep-keyboard-filter", false);
      }
      set 
      {
        Manager.SetConfig("keep-keyboard-filter", value.ToString());
      }
    }
    #endregion

    #region Run at windows startup
    public static bool RunAtWindowsStart 
    {
      get 
      {
        try {
          // Each OpenSubKey returns null for a missing key, so a gap anywhere in the chain throws
          // NullReferenceException, which the catch reports as false.
          RegistryKey run = Registry.CurrentUser
            .OpenSubKey("Software")
            .OpenSubKey("Microsoft")
            .OpenSubKey("Windows")
            .OpenSubKey("CurrentVersion")
            .OpenSubKey("Run", true);
          string value = run.GetValue("obvalin") as string;
          if (value == null)
            return false;
          // An entry that differs other than by case, such as one left from another install
          // directory, is replaced with the current command line. Reading this property can
          // therefore write to the registry.
          if (!string.Equals(value,
            ReplayStarter.GetStartupCommandLine(), StringComparison.OrdinalIgnoreCase))
            run.SetValue("obvalin", ReplayStarter.GetStartupCommandLine());
          return true;
        } catch (NullReferenceException) {
          return false;
        }
      }
      set 
      {
        // There is no catch here: a missing key in the chain throws out of the setter.
        RegistryKey run = Registry.CurrentUser
          .OpenSubKey("Software")
          .OpenSubKey("Microsoft")
          .OpenSubKey("Windows")
          .OpenSubKey("CurrentVersion")
          .OpenSubKey("Run", true);
        if (value) {
          run.SetValue("obvalin", ReplayStarter.GetStartupCommandLine());
        } else {
          // The false argument makes deleting an absent entry a no-op instead of an error.
          run.DeleteValue("obvalin", false);
        }
      }
    }
    #endregion

    #region Show Observers Chat
    public static bool ShowObserversChat 
    {
      get 
      {
        return Manager.GetBool("show-observers-chat", true);
      }
      set 
      {
        Manager.SetConfig("show-observers-chat", value.ToString());
      }
    }
    #endregion

    #region My Race
    public static Race MyRace 
    {
      get 
      {
        try {
          // Enum.Parse throws ArgumentException for unknown names, and its subclass
          // ArgumentNullException when the key is missing, so both give Human. A numeric string
          // such as "7" parses even when no Race member has that value.
          return (Race)Enum.Parse(typeof(Race), Manager.GetString("my-race"));
        } catch (ArgumentException) {
          return Race.Human;
        }
      }
      set 
      {
        Manager.SetConfig("my-race", value.ToString());
      }
    }
    #endregion

    #region Update Check Interval
    public static int UpdateCheckInterval 
    {
      get 
      {
        return Manager.GetInt("update-check-interval", 5);
      }
      set 
      {
        Manager.SetConfig("update-check-interval", value.ToString());
      }
    }
    #endregion

    #region Ignore Short Replays
    public static bool IgnoreShortReplays 
    {
      get 
      {
        // Defaults to true when the key is absent.
        return Manager.GetBool("ignore-short-replays", true);
      }
      set 
      {
        Manager.SetConfig("ignore-short-replays", value.ToString());
      }
    }
    #endregion
  }
}
