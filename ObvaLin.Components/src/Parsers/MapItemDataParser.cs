/*
 * Builds a MapItemData catalogue of units, buildings, heroes, hero abilities, items and researches
 * from named slk tables and txt files. The constructor first expands <id,column> placeholders in
 * the string files with values read from the slk tables, then loads the txt files into one
 * TxtReader per kind. GetResult then assembles each category. GetBuildings and GetHeroes fill id
 * sets that GetUnits uses to exclude buildings and heroes, and GetHeroAbilities builds the
 * hero/ability maps, so those calls must come before GetUnits and before the maps are read. Each
 * category gets entries only for ids that have a text entry.
 */
using System;
using System.Collections.Generic;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Models.GameItems;
using System.Text.RegularExpressions;
using System.Globalization;

namespace ObvaLin.Components.Parsers
{
    public class MapItemDataParser
    {
        /// <summary>
        /// Table text by name. ReplaceVars indexes the keys abilitydata, unitbalance, upgradedata,
        /// itemdata and unitabilities, so all five must be present or KeyNotFoundException is
        /// thrown.
        /// </summary>
        private Dictionary<string, string> slkinput;
        /// <summary>
        /// File text keyed by a race prefix plus a kind, such as a race name followed by unitfunc.
        /// ReplaceVars overwrites the string files with their expanded text before LoadTxts reads
        /// them.
        /// </summary>
        private Dictionary<string, string> txtinput;

        /// <summary>
        /// Used as id sets whose values are always null. GetHeroes and GetBuildings add ids to
        /// them, and GetUnits skips those ids.
        /// </summary>
        private Dictionary<int, string> heroes = new Dictionary<int, string>();
        private Dictionary<int, string> buildings = new Dictionary<int, string>();

        /// <summary>
        /// Created by ReplaceVars with only the columns that later code and the placeholders in the
        /// string files need.
        /// </summary>
        private SlkReader abilityData;
        private SlkReader unitBalance;
        private SlkReader upgradeData;
        private SlkReader itemData;
        private SlkReader unitAbilities;

        /// <summary>
        /// Filled by LoadTxts; the func file and the strings file of one kind load into the same
        /// reader.
        /// </summary>
        private TxtReader upgradeTxt;
        private TxtReader unitTxt;
        private TxtReader abilityTxt;
        private TxtReader itemTxt;

        /// <summary>
        /// Maps each hero id to its ability ids, and the inverse. Both are built by
        /// GetHeroAbilities and handed out by GetResult.
        /// </summary>
        private Dictionary<int, List<int>> heroAndAbilities;
        private Dictionary<int, List<int>> abilityAndHeroes;
        
        /// <summary>
        /// ReplaceVars must run first: it creates the SlkReaders and rewrites txtinput, which
        /// LoadTxts then parses.
        /// </summary>
        public MapItemDataParser(Dictionary<string, string> slks, Dictionary<string, string> txts)
        {
            slkinput = slks;
            txtinput = txts;

            ReplaceVars();
            LoadTxts();
        }

