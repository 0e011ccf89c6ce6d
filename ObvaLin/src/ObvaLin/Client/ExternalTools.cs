/*
 * Keeps an in-memory list of external tools mirrored in client settings under numbered keys,
 * starting at external-tool-0. The first access to the list loads it and subscribes to the
 * settings save and reload events. After that, a save rewrites every entry and a reload rebuilds
 * the list. Append, Remove and SwitchOrder change the list and the matching keys together, so a
 * tool's list position matches its key number.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ObvaLin.Client.DAL;

namespace ObvaLin.Client
{
    static class ExternalTools
    {
        private static object toolsLocker = new object();
        private static List<ExternalTool> tools;

        /// <summary>
        /// The first access hooks the settings events and loads the list, and later accesses return
        /// the cached list.
        /// </summary>
        private static List<ExternalTool> Tools
        {
            get
            {
                if (tools == null)
                {
                    lock (toolsLocker)
                    {
                        PostOffice.SavingClientSettings += PostOffice_SavingClientSettings;
                        PostOffice.ReloadingClientSettings += PostOffice_ReloadingClientSettings;
                        LoadFromClientSettings();
                    }
                }
                return tools;
            }
        }

        /// <summary>
        /// Reads consecutive keys from index 0 and stops at the first missing or unparsable value.
        /// For example, if keys 0, 1 and 3 exist, only two tools load.
        /// </summary>
        private static void LoadFromClientSettings()
        {
            tools = new List<ExternalTool>();

            int index;
            string key;
            string value;
            ExternalTool tool;

            index = 0;
            
            while (true)
            {
                key = string.Format("external-tool-{0}", index);
                value = ClientSettings.GetString(key);
                if (value == null) break;

                tool = ExternalTool.FromStringFormat(value);
                if (tool == null)
                    break;

                tools.Add(tool);
                index++;
            }
        }

        private static void PostOffice_ReloadingClientSettings(object sender, EventArgs e)
        {
            LoadFromClientSettings();
        }

        private static void PostOffice_SavingClientSettings(object sender, EventArgs e)
        {
            Flush();
        }

        public static int ToolsCount { get { return Tools.Count; } }

        private static string GetKey(int index)
        {
            return string.Format("external-tool-{0}", index);
        }

        public static IList<ExternalTool> GetTools()
        {
            return Tools.AsReadOnly();
        }

        /// <summary>
        /// Swaps both the list slots and the stored strings under the two keys, so stored order
        /// follows list order. Equal or unlisted tools change nothing.
        /// </summary>
        public static void SwitchOrder(ExternalTool toolA, ExternalTool toolB)
        {
            if (toolA == toolB) return;
            int indexA = Tools.IndexOf(toolA);
            int indexB = Tools.IndexOf(toolB);
            if (indexA < 0 || indexB < 0) return;
            Tools[indexA] = toolB;
            Tools[indexB] = toolA;
            var valueA = ClientSettings.GetString(GetKey(indexA));
            var valueB = ClientSettings.GetString(GetKey(indexB));
            ClientSettings.SetString(GetKey(indexA), valueB);
            ClientSettings.SetString(GetKey(indexB), valueA);
        }

        public static void Append(ExternalTool tool)
        {
            // A tool already in the list is not added again. A new tool takes the next index, so
            // with three tools it is stored under external-tool-3.
            if (Tools.IndexOf(tool) < 0)
            {
                Tools.Add(tool);
                int index = Tools.Count - 1;
                ClientSettings.SetString(GetKey(index), tool.ToStringFormat());
            }
        }

        public static void Remove(ExternalTool tool)
        {
            int index = Tools.IndexOf(tool);
            if (index >= 0)
            {
                // The list is about to lose one item, so the highest key is deleted first and
                // Flush then rewrites the shifted tools. For example, removing tool 1 of 3 deletes
                // key 2 and rewrites keys 0 and 1.
                ClientSettings.RemoveString(GetKey(Tools.Count - 1));
                Tools.Remove(tool);
                Flush();
            }
        }

        private static void Flush()
        {
            for (int i = 0; i < Tools.Count; i++)
            {
                var key = GetKey(i);
                ClientSettings.SetString(key, tools[i].ToStringFormat());
            }
        }
    }
}
