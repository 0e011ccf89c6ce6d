/*
 * Holds tables of game items keyed by integer id, plus two id-to-id-list maps and an int-to-int
 * merge map. The constructor calls the virtual LoadData, so a subclass can fill the tables during
 * construction; the base version leaves them empty. DeepClone copies every table so the copy can
 * be edited without changing the source. GetItemById searches the six item tables in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Components.Parsers
{
    public class MapItemData
    {
        /// <summary>
        /// Returns MeleeMapItemData.Instance rather than building an object; call DeepClone to get
        /// a copy that can be changed on its own.
        /// </summary>
        public static MapItemData MeleeMapItemData { get { return ObvaLin.Components.Parsers.MeleeMapItemData.Instance; } }
        /// <summary>
        /// Builds a new object on every read, so two reads never return the same instance; its
        /// tables stay empty because the base LoadData does nothing.
        /// </summary>
        public static MapItemData NewMapItemData { get { return new MapItemData(); } }

        /// <summary>
        /// The setters are internal, so only this assembly can replace a whole table, but the
        /// getters hand out the live dictionaries, so any caller can still add or remove entries.
        /// </summary>
        public Dictionary<int, ResearchItem> Researches { get { return researches; } internal set { researches = value; } }
        public Dictionary<int, ItemItem> Items { get { return items; } internal set { items = value; } }
        public Dictionary<int, BuildingItem> Buildings { get { return buildings; } internal set { buildings = value; } }
        public Dictionary<int, HeroItem> Heroes { get { return heroes; } internal set { heroes = value; } }
        public Dictionary<int, HeroAbilityItem> HeroAbilities { get { return heroAbilities; } internal set { heroAbilities = value; } }
        public Dictionary<int, UnitItem> Units { get { return units; } internal set { units = value; } }

        /// <summary>
        /// Each value is a list of ids; DeepClone gives the clone separate lists holding the same
        /// numbers.
        /// </summary>
        public Dictionary<int, List<int>> AbilityAndHeroes { get { return abilityAndHeroes; } internal set { abilityAndHeroes = value; } }

        public Dictionary<int, List<int>> HeroAndAbilities { get { return heroAndAbilities; } internal set { heroAndAbilities = value; } }

        /// <summary>
        /// Keys and values are plain ints, so DeepClone copies the pairs directly with no per-item
        /// clone.
        /// </summary>
        public Dictionary<int, int> ItemsToMerge { get { return itemsToMerge; } internal set { itemsToMerge = value; } }

        /// <summary>
        /// Always creates a plain MapItemData, even when called on a subclass, so the clone gets
        /// only the base LoadData. Each table is then replaced by a new dictionary sized to the
        /// source count. Item values are copied with their own DeepClone.
        /// </summary>
        public MapItemData DeepClone()
        {
            MapItemData md = new MapItemData();

            md.abilityAndHeroes = new Dictionary<int, List<int>>(abilityAndHeroes.Count);
            foreach(int id in abilityAndHeroes.Keys)
            {
                // ConvertAll with an identity delegate returns a new list of the same ints, so
                // later edits to one list do not show in the other.
                md.abilityAndHeroes.Add(id, abilityAndHeroes[id].ConvertAll<int>(delegate(int source) { return source; }));
            }

            md.buildings = new Dictionary<int, BuildingItem>(buildings.Count);
            foreach(int id in buildings.Keys)
            {
                md.buildings.Add(id, buildings[id].DeepClone());
            }

            md.heroAbilities = new Dictionary<int, HeroAbilityItem>(heroAbilities.Count);
            foreach(int id in heroAbilities.Keys)
            {
                md.heroAbilities.Add(id, heroAbilities[id].DeepClone());
            }

            md.heroAndAbilities = new Dictionary<int, List<int>>(heroAndAbilities.Count);
            foreach (int id in heroAndAbilities.Keys)
            {
                md.heroAndAbilities.Add(id, heroAndAbilities[id].ConvertAll<int>(delegate(int source) { return source; }));
            }

            md.heroes = new Dictionary<int, HeroItem>(heroes.Count);
            foreach (int id in heroes.Keys)
            {
                md.heroes.Add(id, heroes[id].DeepClone());
            }

            md.items = new Dictionary<int, ItemItem>(items.Count);
            foreach (int id in items.Keys)
            {
                md.items.Add(id, items[id].DeepClone());
            }

            md.itemsToMerge = new Dictionary<int, int>(itemsToMerge.Count);
            foreach (int id in itemsToMerge.Keys)
            {
                md.itemsToMerge.Add(id, itemsToMerge[id]);
            }

            md.researches = new Dictionary<int, ResearchItem>(researches.Count);
            foreach (int id in researches.Keys)
            {
                md.researches.Add(id, researches[id].DeepClone());
            }

            md.units = new Dictionary<int, UnitItem>(units.Count);
            foreach (int id in units.Keys)
            {
                md.units.Add(id, units[id].DeepClone());
            }

            return md;
        }

        /// <summary>
        /// These initializers run before any constructor body, so LoadData overrides see empty
        /// dictionaries, not null.
        /// </summary>
        private Dictionary<int, ResearchItem> researches = new Dictionary<int, ResearchItem>();
        private Dictionary<int, ItemItem> items = new Dictionary<int, ItemItem>();
        private Dictionary<int, BuildingItem> buildings = new Dictionary<int, BuildingItem>();
        private Dictionary<int, HeroItem> heroes = new Dictionary<int, HeroItem>();
        private Dictionary<int, HeroAbilityItem> heroAbilities = new Dictionary<int, HeroAbilityItem>();
        private Dictionary<int, UnitItem> units = new Dictionary<int, UnitItem>();
        private Dictionary<int, List<int>> abilityAndHeroes = new Dictionary<int, List<int>>();
        private Dictionary<int, List<int>> heroAndAbilities = new Dictionary<int, List<int>>();
        private Dictionary<int, int> itemsToMerge = new Dictionary<int, int>();

        /// <summary>
        /// LoadData is virtual, so a subclass override runs before that subclass's constructor body
        /// and cannot rely on state set there.
        /// </summary>
        public MapItemData()
        {
            LoadData();
        }

        /// <summary>
        /// Search order is researches, items, buildings, heroes, hero abilities, units. If an id is
        /// in more than one table, the earlier table wins: id 5 in both items and units returns the
        /// ItemItem. Returns null when no table holds the id.
        /// </summary>
        public GameItem GetItemById(int id)
        {
            if (researches.ContainsKey(id)) return researches[id];
            if (items.ContainsKey(id)) return items[id];
            if (buildings.ContainsKey(id)) return buildings[id];
            if (heroes.ContainsKey(id)) return heroes[id];
            if (heroAbilities.ContainsKey(id)) return heroAbilities[id];
            if (units.ContainsKey(id)) return units[id];
            return null;
        }

        /// <summary>
        /// Hook for subclasses to fill the tables.
        /// </summary>
        protected virtual void LoadData()
        {
        }
    }
}