        private void LoadTxts()
        {
            upgradeTxt = new TxtReader();
            unitTxt = new TxtReader();
            abilityTxt = new TxtReader();
            itemTxt = new TxtReader();

            Race race;
            string racetext;

            // The race is the key text before the suffix, so humanabilityfunc loads as Race.Human.
            // Suffixes match case-sensitively here, and keys that match none are ignored.
            foreach (var k in txtinput.Keys)
            {
                if (k.EndsWith("abilityfunc", StringComparison.Ordinal))
                {
                    racetext = k.Substring(0, k.Length - "abilityfunc".Length);
                    race = GetRaceFromString(racetext);
                    abilityTxt.Load(race, txtinput[k]);
                }
                else if (k.EndsWith("abilitystrings", StringComparison.Ordinal))
                {
                    racetext = k.Substring(0, k.Length - "abilitystrings".Length);
                    race = GetRaceFromString(racetext);
                    abilityTxt.Load(race, txtinput[k]);
                }
                else if (k.EndsWith("unitfunc", StringComparison.Ordinal))
                {
                    racetext = k.Substring(0, k.Length - "unitfunc".Length);
                    race = GetRaceFromString(racetext);
                    unitTxt.Load(race, txtinput[k]);
                }
                else if (k.EndsWith("unitstrings", StringComparison.Ordinal))
                {
                    racetext = k.Substring(0, k.Length - "unitstrings".Length);
                    race = GetRaceFromString(racetext);
                    unitTxt.Load(race, txtinput[k]);
                }
                else if (k.EndsWith("upgradefunc", StringComparison.Ordinal))
                {
                    racetext = k.Substring(0, k.Length - "upgradefunc".Length);
                    race = GetRaceFromString(racetext);
                    upgradeTxt.Load(race, txtinput[k]);
                }
                else if (k.EndsWith("upgradestrings", StringComparison.Ordinal))
                {
                    racetext = k.Substring(0, k.Length - "upgradestrings".Length);
                    race = GetRaceFromString(racetext);
                    upgradeTxt.Load(race, txtinput[k]);
                }
                else if (k.Equals("itemfunc", StringComparison.Ordinal) ||
                         k.Equals("itemstrings", StringComparison.Ordinal))
                {
                    itemTxt.Load(Race.None, txtinput[k]);
                }
            }
        }

        private void ReplaceVars()
        {
            // Iterating a copy of the keys lets the second loop assign txtinput[k] without
            // enumerating the dictionary it changes.
            var keys = new List<string>(txtinput.Keys);

            // Each list starts with the columns read directly later (lookup ids, levels, reqLevel,
            // maxlevel, Level, heroAbilList). The first loop then adds every column that a
            // placeholder names.
            var ability = new List<string>(new string[] { "alias", "code", "reqLevel", "levels" });
            var unit = new List<string>(new string[] { "unitBalanceID" });
            var upgrade = new List<string>(new string[] { "upgradeid", "maxlevel" });
            var item = new List<string>(new string[] { "itemID", "Level", "cooldownID" });
            var unitabil = new List<string>(new string[] { "unitAbilID", "heroAbilList" });

            foreach (var k in keys)
            {
                // Ability strings may reference rows of abilitydata and of unitbalance, so their
                // columns go to both lists. In general, a file's columns are added to every table
                // it may draw from.
                if (k.EndsWith("abilitystrings", StringComparison.OrdinalIgnoreCase))
                {
                    VarReplacer.AddNeededColumns(ability, txtinput[k]);
                    VarReplacer.AddNeededColumns(unit, txtinput[k]);
                }
                else if (k.EndsWith("unitstrings", StringComparison.OrdinalIgnoreCase))
                {
                    VarReplacer.AddNeededColumns(unit, txtinput[k]);
                }
                else if (k.EndsWith("upgradestrings", StringComparison.OrdinalIgnoreCase))
                {
                    VarReplacer.AddNeededColumns(upgrade, txtinput[k]);
                    VarReplacer.AddNeededColumns(ability, txtinput[k]);
                }
                else if (k.Equals("itemstrings", StringComparison.OrdinalIgnoreCase))
                {
                    VarReplacer.AddNeededColumns(item, txtinput[k]);
                    VarReplacer.AddNeededColumns(ability, txtinput[k]);
                }
            }

            abilityData = new SlkReader(slkinput["abilitydata"], ability.ToArray(), new string[] { "alias", "code" });
            unitBalance = new SlkReader(slkinput["unitbalance"], unit.ToArray(), new string[] { "unitBalanceID" });
            upgradeData = new SlkReader(slkinput["upgradedata"], upgrade.ToArray(), new string[] { "upgradeid" });
            itemData = new SlkReader(slkinput["itemdata"], item.ToArray(), new string[] { "itemID", "cooldownID" });
            unitAbilities = new SlkReader(slkinput["unitabilities"], unitabil.ToArray(), new string[] { "unitAbilID" });
            
            // Second pass: each string file is expanded one table at a time. A placeholder that a
            // table cannot resolve is left as written, so a later replacer still sees it.
            foreach (var k in keys)
            {
                if (k.EndsWith("abilitystrings", StringComparison.OrdinalIgnoreCase))
                {
                    // Ids are tried against the alias column first, then against the code column
                    // for whatever alias left unresolved.
                    var r = new VarReplacer(abilityData, "alias");
                    txtinput[k] = r.Replace(txtinput[k]);
                    r = new VarReplacer(abilityData, "code");
                    txtinput[k] = r.Replace(txtinput[k]);
                    r = new VarReplacer(unitBalance, "unitbalanceid");
                    txtinput[k] = r.Replace(txtinput[k]);
                }
                else if (k.EndsWith("upgradestrings", StringComparison.OrdinalIgnoreCase))
                {
                    var r = new VarReplacer(upgradeData, "upgradeid");
                    txtinput[k] = r.Replace(txtinput[k]);
                    r = new VarReplacer(abilityData, "alias");
                    txtinput[k] = r.Replace(txtinput[k]);
                }
                else if (k.Equals("itemstrings", StringComparison.OrdinalIgnoreCase))
                {
                    // Placeholders whose id is an item are first filled directly from that item's
                    // own row.
                    var r = new VarReplacer(itemData, "itemID");
                    txtinput[k] = r.Replace(txtinput[k]);
                    // Rewrites the remaining item references into references to the item's
                    // cooldownID, keeping the column and any % ending, so the abilitydata passes
                    // below can resolve them. For example, an item whose cooldownID is Axxx turns
                    // <Ixxx,col> into <Axxx,col>.
                    r = new VarReplacer(itemData, "itemID", "cooldownID");
                    txtinput[k] = r.ReplaceColumn(txtinput[k]);
                    r = new VarReplacer(abilityData, "alias");
                    txtinput[k] = r.Replace(txtinput[k]);
                    r = new VarReplacer(abilityData, "code");
                    txtinput[k] = r.Replace(txtinput[k]);
                }
            }
        }

