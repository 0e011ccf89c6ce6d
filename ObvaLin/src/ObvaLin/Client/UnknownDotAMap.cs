#region

using System;
using System.Drawing;
using System.IO;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Properties;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Parsers;

#endregion

namespace ObvaLin.Client
{
    /// <summary>
    /// Map used when a DotA replay's map is not found: it supplies the DotA item data and the no-map
    /// picture.
    /// </summary>
    internal class UnknownDotAMap : IMap
    {
        #region 字段和属性

        private static UnknownDotAMap instance = null;

        public static UnknownDotAMap Instance
        {
            get
            {
                if (UnknownDotAMap.instance == null)
                {
                    lock (syncRoot)
                    {
                        if (UnknownDotAMap.instance == null)
                        {
                            UnknownDotAMap.instance = new UnknownDotAMap();
                        }
                    }
                }
                return UnknownDotAMap.instance;
            }
        }

        #endregion

        #region IMap 成员

        /// <summary>
        /// Shared by all callers through GetDotaItemData; once set, whether from the XML files or
        /// from the melee fallback, it is never reloaded.
        /// </summary>
        private static MapItemData itemData = null;
        private static object syncRoot = new Object();

        public MapItemData GetItemData()
        {
            return GetDotaItemData();
        }

        public MiniImageData GetMiniImageData()
        {
            // A new MiniImageData is built on each call around the nomap resource.
            return new MiniImageData { Image = Resources.nomap };
        }

        /// <summary>
        /// Static, so DotA item data can be fetched without going through Instance.
        /// </summary>
        public static MapItemData GetDotaItemData()
        {
            if (itemData == null)
            {
                lock (syncRoot)
                {
                    if (itemData == null)
                    {
                        try
                        {
                            var parser = new XmlItemDataParser();
                            // Items, abilities and heroes are loaded into one parser in this
                            // order, and GetResult is taken only after all three succeed.
                            parser.LoadItems(Path.Combine(ClientSettings.MapItemsDirectory, "DotA", "items.xml"));
                            parser.LoadAbilities(Path.Combine(ClientSettings.MapItemsDirectory, "DotA", "abilities.xml"));
                            parser.LoadHeroes(Path.Combine(ClientSettings.MapItemsDirectory, "DotA", "heroes.xml"));
                            itemData = parser.GetResult();
                        }
                        catch (Exception e)
                        {
                            Logger.Instance.Exception(e);
                            string msg = string.Format("无法加载DotA录像解析插件.\r\n{0}.请试一下升级到最新版本.", e.Message);
                            Alerter.Alert(msg, AlertType.Exception);
                            // On any failure the user is told the DotA replay plugin could not
                            // load and is asked to upgrade, and melee item data is cached instead,
                            // so the error is reported only once per run.
                            itemData = MeleeMapItemData.Instance;    
                        }
                    }
                    
                }
            }
            return itemData;
        }

        #endregion
    }
}
