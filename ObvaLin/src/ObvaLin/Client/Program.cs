/*
 * Starts the client. It sets up Windows Forms and routes exceptions from the UI thread and the app
 * domain to the logger. If no settings file sits beside the executable, it runs a first-run
 * dialog, then parses the command line. After that it starts the controllers, imports an older
 * "local" folder when present, and either opens the main window or plays one replay file without
 * it. The exit notice is sent only when control reaches the end of Main; every early return skips
 * it.
 */
using System;
using System.Drawing.IconLib;
using System.IO;
using System.Security;
using System.Threading;
using System.Windows.Forms;

using ObvaLin.Client.Controllers;
using ObvaLin.Client.Dialogs;
using ObvaLin.Client.Exceptions;
using ObvaLin.Client.SharedContexts;
using ObvaLin.Components;
using ObvaLin.Components.Models;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main( string[] args )
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );
            Thread.CurrentThread.Name = "Main";

            // Catches exceptions thrown on the UI thread during the message loop, so they reach
            // Application_ThreadException instead of the default error dialog.
            Application.ThreadException +=
                new ThreadExceptionEventHandler( Application_ThreadException );

            // Registering the app-domain handler can raise SecurityException; it is logged and
            // startup goes on without that handler.
            try
            {
                AppDomain.CurrentDomain.UnhandledException +=
                    new UnhandledExceptionEventHandler( CurrentDomain_UnhandledException );
            }
            catch ( SecurityException ex )
            {
                Logger.Instance.Exception( ex );
            }

            // even if we don't have an configuration file
            // MainForm will continue execute
            if ( !File.Exists( Path.Combine( Application.StartupPath, "obvalin.settings" ) ) )
            {
                // If the user cancels the first-run dialog, Main returns before parsing arguments,
                // so no controller is started and no exit notice is sent.
                if ( !ShowFirstRun() )
                {
                    return;
                }
            }

            try
            {
                // A bad command line is logged and shown to the user, and the program ends here,
                // before the splash screen or the controllers.
                AppParameters.Initialize( args );
            }
            catch ( CommandLineParameterException ex )
            {
                Logger.Instance.Exception( ex );
                MessageBox.Show( ex.Message, "ObvaLin" );
                return;
            }

            // The splash appears only when a window will be shown and not minimized. DoEvents lets
            // it paint before controller start-up keeps this thread busy.
            if ( AppParameters.Instance.ShowForm && !AppParameters.Instance.Minimized )
            {
                SplashScreen.ShowSplashScreen();
                Application.DoEvents();
            }

            ControllerManager.InitControllers();

            // After the controllers start, so the imported watched marks reach the one that keeps them.
            if ( Directory.Exists( Path.Combine( Application.StartupPath, "local" ) ) )
            {
                UpgradeFrom14();
            }

            // When neither ShowForm nor Background is set, no UI runs and control goes straight to
            // the exit notice.
            if ( AppParameters.Instance.ShowForm )
            {
                Application.Run( new MainForm() );
            }
            else if ( AppParameters.Instance.Background )
            {
                BackgroundWatchReplay();
            }

            // Reached after the main form closes or the background replay returns.
            PostOffice.NotifyApplicationExiting();
        }

        static void UpgradeFrom14()
        {
            using ( Upgrade14To15 form = new Upgrade14To15() )
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 命令行中使用 -O 参数后直接观看录像
        /// </summary>
        static void BackgroundWatchReplay()
        {
            String filePath = AppParameters.Instance.FileName;
            if ( !File.Exists( filePath ) )
            {
                string message = String.Format(
                    "使用了 -O 选项, 但是录像文件 {0} 不存在.",
                    filePath );

                Logger.Instance.Error( message );
                Alerter.Alert( message, AlertType.Error );
                return;
            }

            Replay replay = null;
            ReplayParser parser = null;
            try
            {
                // Any exception from opening or parsing the file is logged and alerted, and
                // nothing is started.
                parser = new ReplayParser( new FileReplaySource( filePath ), null );
                replay = parser.GetReplay( false );
            }
            catch ( Exception ex )
            {
                Logger.Instance.Exception( ex );
                string message = String.Format(
                    "解析录像文件{0}时遇到了以下错误:\r\n{1}",
                    filePath,
                    ex.Message );
                Alerter.Alert( message, AlertType.Error );
                return;
            }

            // Playback goes ahead only if the replay's patch version matches or is present
            // locally; otherwise the version is reported as "1.{Version}".
            GamePatchContext patchContext = GamePatchContext.GetPatchContext( replay.Version, false );
            if ( patchContext.Matches || patchContext.ExistLocally )
            {
                MapContext mapContext = MapContext.GetMapContext( replay.MapKey.GetChecksum(), replay.MapKey.GetName(), replay.MapKey.Path, true );
                if ( !mapContext.ExistLocally )
                {
                    // Polls every 50 ms with no timeout, so this thread blocks for as long as the
                    // map query is still running.
                    while ( mapContext.Querying )
                    {
                        Thread.Sleep( 50 );
                    }

                    if ( !mapContext.ExistsAtServer )
                    {
                        // Neither here nor on the server: the window's watch says the same.
                        string message = "无法观看此录像,可能是本地和服务器上都没有所需要的地图.";
                        Logger.Instance.Error( message );
                        Alerter.Alert( message, AlertType.Error );
                        return;
                    }

                    // Waits for the download the same way. ExistLocally is then checked again,
                    // because the download may have ended without the map.
                    while ( mapContext.Downloading )
                    {
                        Thread.Sleep( 50 );
                    }

                    if ( !mapContext.ExistLocally )
                    {
                        string message = String.Format(
                            "试图下载地图 {0}时出错.",
                            replay.MapKey.GetName() );

                        Logger.Instance.Error( message );
                        Alerter.Alert( message, AlertType.Error );
                        return;
                    }
                }


                // Because of &&, the map Setup is skipped when the patch Setup fails.
                // WaitUntillExit keeps Main from reaching the exit notice until the replay ends.
                if ( patchContext.Setup() && mapContext.Setup() )
                {
                    ReplayStarter.WatchReplay( filePath );
                    ReplayStarter.WaitUntillExit();
                }
                else
                {
                    string message = "无法找到合适的地图来观看录像.";
                    Logger.Instance.Error( message );
                    Alerter.Alert( message, AlertType.Error );
                }
            }
            else
            {
                string message = String.Format(
                    "游戏版本补丁 1.{0} 不存在.",
                    replay.Version );

                Logger.Instance.Error( message );
                Alerter.Alert( message, AlertType.Error );
            }
        }

        static void Application_ThreadException( object sender, ThreadExceptionEventArgs e )
        {
            Logger.Instance.Exception( e.Exception );

            // A path-setting error reopens the first-run dialog, and cancelling it exits the
            // application.
            if ( e.Exception is PathSettingException )
            {
                using ( FirstRunForm form = new FirstRunForm() )
                {
                    form.ShowDialog();

                    if ( !form.OK )
                        Application.Exit();
                }
            }
            else if ( e.Exception is PermissionException )
            {
                MessageBox.Show( e.Exception.Message, "ObvaLin" );
            }
            else
            {
                // For any other exception, the innermost exception is also logged, in addition to
                // the full one logged above.
                Logger.Instance.Exception( e.Exception.GetBaseException() );
            }
        }

        static void CurrentDomain_UnhandledException( object sender, UnhandledExceptionEventArgs e )
        {
            // ExceptionObject need not be an Exception; in that case it is logged as a formatted
            // error message.
            Exception ex = e.ExceptionObject as Exception;
            if ( ex != null )
                Logger.Instance.Exception( ex );
            else
                Logger.Instance.Error( "AppDomain_UnhandledException: {0}", e.ExceptionObject );
        }

        static Boolean ShowFirstRun()
        {
            using ( FirstRunForm form = new FirstRunForm() )
            {
                // Closes the splash screen, if one is open, before the modal dialog appears; the
                // dialog's OK flag becomes the result.
                SplashScreen.CloseForm();
                form.ShowDialog();
                return form.OK;
            }
        }
    }
}