        /// <summary>
        /// GetBuildings and GetHeroes run before GetUnits because they fill the id sets GetUnits
        /// excludes. GetHeroAbilities sets the two map fields assigned below. No merge pairs are
        /// produced.
        /// </summary>
        public MapItemData GetResult()
        {
            var res = MapItemData.NewMapItemData;
            res.Buildings = GetBuildings();
            res.HeroAbilities = GetHeroAbilities();
            res.Heroes = GetHeroes();
            res.Items = GetItems();
            res.Researches = GetResearches();
            res.Units = GetUnits();
            res.HeroAndAbilities = heroAndAbilities;
            res.AbilityAndHeroes = abilityAndHeroes;
            res.ItemsToMerge = new Dictionary<int, int>();
            return res;
        }

        /// <summary>
        /// Each unit text entry becomes a UnitItem unless its id is 0 or it is recorded as a hero
        /// or a building. Fields absent from the entry stay null.
        /// </summary>
        private Dictionary<int, UnitItem> GetUnits()
        {
            var res = new Dictionary<int, UnitItem>();

            foreach (var key in unitTxt.Result.Keys)
            {
                if (key == 0 || heroes.ContainsKey(key) || buildings.ContainsKey(key))
                    continue;

                string name, art, hotkey, tip, ubertip;
                name = art = hotkey = tip = ubertip = null;

                var u = unitTxt.Result[key];

                if (u.ContainsKey("Name")) name = u["Name"];
                if (u.ContainsKey("Art")) art = u["Art"];
                if (u.ContainsKey("Hotkey")) hotkey = u["Hotkey"];
                if (u.ContainsKey("Tip")) tip = u["Tip"];
                if (u.ContainsKey("Ubertip")) ubertip = u["Ubertip"];

                var racetext = u["Race"];
                var item = new UnitItem(key, GetRaceFromString(racetext), name, art, hotkey, tip, ubertip);
                res.Add(key, item);
            }

            return res;
        }

