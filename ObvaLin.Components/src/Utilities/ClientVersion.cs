/*
 * Describes a release manifest: application version, release time, base URL, change notes and a
 * list of FileVersion entries. A manifest is built either by scanning a directory or by reading
 * XML. It is written back out either as XML, using the element names FromXml reads, or as a
 * tab-separated plain-text listing. GetFileUrl joins BaseUrl with a file's relative path to give
 * its address.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ObvaLin.Components.Utilities
{
    public class ClientVersion
    {
        public System.Version ApplicationVersion { get; set; }
        public DateTime ReleaseTime { get; set; }
        public string BaseUrl { get; set; }
        public List<string> Changes { get; set; }
        public List<FileVersion> Files { get; set; }

        /// <summary>
        /// Both lists start empty, so the builders and writers can add to them or loop over them
        /// without null checks.
        /// </summary>
        public ClientVersion()
        {
            this.Changes = new List<string>();
            this.Files = new List<FileVersion>();
        }

        public static ClientVersion FromDirectory(string dir, string baseUrl)
        {
            ClientVersion info = new ClientVersion();

            info.BaseUrl = baseUrl;

            string[] files = Directory.GetFiles(dir, "*.*", SearchOption.AllDirectories);
            foreach (string path in files)
            {
                // Strips the directory prefix and any leading backslashes. For dir C:\out, the
                // path C:\out\bin\a.dll becomes bin\a.dll, and the loop gives the same result when
                // dir ends with a backslash.
                string pathResult = path.Substring(dir.Length);
                while (pathResult[0] == '\\')
                {
                    pathResult = pathResult.Substring(1);
                }

                FileVersion fv = FileVersion.FromFile(pathResult, dir);
                info.Files.Add(fv);

                // Each .exe found sets ApplicationVersion, so with several executables the last
                // one enumerated wins; with none it stays null.
                if (pathResult.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                    info.ApplicationVersion = fv.Version;
            }
            return info;
        }
        public static ClientVersion FromXml(Stream stream)
        {
            using (XmlReader reader = XmlReader.Create(stream))
            {
                ClientVersion info = new ClientVersion();

                // The reader is flat: elementName holds the most recent start tag, and each text
                // node is routed by that name alone.
                string elementName = null;
                FileVersion file = null;

                while (reader.Read())
                {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                elementName = reader.Name;
                                if (reader.Name.Equals("file", StringComparison.Ordinal))
                                {
                                    // A new entry starts at each file start tag. A self-closing
                                    // file element produces no EndElement, so that entry is never
                                    // added.
                                    file = new FileVersion();
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (reader.Name.Equals("file", StringComparison.Ordinal))
                                {
                                    if (file != null)
                                        info.Files.Add(file);
                                    file = null;
                                }
                                // Clearing the name after every end tag keeps text that follows a
                                // closing tag from being assigned to the previous field.
                                elementName = null;
                                break;
                            case XmlNodeType.Text:
                                string value = reader.Value;
                                // Unknown element names are ignored, and name, path, size and
                                // version count only inside a file element. A malformed version,
                                // date or size throws from its parse call.
                                switch (elementName)
                                {
                                    case "applicationVersion":
                                        info.ApplicationVersion = new Version(value);
                                        break;
                                    case "releaseTime":
                                        info.ReleaseTime = DateTime.Parse(value);
                                        break;
                                    case "baseUrl":
                                        info.BaseUrl = value;
                                        break;
                                    case "change":
                                        info.Changes.Add(value);
                                        break;
                                    case "name":
                                        if (file != null)
                                            file.FileName = value;
                                        break;
                                    case "path":
                                        if (file != null)
                                            file.FilePath = value;
                                        break;
                                    case "size":
                                        if (file != null)
                                            file.Size = int.Parse(value);
                                        break;
                                    case "version":
                                        if (file != null)
                                            file.Version = new Version(value);
                                        break;
                                }
                                break;
                        }
                }

                return info;
            }
        }

        public void ToXml(Stream stream)
        {
            // Element names here match those FromXml reads. The changes and files elements are
            // wrappers that the reader passes over.
            using (XmlWriter writer = XmlWriter.Create(stream))
            {
                writer.WriteStartElement("client");

                writer.WriteStartElement("applicationVersion");
                writer.WriteValue(this.ApplicationVersion.ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("releaseTime");
                // WriteValue formats the DateTime in XML form, which FromXml reads back with
                // DateTime.Parse.
                writer.WriteValue(this.ReleaseTime);
                writer.WriteEndElement();

                writer.WriteStartElement("baseUrl");
                writer.WriteValue(this.BaseUrl);
                writer.WriteEndElement();
                writer.WriteStartElement("changes");
                foreach (string change in this.Changes)
                {
                    writer.WriteStartElement("change");
                    writer.WriteValue(change);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteStartElement("files");
                foreach (FileVersion file in this.Files)
                {
                    writer.WriteStartElement("file");
                    {
                        writer.WriteStartElement("name");
                        writer.WriteValue(file.FileName);
                        writer.WriteEndElement();

                        writer.WriteStartElement("path");
                        writer.WriteValue(file.FilePath);
                        writer.WriteEndElement();

                        writer.WriteStartElement("size");
                        writer.WriteValue(file.Size);
                        writer.WriteEndElement();

                        writer.WriteStartElement("version");
                        writer.WriteValue(file.Version.ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// Writes one '--' line per change, then the version and time lines, then one tab-separated
        /// line per file: path, version, size and URL path. The writer is flushed but not disposed,
        /// so the caller's stream stays open.
        /// </summary>
        public void ToOldStyle(Stream stream)
        {
            StreamWriter writer = new StreamWriter(stream);
                foreach (string change in this.Changes)
                {
                    writer.WriteLine(string.Format("--{0}", change));
                }

                writer.WriteLine(string.Format("--[version]{0}", this.ApplicationVersion.ToString()));
                writer.WriteLine(string.Format("--[time]{0}", this.ReleaseTime.ToString()));

                Uri fileUri;
                foreach (FileVersion file in this.Files)
                {
                    // Uri needs an absolute address, so BaseUrl must carry a scheme. Only
                    // AbsolutePath is written, so a base path of /app and file bin\a.dll give
                    // /app/bin/a.dll.
                    fileUri = new Uri(GetFileUrl(file));
                    writer.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}", file.FilePath, file.Version, file.Size, fileUri.AbsolutePath));
                }
                writer.Flush();
        }

        public string GetFileUrl(FileVersion file)
        {
            // Backslashes become slashes after combining, and a rooted FilePath makes Path.Combine
            // drop BaseUrl.
            return Path.Combine(BaseUrl, file.FilePath).Replace('\\', '/');
        }

    }
}
