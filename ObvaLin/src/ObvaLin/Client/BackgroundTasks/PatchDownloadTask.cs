/*
 * Downloads one game patch over HTTP into a temporary file beside its final path, resuming from
 * the bytes already in that file, and renames it into place when complete. Work raises the started
 * event and prepares the request on the calling thread, then hands the transfer to a background
 * thread. That thread reports progress after every chunk and raises the finished event at its end.
 * An error caught during setup is kept in error, so the transfer thread skips straight to
 * reporting it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Net;
using ObvaLin.Client.DAL;
using System.Diagnostics;

namespace ObvaLin.Client.BackgroundTasks
{
    class PatchDownloadTask: NetworkTask
    {
        int version;
        string url;
        FileStream fileStream;
        HttpWebRequest req;
        long total;
        long downloaded;
        bool canceled;
        string tmp;
        string file;
        Exception error;

        public PatchDownloadTask(int version)
        {
            this.version = version;
        }

        protected override void Work()
        {
            Trace.WriteLine("Work");
            file = GameVersion.GetPatchPath(version);
            // When the patch file already exists nothing starts, so neither the started nor the
            // finished event is raised.
            if (!File.Exists(file))
            {
                StartDownload(file);
                Thread t = new Thread(DoDownload);
                t.Name = "DownloadGamePatch";
                t.IsBackground = true;
                t.Start();
            }
        }

        public override void Cancel()
        {
            // Only sets a flag; the transfer loop checks it after each chunk's progress event.
            canceled = true;
        }

        void DoDownload()
        {
            Trace.WriteLine("DoDownload");
            if (error == null)
            {
                HttpWebResponse response = null;
                Stream stream = null;
                try
                {
                    response = (HttpWebResponse)req.GetResponse();
                    stream = response.GetResponseStream();
                    // Any status other than 206 means the server sent the whole file rather than
                    // the requested range, so the partial temporary file is truncated and
                    // rewritten from the start.
                    if (response.StatusCode != HttpStatusCode.PartialContent)
                    {
                        fileStream.Close();
                        fileStream = new FileStream(tmp, FileMode.Create, FileAccess.Write);
                    }
                    // On a resumed download ContentLength counts only the remaining bytes, and
                    // downloaded restarts at zero, so the percentage covers this response alone.
                    total = (int)response.ContentLength;
                    downloaded = 0;
                    byte[] bytes = new byte[4096];
                    int n = stream.Read(bytes, 0, bytes.Length);
                    while (n > 0)
                    {
                        downloaded += n;
                        fileStream.Write(bytes, 0, n);
                        TaskProgressEventArgs e = new TaskProgressEventArgs(downloaded, total, (int)(100 * downloaded / total), this.TimeElapsedSinceStart, this);
                        this.OnTaskProgress(e);
                        if (canceled)
                            break;
                        int newSize = e.Speed * 1024;
                        // The buffer is replaced only when the size derived from the reported
                        // speed is more than twice or less than half the current length; from 4096
                        // bytes, a speed of 10 gives 10240 and a new buffer, while 3 gives 3072
                        // and keeps the old one.
                        if (newSize > 0 && (newSize > bytes.Length * 2 || newSize < bytes.Length / 2))
                        {
                            bytes = new byte[newSize];                            
                        }

                        n = stream.Read(bytes, 0, bytes.Length);
                    }

                    stream.Close();
                    response.Close();
                    fileStream.Close();

                    // A canceled download leaves the .tmp file in place, so the next run appends
                    // to it.
                    if (!canceled)
                    {
                        File.Move(tmp, file);
                    }
                }
                catch (Exception exc)
                {
                    error = exc;
                    Logger.Instance.Exception(exc);
                }
                finally
                {
                    if (stream != null)
                        stream.Close();
                    if (response != null)
                        response.Close();
                    if (fileStream != null)
                        fileStream.Close();
                }
            }
            Logger.Instance.Info("PatchDownloadTask.DoDownload stopped..");
            this.OnTaskFinished(new TaskFinishedEventArgs(true, canceled, error, this));
        }

        private void StartDownload(string file)
        {
            this.OnTaskStarted();
            url = string.Format("http://{0}/gamepatch/{1}/download.{2}", ClientSettings.Server, version, ClientSettings.ServerExtension);
            try
            {
                req = (HttpWebRequest)WebRequest.Create(url);

                tmp = file + ".tmp";

                // Append mode creates the file when it is absent and positions at its end, so its
                // length equals the bytes already downloaded and becomes the start of the
                // requested range.
                fileStream = new FileStream(tmp, FileMode.Append, FileAccess.Write);

                if (File.Exists(tmp))
                {
                    req.AddRange((int)fileStream.Length);
                }
            }
            catch (Exception exc)
            {
                error = exc;
                Logger.Instance.Exception(exc);
                if (fileStream != null)
                    fileStream.Close();
            }
        }

        public override string ToString()
        {
            return "下载游戏补丁 1." + version;
        }
    }
}