        /// <summary>
        /// Rows of unitabilities with a non-empty heroAbilList define heroes. The comma-separated
        /// codes become ability ids, and any that convert to 0 are dropped. A unitAbilID that
        /// appears in two such rows makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<int, HeroAbilityItem> GetHeroAbilities()
        {
            var ua = unitAbilities;
            heroAndAbilities = new Dictionary<int, List<int>>();

            for (int i = 0; i < ua.RowCount; i++)
            {
                var spells = ua.GetString(i, "heroAbilList");
                if (!string.IsNullOrEmpty(spells))
                {
                    var heroId = ua.GetInt(i, "unitAbilID");
                    if (heroId == 0) continue;

                    var abilityCodes = spells.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    var abilityIds = new List<int>(abilityCodes.Length);

                    foreach (var abilityCode in abilityCodes)
                    {
                        var id = GameItem.IntFromStringId(abilityCode);
                        if (id != 0) abilityIds.Add(id);
                    }

                    heroAndAbilities.Add(heroId, abilityIds);
                }
            }

            // Inverts the map. Hero H1 with {A, B} and hero H2 with {B} give A: [H1] and B: [H1,
            // H2].
            abilityAndHeroes = new Dictionary<int, List<int>>();

            foreach (var h in heroAndAbilities.Keys)
            {
                foreach (var a in heroAndAbilities[h])
                {
                    if (!abilityAndHeroes.ContainsKey(a))
                    {
                        var l = new List<int>();
                        l.Add(h);
                        abilityAndHeroes.Add(a, l);
                    }
                    else
                    {
                        var l = abilityAndHeroes[a];
                        l.Add(h);
                    }
                }
            }

            var ad = abilityData;
            var at = abilityTxt;
            var res = new Dictionary<int, HeroAbilityItem>();

            // Only abilities that some hero has and that also have a text entry become items.
            foreach (var k in abilityAndHeroes.Keys)
            {
                if (at.Result.ContainsKey(k))
                {
                    if (k == 0)
                    {
                        continue;
                    }

                    int levels = 0;
                    int requiredLevel = 0;

                    // A FindRow result of 0 counts as no match, as in VarFromSlk. With no row,
                    // levels and requiredLevel stay 0. A found row whose levels or reqLevel fails
                    // to parse drops the ability.
                    var row = ad.FindRow("alias", k);
                    if (row > 0)
                    {
                        if (!int.TryParse(ad.GetString(row, "levels"), out levels))
                        {
                            continue;
                        }

                        if (!int.TryParse(ad.GetString(row, "reqLevel"), out requiredLevel))
                        {
                            continue;
                        }
                    }

                    string name, art, hotkey, tip, ubertip;
                    name = art = hotkey = tip = ubertip = null;

                    var u = at.Result[k];

                    if (u.ContainsKey("Name")) name = u["Name"];
                    if (u.ContainsKey("Art")) art = u["Art"];
                    if (u.ContainsKey("Hotkey")) hotkey = u["Hotkey"];
                    if (u.ContainsKey("Tip")) tip = u["Tip"];
                    if (u.ContainsKey("Ubertip")) ubertip = u["Ubertip"];

                    var racetext = u["Race"];
                    var item = new HeroAbilityItem(k, GetRaceFromString(racetext), name, art, hotkey, tip, ubertip, requiredLevel, levels);

                    res.Add(k, item);
                }
            }

            return res;
        }

