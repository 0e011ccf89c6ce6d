/*
 * Fills a lookup that pairs integer keys with ordered lists of integer values, taken from a fixed
 * table written into the code rather than read from any input. The one method adds its entries to
 * the HeroAndAbilities member of this partial class, so that member must exist and be non-null
 * before the method runs. Nothing is cleared or checked first; the method only adds.
 */
using System.Collections.Generic;

namespace ObvaLin.Components.Parsers
{
    public partial class MeleeMapItemData : MapItemData
    {
        /// <summary>
        /// Takes no parameters and returns nothing; its only effect is the 85 Add calls below, made
        /// in source order. Each key occurs once in this method, so one call on an empty collection
        /// never adds a key twice, but a second call on the same collection would repeat every key.
        /// If HeroAndAbilities is null, the first Add throws a NullReferenceException and nothing
        /// is added.
        /// </summary>
        private void LoadHeroAndAbilities()
        {
            // Each value list is built by copying a new int array into a new List<int>, so entries
            // with the same numbers still get separate list objects, and changing one list later
            // leaves the others as they are. Each list keeps its numbers in the order written, and
            // most hold four.
            HeroAndAbilities.Add(1214344551, new List<int>(new int[] { 1095262842, 1095262562, 1095268197, 1095265652 }));
            HeroAndAbilities.Add(1214409837, new List<int>(new int[] { 1095263859, 1095262830, 1095263346, 1095266424 }));
            HeroAndAbilities.Add(1215130471, new List<int>(new int[] { 1095267427, 1095267426, 1095262824, 1095262582 }));
            HeroAndAbilities.Add(1215324524, new List<int>(new int[] { 1095264354, 1095263347, 1095266917, 1095262564 }));
            HeroAndAbilities.Add(1331850337, new List<int>(new int[] { 1095726955, 1095721842, 1095724393, 1095726967 }));
            HeroAndAbilities.Add(1332109682, new List<int>(new int[] { 1095722611, 1095725926, 1095721836, 1095722353 }));
            HeroAndAbilities.Add(1332963428, new List<int>(new int[] { 1095723127, 1095723128, 1095725943, 1095726692 }));
            HeroAndAbilities.Add(1333027688, new List<int>(new int[] { 1095725928, 1095721317, 1095725669, 1095726963 }));
            // Keys 1164207469 and 1164209517 map to equal lists. Later entries reuse these same
            // numbers with the last value replaced or dropped, so rows that look alike must be
            // compared value by value before they are edited together.
            HeroAndAbilities.Add(1164207469, new List<int>(new int[] { 1095069026, 1095068013, 1095066998, 1095069029 }));
            HeroAndAbilities.Add(1164209517, new List<int>(new int[] { 1095069026, 1095068013, 1095066998, 1095069029 }));
            HeroAndAbilities.Add(1164666213, new List<int>(new int[] { 1095066994, 1095067246, 1095065960, 1095070833 }));
            HeroAndAbilities.Add(1164799855, new List<int>(new int[] { 1095263841, 1095070580, 1095065970, 1095070566 }));
            HeroAndAbilities.Add(1165451634, new List<int>(new int[] { 1095066220, 1095067243, 1095070568, 1095070582 }));
            HeroAndAbilities.Add(1432580716, new List<int>(new int[] { 1096116589, 1096119411, 1096115042, 1096117363 }));
            HeroAndAbilities.Add(1432642913, new List<int>(new int[] { 1096115299, 1096115312, 1096114549, 1096114542 }));
            HeroAndAbilities.Add(1432646245, new List<int>(new int[] { 1096114550, 1096119148, 1096115059, 1096116590 }));
            HeroAndAbilities.Add(1433168227, new List<int>(new int[] { 1096115822, 1096115809, 1096115314, 1096115300 }));
            HeroAndAbilities.Add(1315074670, new List<int>(new int[] { 1095660393, 1095656033, 1095656562, 1095656296 }));
            HeroAndAbilities.Add(1315074932, new List<int>(new int[] { 1095660391, 1095660401, 1095660407, 1095660404 }));
            HeroAndAbilities.Add(1315858291, new List<int>(new int[] { 1095657068, 1095657057, 1095658867, 1095660655 }));
            HeroAndAbilities.Add(1315988077, new List<int>(new int[] { 1095656038, 1095656552, 1095656546, 1095656806 }));
            // Four keys in a row, 1315007587, 1315007597, 1315007538 and 1315007539, get identical
            // four-value lists; since no list object is shared, changing what they hold means
            // editing all four rows.
            HeroAndAbilities.Add(1315007587, new List<int>(new int[] { 1095657587, 1095655778, 1095656306, 1095660653 }));
            HeroAndAbilities.Add(1315007597, new List<int>(new int[] { 1095657587, 1095655778, 1095656306, 1095660653 }));
            HeroAndAbilities.Add(1315007538, new List<int>(new int[] { 1095657587, 1095655778, 1095656306, 1095660653 }));
            HeroAndAbilities.Add(1315007539, new List<int>(new int[] { 1095657587, 1095655778, 1095656306, 1095660653 }));
            HeroAndAbilities.Add(1316252014, new List<int>(new int[] { 1095660409, 1095656307, 1095656807, 1095660135 }));
            HeroAndAbilities.Add(1316122466, new List<int>(new int[] { 1095660409, 1095656307, 1095656807, 1095660135 }));
            HeroAndAbilities.Add(1315990632, new List<int>(new int[] { 1095660134, 1095657588, 1095656289, 1095656559 }));
            HeroAndAbilities.Add(1315334514, new List<int>(new int[] { 1095657825, 1095660399, 1095658605, 1095661155 }));
            HeroAndAbilities.Add(1164141934, new List<int>(new int[] { 1095066994, 1095067246, 1095065960, 1095070833 }));
            // This entry and the next agree with the lists of keys 1164207469 and 1164209517 in
            // their first three values and differ only in the fourth, 1095071337 here against
            // 1095069029 there.
            HeroAndAbilities.Add(1164277353, new List<int>(new int[] { 1095069026, 1095068013, 1095066998, 1095071337 }));
            HeroAndAbilities.Add(1164277357, new List<int>(new int[] { 1095069026, 1095068013, 1095066998, 1095071337 }));
            HeroAndAbilities.Add(1164342642, new List<int>(new int[] { 1095066994, 1095067246, 1095065960, 1095070833 }));
            // This is the only three-value list in the method, holding just the three numbers
            // common to that group, so code reading these lists must not assume a length of four;
            // index 3 would be out of range for this key.
            HeroAndAbilities.Add(1164534893, new List<int>(new int[] { 1095069026, 1095068013, 1095066998 }));
            // Keys 1164536940 and 1164536941 keep the same first three values again but end in
            // 1095059820.
            HeroAndAbilities.Add(1164536940, new List<int>(new int[] { 1095069026, 1095068013, 1095066998, 1095059820 }));
            HeroAndAbilities.Add(1164536941, new List<int>(new int[] { 1095069026, 1095068013, 1095066998, 1095059820 }));
            HeroAndAbilities.Add(1164666727, new List<int>(new int[] { 1095066994, 1095067246, 1095065960, 1095070833 }));
            HeroAndAbilities.Add(1164797554, new List<int>(new int[] { 1095066994, 1095067246, 1095065960, 1095070833 }));
            HeroAndAbilities.Add(1164799603, new List<int>(new int[] { 1095066994, 1095067246, 1095065960, 1095070833 }));
            HeroAndAbilities.Add(1165261170, new List<int>(new int[] { 1095263841, 1095070580, 1095065970, 1095070566 }));
            HeroAndAbilities.Add(1165455972, new List<int>(new int[] { 1095066220, 1095067243, 1095070568, 1095070582 }));
            HeroAndAbilities.Add(1214344820, new List<int>(new int[] { 1095262842, 1095262562, 1095268197, 1095265652 }));
            HeroAndAbilities.Add(1214345830, new List<int>(new int[] { 1095264354, 1095263347, 1095266917, 1095262564 }));
            HeroAndAbilities.Add(1214345844, new List<int>(new int[] { 1095264354, 1095263347, 1095266917, 1095262564 }));
            HeroAndAbilities.Add(1214539631, new List<int>(new int[] { 1095264354, 1095263347, 1095266917, 1095262564 }));
            HeroAndAbilities.Add(1214802796, new List<int>(new int[] { 1095264354, 1095263347, 1095266917, 1095262564 }));
            HeroAndAbilities.Add(1214931305, new List<int>(new int[] { 1095262842, 1095262562, 1095268197, 1095265652 }));
            HeroAndAbilities.Add(1214996844, new List<int>(new int[] { 1095263859, 1095262830, 1095263346, 1095266424 }));
            // This list starts with 1095660392 and ends with 1095655798, while its middle values,
            // 1095264354 and 1095262564, also appear in the list for key 1215324524.
            HeroAndAbilities.Add(1215063922, new List<int>(new int[] { 1095660392, 1095264354, 1095262564, 1095655798 }));
            HeroAndAbilities.Add(1215128178, new List<int>(new int[] { 1095267427, 1095267426, 1095262824, 1095262582 }));
            HeroAndAbilities.Add(1215129444, new List<int>(new int[] { 1095264354, 1095263347, 1095266917, 1095262564 }));
            HeroAndAbilities.Add(1215324721, new List<int>(new int[] { 1095264354, 1095263347, 1095266917, 1095262564 }));
            HeroAndAbilities.Add(1215324722, new List<int>(new int[] { 1095264354, 1095263347, 1095266917, 1095262564 }));
            HeroAndAbilities.Add(1215657064, new List<int>(new int[] { 1095264354, 1095263347, 1095266917, 1095262564 }));
            HeroAndAbilities.Add(1215722344, new List<int>(new int[] { 1095657068, 1095657057, 1095658867, 1095660655 }));
            HeroAndAbilities.Add(1215723364, new List<int>(new int[] { 1095263073, 1095070580, 1095065970, 1095070566 }));
            HeroAndAbilities.Add(1315070563, new List<int>(new int[] { 1095726955, 1095721842, 1095724393, 1095726967 }));
            HeroAndAbilities.Add(1315791207, new List<int>(new int[] { 1095660134, 1095657588, 1095656289, 1095656559 }));
            HeroAndAbilities.Add(1315791214, new List<int>(new int[] { 1095725928, 1095267427, 1095722353, 1095660142 }));
            HeroAndAbilities.Add(1315990628, new List<int>(new int[] { 1095725928, 1095267427, 1095722353, 1095660142 }));
            // This is the first of five lists with five values. Four of them, under keys
            // 1316186739, 1331913266, 1332897144 and 1332898670, end with the same value,
            // 1096904043, so code that reads a fixed four values per key would miss the fifth.
            HeroAndAbilities.Add(1316186739, new List<int>(new int[] { 1095656294, 1097032808, 1097032802, 1097033062, 1096904043 }));
            HeroAndAbilities.Add(1331913320, new List<int>(new int[] { 1095725928, 1095721317, 1095725669, 1095726963 }));
            HeroAndAbilities.Add(1331913266, new List<int>(new int[] { 1095725874, 1095725618, 1095725619, 1095726898, 1096904043 }));
            HeroAndAbilities.Add(1331982964, new List<int>(new int[] { 1095722611, 1095725926, 1095721836, 1095722353 }));
            HeroAndAbilities.Add(1332179560, new List<int>(new int[] { 1095726955, 1095721842, 1095724393, 1095726967 }));
            HeroAndAbilities.Add(1332766568, new List<int>(new int[] { 1095726955, 1095721842, 1095724393, 1095726967 }));
            HeroAndAbilities.Add(1332897144, new List<int>(new int[] { 1098019687, 1098019697, 1095660386, 1098019696, 1096904043 }));
            HeroAndAbilities.Add(1332898670, new List<int>(new int[] { 1095657591, 1095657592, 1098019703, 1095724147, 1096904043 }));
            HeroAndAbilities.Add(1332961645, new List<int>(new int[] { 1095726955, 1095721842, 1095724393, 1095726967 }));
            HeroAndAbilities.Add(1333027683, new List<int>(new int[] { 1095725928, 1095721317, 1095725669, 1095726963 }));
            HeroAndAbilities.Add(1333028978, new List<int>(new int[] { 1095722611, 1095725926, 1095721836, 1095722353 }));
            HeroAndAbilities.Add(1432448610, new List<int>(new int[] { 1096116589, 1096119411, 1096115042, 1096117363 }));
            // The fifth five-value list ends with 1094936115 instead, and mixes values found in
            // other groups, such as 1095722353, which is also in the list for key 1332109682.
            HeroAndAbilities.Add(1432510828, new List<int>(new int[] { 1096119148, 1096114550, 1095660083, 1095722353, 1094936115 }));
            // Keys 1432579171 and 1433105516 share a list that differs from the one for key
            // 1433168227 only in its second value, 1096115829 against 1096115809.
            HeroAndAbilities.Add(1432579171, new List<int>(new int[] { 1096115822, 1096115829, 1096115314, 1096115300 }));
            HeroAndAbilities.Add(1432646760, new List<int>(new int[] { 1096119148, 1095070568, 1096115059, 1096115300 }));
            HeroAndAbilities.Add(1432707442, new List<int>(new int[] { 1096115299, 1096115312, 1096114549, 1096114542 }));
            HeroAndAbilities.Add(1433105516, new List<int>(new int[] { 1096115822, 1096115829, 1096115314, 1096115300 }));
            HeroAndAbilities.Add(1433231724, new List<int>(new int[] { 1096119148, 1096115059, 1095660396, 1095656547 }));
            HeroAndAbilities.Add(1433631084, new List<int>(new int[] { 1095660393, 1095656033, 1095656562, 1095656296 }));
            HeroAndAbilities.Add(1433692515, new List<int>(new int[] { 1096119148, 1096115059, 1095660131, 1095657060 }));
            HeroAndAbilities.Add(1433821554, new List<int>(new int[] { 1096119148, 1096114550, 1095660134, 1095656559 }));
            HeroAndAbilities.Add(1433824871, new List<int>(new int[] { 1096114550, 1096119148, 1096115059, 1096116590 }));
            HeroAndAbilities.Add(1433887090, new List<int>(new int[] { 1095660131, 1095656560, 1095657060, 1095262824 }));
            // This key, 1214734701, gets the same values as keys 1214344551, 1214344820 and
            // 1214931305, though it is added long after them.
            HeroAndAbilities.Add(1214734701, new List<int>(new int[] { 1095262842, 1095262562, 1095268197, 1095265652 }));
            // Keys are not added in ascending order: this last key, 1315007329, comes after keys
            // starting with 1433, so nothing here depends on numeric order, and new entries can be
            // added anywhere in the method as long as the key is not already used.
            HeroAndAbilities.Add(1315007329, new List<int>(new int[] { 1094939447, 1095721836, 1095070568, 1095660082 }));
        }
    }
}
