/*
 * Builds a single shared instance of a MapItemData subclass and fills its lookup tables when data
 * is loaded. LoadData gives each table a new empty dictionary and then calls the loader that fills
 * it. The merge table comes from a fixed list of id pairs.
 */
namespace ObvaLin.Components.Parsers
{
    using System.Collections.Generic;

    public partial class MeleeMapItemData : MapItemData
    {
        #region Properties
        /// <summary>
        /// Stays null until Instance is first read.
        /// </summary>
        private static MeleeMapItemData instance;

        public static MeleeMapItemData Instance
        {
            get
            {
                // The first read creates the object, and every later read returns that same
                // object.
                if (instance == null)
                    instance = new MeleeMapItemData();

                return instance;
            }
        }
        #endregion Properties
        #region Methods
        /// <summary>
        /// A private constructor means callers can only get an object through Instance.
        /// </summary>
        private MeleeMapItemData()
        { }

        /// <summary>
        /// Each dictionary is assigned just before its loader runs, because the loaders add entries
        /// into it. Running this again replaces every table, so earlier contents are dropped and
        /// not merged.
        /// </summary>
        protected override void LoadData()
        {
            // load allresearch
            this.Researches = new Dictionary<int, Models.GameItems.ResearchItem>();
            this.LoadResearches();
            // load alliteam
            this.Items = new Dictionary<int, Models.GameItems.ItemItem>();
            this.LoadItems();
            // load allbuildings
            this.Buildings = new Dictionary<int, Models.GameItems.BuildingItem>();
            this.LoadBuildings();
            // load allheroes
            this.Heroes = new Dictionary<int, Models.GameItems.HeroItem>();
            this.LoadHeroes();
            // load allheroabilities
            this.HeroAbilities = new Dictionary<int, Models.GameItems.HeroAbilityItem>();
            this.LoadHeroAbilities();
            // load allunits
            this.Units = new Dictionary<int, Models.GameItems.UnitItem>();
            this.LoadUnits();

            // load all heroandabilities
            this.HeroAndAbilities = new Dictionary<int, List<int>>();
            this.LoadHeroAndAbilities();
            // load all abilityandheroes
            this.AbilityAndHeroes = new Dictionary<int, List<int>>();
            this.LoadAbilityAndHeroes();

            // load all itemstomerge
            this.ItemsToMerge = new Dictionary<int, int>();
            this.LoadItemsToMerge();
        }

        /// <summary>
        /// Maps each source id to the id it merges into, and many sources can share one target. For
        /// example, 1095656241, 1095656242 and 1095656243 all map to 1095656307. Dictionary.Add
        /// throws on a repeated key, so each source id may appear only once.
        /// </summary>
        private void LoadItemsToMerge()
        {
            this.ItemsToMerge.Add(1096115829, 1096115809);
            this.ItemsToMerge.Add(1095656241, 1095656307);
            this.ItemsToMerge.Add(1095656242, 1095656307);
            this.ItemsToMerge.Add(1095656243, 1095656307);
            this.ItemsToMerge.Add(1095660337, 1095660409);
            this.ItemsToMerge.Add(1095660338, 1095660409);
            this.ItemsToMerge.Add(1095660339, 1095660409);
            this.ItemsToMerge.Add(1095657265, 1095660135);
            this.ItemsToMerge.Add(1095657266, 1095660135);
            this.ItemsToMerge.Add(1095657267, 1095660135);
            this.ItemsToMerge.Add(1095657825, 1095657827);
            this.ItemsToMerge.Add(1869836397, 1869836407);
            this.ItemsToMerge.Add(1869898347, 1869116782);
            this.ItemsToMerge.Add(1752331380, 1752003700);
            this.ItemsToMerge.Add(1315007597, 1315007587);
            this.ItemsToMerge.Add(1315007538, 1315007587);
            this.ItemsToMerge.Add(1315007539, 1315007587);
            this.ItemsToMerge.Add(1316122466, 1316252014);
        }
        #endregion Methods
    }
}