        private Dictionary<int, BuildingItem> GetBuildings()
        {
            var utxt = unitTxt;

            // The first pass collects every code in any unit's Builds list as a building id, with
            // duplicates collapsed. The second pass builds items only for ids that have their own
            // unit text entry.
            foreach (var k in utxt.Result.Keys)
            {
                var u = utxt.Result[k];

                if (u.ContainsKey("Builds"))
                {
                    var builds = u["Builds"];
                    var buildCodes = builds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var buildCode in buildCodes)
                    {
                        var buildingId = GameItem.IntFromStringId(buildCode);
                        if (!buildings.ContainsKey(buildingId)) buildings.Add(buildingId, null);
                    }
                }
            }

            var res = new Dictionary<int, BuildingItem>();

            foreach (var k in buildings.Keys)
            {
                if (k == 0) continue;

                string name, art, hotkey, tip, ubertip;
                name = art = hotkey = tip = ubertip = null;

                if (utxt.Result.ContainsKey(k))
                {
                    var u = utxt.Result[k];

                    if (u.ContainsKey("Name")) name = u["Name"];
                    if (u.ContainsKey("Art")) art = u["Art"];
                    if (u.ContainsKey("Hotkey")) hotkey = u["Hotkey"];
                    if (u.ContainsKey("Tip")) tip = u["Tip"];
                    if (u.ContainsKey("Ubertip")) ubertip = u["Ubertip"];

                    var racetext = u["Race"];
                    var item = new BuildingItem(k, GetRaceFromString(racetext), name, art, hotkey, tip, ubertip);

                    res.Add(k, item);
                }
            }

            return res;
        }

        private Dictionary<int, HeroItem> GetHeroes()
        {
            var ua = unitAbilities;
            int id;

            // Uses the same rule as GetHeroAbilities: a row with a non-empty heroAbilList marks
            // its unitAbilID as a hero.
            for (int i = 0; i < ua.RowCount; i++)
            {
                var spells = ua.GetString(i, "heroAbilList");

                if (!string.IsNullOrEmpty(spells))
                {
                    id = ua.GetInt(i, "unitAbilID");

                    if (id == 0)
                    {
                        continue;
                    }

                    if (!heroes.ContainsKey(id))
                    {
                        heroes.Add(id, null);
                    }
                }
            }

            var utxt = unitTxt;
            var res = new Dictionary<int, HeroItem>();

            foreach (var k in heroes.Keys)
            {
                if (k == 0)
                {
                    continue;
                }

                string name, art, hotkey, tip, ubertip;
                name = art = hotkey = tip = ubertip = null;

                // A hero id without unit text stays in the heroes set, and so remains excluded
                // from GetUnits, but it gets no HeroItem.
                if (utxt.Result.ContainsKey(k))
                {
                    var u = utxt.Result[k];

                    if (u.ContainsKey("Name")) name = u["Name"];
                    if (u.ContainsKey("Art")) art = u["Art"];
                    if (u.ContainsKey("Hotkey")) hotkey = u["Hotkey"];
                    if (u.ContainsKey("Tip")) tip = u["Tip"];
                    if (u.ContainsKey("Ubertip")) ubertip = u["Ubertip"];

                    var racetext = u["Race"];
                    var item = new HeroItem(k, GetRaceFromString(racetext), name, art, hotkey, tip, ubertip);

                    res.Add(k, item);
                }
            }

            return res;
        }

        private Dictionary<int, ItemItem> GetItems()
        {
            var txt = itemTxt.Result;
            var slk = itemData;
            var itemsUsingSlk = new Dictionary<int, ItemItem>();

            // Data rows are read from index 1; row 0 is never read as an item.
            for (int i = 1; i < slk.RowCount; i++)
            {
                int level = 0;
                var id = slk.GetInt(i, "itemID");

                if (id == 0)
                {
                    continue;
                }

                // When Level is missing or not a number, TryParse leaves level at 0 and the item
                // is still kept.
                int.TryParse(slk.GetString(i, "Level"), out level);

                string name, art, hotkey, tip, ubertip;
                name = art = hotkey = tip = ubertip = null;

                if (txt.ContainsKey(id))
                {
                    var u = txt[id];

                    if (u.ContainsKey("Name")) name = u["Name"];
                    if (u.ContainsKey("Art")) art = u["Art"];
                    if (u.ContainsKey("Hotkey")) hotkey = u["Hotkey"];
                    if (u.ContainsKey("Tip")) tip = u["Tip"];
                    if (u.ContainsKey("Ubertip")) ubertip = u["Ubertip"];

                    var racetext = u["Race"];
                    var item = new ItemItem(id, GetRaceFromString(racetext), name, level, art, hotkey, tip, ubertip);

                    // Add throws ArgumentException if two rows share an itemID that has a text
                    // entry.
                    itemsUsingSlk.Add(id, item);
                }
            }

            return itemsUsingSlk;
        }

