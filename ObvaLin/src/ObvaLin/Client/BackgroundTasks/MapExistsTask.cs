/*
 * Asks the server whether a map exists and turns the reply into a Boolean. The map is identified
 * by its checksum's version and value, and overrides of DownloadTask supply the URL and the
 * parsing.
 */
using System;
using System.Text;
using ObvaLin.Components.Models;
using System.Net;
using ObvaLin.Components.Exceptions;
using ObvaLin.Client.DAL;

namespace ObvaLin.Client.BackgroundTasks
{
    public class MapExistsTask : DownloadTask
    {
        private readonly string mapName;
        private readonly MapChecksum hash;

        public MapExistsTask(string mapName, MapChecksum hash)
        {
            this.mapName = mapName;
            this.hash = hash;
        }

        protected override string GetDownloadUrl()
        {
            return String.Format("http://{0}/map/{1};{2}/exist.{3}", 
                ClientSettings.Server,hash.Version,hash.Checksum,ClientSettings.ServerExtension);
        }

        protected override object ParseResult(byte[] data)
        {
            try
            {
                // The body is decoded with the system default code page and must read "true" or
                // "false" in any case; other text counts as false.
                return Boolean.Parse(System.Text.Encoding.Default.GetString(data));
            }
            catch (FormatException ex)
            {
                Logger.Instance.Info("download failed: {0}", ex.Message);
                return false;
            }
        }

        public override string ToString()
        {
            // The map name appears only in this display label.
            return string.Format("查询地图{0}是否存在", mapName);
        }
    }
}
