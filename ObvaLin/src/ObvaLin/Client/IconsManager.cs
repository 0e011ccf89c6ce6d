/*
 * Loads Warcraft III icon images out of the game's war3.mpq and war3x.mpq archives and hands them
 * out as single images or as an ImageList keyed by item id. The public entry points open both
 * archives from ClientSettings.War3Path and store them in the shared archive fields for the length
 * of the call, then walk the requested items. AddImages and LoadArt read those fields, so they
 * only work while such a call holds the archives open. Decoded images are cached per art path for
 * the life of the single instance, and failed lookups are cached as null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Obmevia.BlpConvert;
using MpqSharp;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Client
{
    internal class IconsManager
    {
        #region 字段和属性

        private static IconsManager instance = null;
        /// <summary>
        /// Both archive fields are set only inside the using blocks of GetImageList and GetImage
        /// and are disposed when those blocks end; LoadArt reads them, so it must run inside such a
        /// block.
        /// </summary>
        private MpqArchive war3xmpq;
        private MpqArchive war3mpq;

        /// <summary>
        /// Created on first access; the constructor is private, so this property is the only way to
        /// get an instance.
        /// </summary>
        public static IconsManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new IconsManager();

                return instance;
            }
        }
        /// <summary>
        /// Cache from art path to decoded image; a path whose icon was not found or failed to
        /// decode maps to null, so it is not looked up again.
        /// </summary>
        private Dictionary<string, Image> images = new Dictionary<string, Image>();

        #endregion

        IconsManager()
        {

        }

        public ImageList GetImageList(Replay replay, ItemType type)
        {
            ImageList imgList = new ImageList();
            // A null replay or ItemType.None yields an empty list without opening the archives.
            if (replay == null || type == ItemType.None)
            {
                return imgList;
            }

            // Both archives are opened once per call and shared with LoadArt through the fields
            // rather than reopened for each item.
            using (Stream war3mpqStream = File.OpenRead(Path.Combine(ClientSettings.War3Path, "war3.mpq")))
            using (war3mpq = new MpqArchive(war3mpqStream))
            using (Stream war3xmpqStream = File.OpenRead(Path.Combine(ClientSettings.War3Path, "war3x.mpq")))
            using (war3xmpq = new MpqArchive(war3xmpqStream))
            {
                #region 选中的类型

                // ItemType is tested bit by bit, so a combined value such as Building | Hero
                // collects both groups, and icons from all players go into the one list.
                if ((type & ItemType.Building) == ItemType.Building)
                {
                    foreach (var player in replay.Players)
                    {
                        AddImages(imgList, player.Buildings.Items);
                    }
                }

                if ((type & ItemType.Hero) == ItemType.Hero)
                {
                    foreach (var player in replay.Players)
                    {
                        AddImages(imgList, player.Heroes.HeroItems);
                    }
                }

                if ((type & ItemType.HeroAbility) == ItemType.HeroAbility)
                {
                    foreach (var player in replay.Players)
                    {
                        // Hero abilities come from each hero's own ability items, not from a
                        // per-player collection.
                        foreach (var hero in player.Heroes.Items)
                            AddImages(imgList, hero.GetAbilityItems());
                    }
                }

                if ((type & ItemType.Item) == ItemType.Item)
                {
                    foreach (var player in replay.Players)
                    {
                        AddImages(imgList, player.Items.Items);
                    }
                }

                if ((type & ItemType.Research) == ItemType.Research)
                {
                    foreach (var player in replay.Players)
                    {
                        AddImages(imgList, player.Researches.Items);
                    }
                }

                if ((type & ItemType.Unit) == ItemType.Unit)
                {
                    foreach (var player in replay.Players)
                    {
                        AddImages(imgList, player.Units.Items);
                    }
                }

                #endregion
            }
            return imgList;
        }

        public Image GetImage(GameItem item)
        {
            // Items without an art path get no image.
            if (item.GetFirstArtPath() == null)
                return null;
            // The archives are opened only on a cache miss; a path cached as null returns null
            // without reopening them.
            if (!images.ContainsKey(item.GetFirstArtPath()))
            {
                using (Stream war3mpqStream = File.OpenRead(Path.Combine(ClientSettings.War3Path, "war3.mpq")))
                using (war3mpq = new MpqArchive(war3mpqStream))
                using (Stream war3xmpqStream = File.OpenRead(Path.Combine(ClientSettings.War3Path, "war3x.mpq")))
                using (war3xmpq = new MpqArchive(war3xmpqStream))
                {
                    LoadArt(item.GetFirstArtPath());
                }
            }
            return images[item.GetFirstArtPath()];
        }


        private void AddImages(ImageList list, System.Collections.IEnumerable items)
        {
            foreach (GameItem item in items)
            {
                string artPath = item.GetFirstArtPath();
                if (artPath != null && artPath.Length > 0)
                {
                    // The list is keyed by item id, so an item that several players own, or that
                    // appears in several groups, is added once.
                    if (!list.Images.ContainsKey(item.Id.ToString()))
                    {
                        if (!images.ContainsKey(item.GetFirstArtPath()))
                        {
                            LoadArt(artPath);
                        }

                        // After LoadArt the key always exists, but its value is null when the icon
                        // was missing or unreadable, and such items are left out of the list.
                        Image img = images[artPath];
                        if (img != null)
                            list.Images.Add(item.Id.ToString(), images[artPath]);
                    }
                }
            }
        }

        private void LoadArt(string artPath)
        {
            Image img = null;
            try
            {
                // war3x.mpq is searched first, so when both archives hold the path, its copy is
                // used.
                if (war3xmpq.IsFileExists(artPath))
                {
                    using (var s = war3xmpq.OpenFile(artPath))
                    {
                        img = BlpConverter.GetImageFromBlpFile(s);
                    }
                }
                else
                {
                    if (war3mpq.IsFileExists(artPath))
                    {
                        using (var s = war3mpq.OpenFile(artPath))
                        {
                            img = BlpConverter.GetImageFromBlpFile(s);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A read or decode failure is logged and leaves img null, which is then cached
                // like a missing file.
                Logger.Instance.Exception(e);
            }
            // Storing the result even when it is null marks the path as already attempted.
            if (images.ContainsKey(artPath))
                images[artPath] = img;
            else
                images.Add(artPath, img);
        }
    }
}