        private Dictionary<int, ResearchItem> GetResearches()
        {
            var txt = upgradeTxt.Result;
            var res = new Dictionary<int, ResearchItem>();
            var slk = upgradeData;

            for (int i = 1; i < slk.RowCount; i++)
            {
                int id;
                int maxlevel;

                // Rows that fail to parse are skipped. int.Parse raises FormatException for
                // non-numeric text, and ArgumentNullException, caught here as ArgumentException,
                // when maxlevel is null.
                try
                {
                    id = slk.GetInt(i, "upgradeid");
                    maxlevel = int.Parse(slk.GetString(i, "maxlevel"));
                }
                catch (ArgumentException)
                {
                    continue;
                }
                catch (FormatException)
                {
                    continue;
                }

                if (id == 0)
                {
                    continue;
                }
             
                string name, art, hotkey, tip, ubertip;
                name = art = hotkey = tip = ubertip = null;

                if (txt.ContainsKey(id))
                {
                    var u = txt[id];

                    if (u.ContainsKey("Name")) name = u["Name"];
                    if (u.ContainsKey("Art")) art = u["Art"];
                    if (u.ContainsKey("Hotkey")) hotkey = u["Hotkey"];
                    if (u.ContainsKey("Tip")) tip = u["Tip"];
                    if (u.ContainsKey("Ubertip")) ubertip = u["Ubertip"];

                    var racetext = u["Race"];
                    var item = new ResearchItem(id, GetRaceFromString(racetext), name, art, hotkey, tip, ubertip, maxlevel);

                    res.Add(id, item);
                }
            }

            return res;
        }

        /// <summary>
        /// Matching is case-insensitive through invariant upper-casing, so nightelf and NightElf
        /// both give Race.NightElf. Null and any other text give Race.None.
        /// </summary>
        private Race GetRaceFromString(string s)
        {
            if (s == null) return Race.None;

            switch (s.ToUpper(CultureInfo.InvariantCulture))
            {
                case "HUMAN":
                    return Race.Human;
                case "NIGHTELF":
                    return Race.NightElf;
                case "ORC":
                    return Race.Orc;
                case "UNDEAD":
                    return Race.Undead;
            }

            return Race.None;
        }

        /// <summary>
        /// Expands placeholders of the forms &lt;id,col&gt; and &lt;id,col,%&gt;, where id is
        /// exactly four characters without a comma or '&gt;'. The row is located through one
        /// SlkReader's idColumnName column. The two patterns never match the same text, because
        /// refReg's column part cannot contain the comma before %.
        /// </summary>
        private class VarReplacer
        {
            private static Regex refReg = new Regex(@"<(?'id'[^,>]{4}),(?'col'[^,>]+)>");
            private static Regex perReg = new Regex(@"<(?'id'[^,>]{4}),(?'col'[^,>]+),%>");

            /// <summary>
            /// Replace sets this before each regex pass, and VarFromSlk reads it to know whether
            /// the current matches are percentage placeholders.
            /// </summary>
            private bool percentage;
            private SlkReader slk;
            private string idColumnName;
            private string refColumnName;

            /// <summary>
            /// With one column name, the id lookup column and the referenced column are the same.
            /// ReplaceColumn needs the three-argument form.
            /// </summary>
            public VarReplacer(SlkReader slk, string idColumnName)
                : this(slk, idColumnName, idColumnName)
            {
            }

            public VarReplacer(SlkReader slk, string idColumnName, string refColumnName)
            {
                this.slk = slk;
                this.idColumnName = idColumnName;
                this.refColumnName = refColumnName;
            }

            /// <summary>
            /// Plain references are expanded before percentage ones. The flag has to be set before
            /// each pass because the callback receives only the match.
            /// </summary>
            public string Replace(string source)
            {
                percentage = false;
                source = refReg.Replace(source, VarFromSlk);
                percentage = true;
                source = perReg.Replace(source, VarFromSlk);
                return source;
            }

            /// <summary>
            /// Rewrites only the id part of each placeholder; a later Replace fills in the values.
            /// </summary>
            public string ReplaceColumn(string source)
            {
                source = refReg.Replace(source, ColumnFromSlk);
                source = perReg.Replace(source, ColumnFromSlk);
                return source;
            }

            /// <summary>
            /// Returns the cell for the match's column in the row whose idColumnName value equals
            /// the id. If no row is found or the cell is empty, the placeholder text comes back
            /// unchanged.
            /// </summary>
            private string VarFromSlk(Match m)
            {
                var id = GameItem.IntFromStringId(m.Groups["id"].Value);
                var col = m.Groups["col"].Value;

                var r = slk.FindRow(idColumnName, id);

                if (r != 0)
                {
                    var v = slk.GetString(r, col);

                    if (!string.IsNullOrEmpty(v))
                    {
                        // Turns a decimal fraction into whole percent digits. 0.25 gives 25, 0.5
                        // gives 50, and 0.125 gives 12. 1.5 is padded to 1.500 and gives 150, 1.25
                        // gives 125, and 2 gives 200.
                        if (percentage)
                        {
                            if (v.Length > 2 && v[0] == '0' && v[1] == '.')
                            {
                                if (v.Length == 3)
                                {
                                    return v.Substring(2, 1) + '0';
                                }
                                return v.Substring(2, 2);
                            }
                            var pidx = v.IndexOf('.');
                            if (pidx < 0) return v + "00";
                            if (v.Length - pidx < 3)
                            {
                                v += "00";
                            }
                            return v.Substring(0, pidx) + v.Substring(pidx + 1, 2);
                        }
                        else
                        {
                            return v;
                        }
                    }
                }

                return m.Value;
            }

            /// <summary>
            /// Finds the row by idColumnName but returns a placeholder whose id is that row's
            /// refColumnName value, keeping the column and any ,%&gt; ending. An empty value or a
            /// missing row leaves the match unchanged.
            /// </summary>
            private string ColumnFromSlk(Match m)
            {
                var id = GameItem.IntFromStringId(m.Groups["id"].Value);
                var col = m.Groups["col"].Value;

                var r = slk.FindRow(idColumnName, id);

                if (r != 0)
                {
                    var v = slk.GetString(r, refColumnName);
                    if (!string.IsNullOrEmpty(v))
                        return string.Format(m.Value.EndsWith(",%>", StringComparison.Ordinal) ? "<{0},{1},%>" : "<{0},{1}>", v, col);
                }

                return m.Value;
            }

            /// <summary>
            /// Appends to columns, in place, each distinct column name found in either placeholder
            /// form. The Contains check is case-sensitive.
            /// </summary>
            internal static void AddNeededColumns(List<string> columns, string source)
            {
                string col;

                foreach (Match m in refReg.Matches(source))
                {
                    col = m.Groups["col"].Value;
                    if (!columns.Contains(col))
                        columns.Add(col);
                }

                foreach (Match m in perReg.Matches(source))
                {
                    col = m.Groups["col"].Value;
                    if (!columns.Contains(col))
                        columns.Add(col);
                }
            }
        }
    }
}
