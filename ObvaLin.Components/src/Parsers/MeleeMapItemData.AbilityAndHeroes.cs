/*
 * Fills AbilityAndHeroes with a fixed table in which each integer key is added with its own new
 * List<int> of integer values. The method only adds entries. It neither clears the collection nor
 * checks whether a key is already there, so it relies on running against a collection that does
 * not yet hold these keys. Most keys come in runs of four that share the same values. Several
 * values also recur under keys in other runs, so the relation is many-to-many, and looking up by
 * value can return many keys.
 */
using System.Collections.Generic;
using ObvaLin.Components;

namespace ObvaLin.Components.Parsers
{
	public partial class MeleeMapItemData : MapItemData
	{
		#region 辅助方法
		//载入技能与英雄数据
		private void LoadAbilityAndHeroes()
		{
			// The four keys of this run get equal contents, but each Add builds its own list.
			// Changing the list stored under one key leaves the other three untouched, so an edit
			// meant for the whole run has to be repeated for every key.
			AbilityAndHeroes.Add(1095262842, new List<int> { 1214344551, 1214344820, 1214931305, 1214734701 });
			AbilityAndHeroes.Add(1095262562, new List<int> { 1214344551, 1214344820, 1214931305, 1214734701 });
			AbilityAndHeroes.Add(1095268197, new List<int> { 1214344551, 1214344820, 1214931305, 1214734701 });
			AbilityAndHeroes.Add(1095265652, new List<int> { 1214344551, 1214344820, 1214931305, 1214734701 });
			AbilityAndHeroes.Add(1095263859, new List<int>() { 1214409837, 1214996844 });
			AbilityAndHeroes.Add(1095262830, new List<int>() { 1214409837, 1214996844 });
			AbilityAndHeroes.Add(1095263346, new List<int>() { 1214409837, 1214996844 });
			AbilityAndHeroes.Add(1095266424, new List<int>() { 1214409837, 1214996844 });
			// This run is not uniform. All four keys share the first two values, this key adds
			// 1315791214 and 1315990628, the third key adds 1433887090 instead, and the second and
			// fourth keep just the pair.
			AbilityAndHeroes.Add(1095267427, new List<int>() { 1215130471, 1215128178, 1315791214, 1315990628 });
			AbilityAndHeroes.Add(1095267426, new List<int>() { 1215130471, 1215128178 });
			AbilityAndHeroes.Add(1095262824, new List<int>() { 1215130471, 1215128178, 1433887090 });
			AbilityAndHeroes.Add(1095262582, new List<int>() { 1215130471, 1215128178 });
			// The first and fourth keys of this run carry ten values, including 1215063922. The
			// two middle keys carry the same list without it, nine values. The values are not in
			// numeric order, so code that needs sorted lists must sort them itself.
			AbilityAndHeroes.Add(1095264354, new List<int>() { 1215324524, 1214345830, 1214345844, 1214539631, 1214802796, 1215063922, 1215129444, 1215324721, 1215324722, 1215657064 });
			AbilityAndHeroes.Add(1095263347, new List<int>() { 1215324524, 1214345830, 1214345844, 1214539631, 1214802796, 1215129444, 1215324721, 1215324722, 1215657064 });
			AbilityAndHeroes.Add(1095266917, new List<int>() { 1215324524, 1214345830, 1214345844, 1214539631, 1214802796, 1215129444, 1215324721, 1215324722, 1215657064 });
			AbilityAndHeroes.Add(1095262564, new List<int>() { 1215324524, 1214345830, 1214345844, 1214539631, 1214802796, 1215063922, 1215129444, 1215324721, 1215324722, 1215657064 });
			// A uniform run: all four keys get the same five values in the same order.
			AbilityAndHeroes.Add(1095726955, new List<int>() { 1331850337, 1315070563, 1332179560, 1332766568, 1332961645 });
			AbilityAndHeroes.Add(1095721842, new List<int>() { 1331850337, 1315070563, 1332179560, 1332766568, 1332961645 });
			AbilityAndHeroes.Add(1095724393, new List<int>() { 1331850337, 1315070563, 1332179560, 1332766568, 1332961645 });
			AbilityAndHeroes.Add(1095726967, new List<int>() { 1331850337, 1315070563, 1332179560, 1332766568, 1332961645 });
			// The third key of this run also gets 1315007329. The fourth gets a six-value list
			// that mixes in 1315791214, 1315990628 and 1432510828, values that also appear under
			// keys in other runs.
			AbilityAndHeroes.Add(1095722611, new List<int>() { 1332109682, 1331982964, 1333028978 });
			AbilityAndHeroes.Add(1095725926, new List<int>() { 1332109682, 1331982964, 1333028978 });
			AbilityAndHeroes.Add(1095721836, new List<int>() { 1332109682, 1331982964, 1333028978, 1315007329 });
			AbilityAndHeroes.Add(1095722353, new List<int>() { 1332109682, 1315791214, 1315990628, 1331982964, 1333028978, 1432510828 });
			// In this run each key maps to exactly one value, and all four keys map to the same
			// one.
			AbilityAndHeroes.Add(1095723127, new List<int>() { 1332963428 });
			AbilityAndHeroes.Add(1095723128, new List<int>() { 1332963428 });
			AbilityAndHeroes.Add(1095725943, new List<int>() { 1332963428 });
			AbilityAndHeroes.Add(1095726692, new List<int>() { 1332963428 });
			// Only the first key of this run adds 1315791214 and 1315990628 after its leading
			// value. The other three keep the same three values.
			AbilityAndHeroes.Add(1095725928, new List<int>() { 1333027688, 1315791214, 1315990628, 1331913320, 1333027683 });
			AbilityAndHeroes.Add(1095721317, new List<int>() { 1333027688, 1331913320, 1333027683 });
			AbilityAndHeroes.Add(1095725669, new List<int>() { 1333027688, 1331913320, 1333027683 });
			AbilityAndHeroes.Add(1095726963, new List<int>() { 1333027688, 1331913320, 1333027683 });
			// The first three keys share seven values, and the fourth keeps only the first two.
			// The pairs 1164277353, 1164277357 and 1164536940, 1164536941 from this list are also
			// given on their own to two later keys.
			AbilityAndHeroes.Add(1095069026, new List<int>() { 1164207469, 1164209517, 1164277353, 1164277357, 1164534893, 1164536940, 1164536941 });
			AbilityAndHeroes.Add(1095068013, new List<int>() { 1164207469, 1164209517, 1164277353, 1164277357, 1164534893, 1164536940, 1164536941 });
			AbilityAndHeroes.Add(1095066998, new List<int>() { 1164207469, 1164209517, 1164277353, 1164277357, 1164534893, 1164536940, 1164536941 });
			AbilityAndHeroes.Add(1095069029, new List<int>() { 1164207469, 1164209517 });
			AbilityAndHeroes.Add(1095066994, new List<int>() { 1164666213, 1164141934, 1164342642, 1164666727, 1164797554, 1164799603 });
			AbilityAndHeroes.Add(1095067246, new List<int>() { 1164666213, 1164141934, 1164342642, 1164666727, 1164797554, 1164799603 });
			AbilityAndHeroes.Add(1095065960, new List<int>() { 1164666213, 1164141934, 1164342642, 1164666727, 1164797554, 1164799603 });
			AbilityAndHeroes.Add(1095070833, new List<int>() { 1164666213, 1164141934, 1164342642, 1164666727, 1164797554, 1164799603 });
			// The first key of this run keeps two values. The other three add 1215723364, which a
			// later key also holds on its own.
			AbilityAndHeroes.Add(1095263841, new List<int>() { 1164799855, 1165261170 });
			AbilityAndHeroes.Add(1095070580, new List<int>() { 1164799855, 1165261170, 1215723364 });
			AbilityAndHeroes.Add(1095065970, new List<int>() { 1164799855, 1165261170, 1215723364 });
			AbilityAndHeroes.Add(1095070566, new List<int>() { 1164799855, 1165261170, 1215723364 });
			// The third key of this run adds 1432646760 and 1315007329 to the shared pair, and the
			// other keys keep just the pair.
			AbilityAndHeroes.Add(1095066220, new List<int>() { 1165451634, 1165455972 });
			AbilityAndHeroes.Add(1095067243, new List<int>() { 1165451634, 1165455972 });
			AbilityAndHeroes.Add(1095070568, new List<int>() { 1165451634, 1165455972, 1432646760, 1315007329 });
			AbilityAndHeroes.Add(1095070582, new List<int>() { 1165451634, 1165455972 });
			// Uniform two-value run, like the one that follows it.
			AbilityAndHeroes.Add(1096116589, new List<int>() { 1432580716, 1432448610 });
			AbilityAndHeroes.Add(1096119411, new List<int>() { 1432580716, 1432448610 });
			AbilityAndHeroes.Add(1096115042, new List<int>() { 1432580716, 1432448610 });
			AbilityAndHeroes.Add(1096117363, new List<int>() { 1432580716, 1432448610 });
			AbilityAndHeroes.Add(1096115299, new List<int>() { 1432642913, 1432707442 });
			AbilityAndHeroes.Add(1096115312, new List<int>() { 1432642913, 1432707442 });
			AbilityAndHeroes.Add(1096114549, new List<int>() { 1432642913, 1432707442 });
			AbilityAndHeroes.Add(1096114542, new List<int>() { 1432642913, 1432707442 });
			// Lists in this run overlap but differ. All of them start with 1432646245 and contain
			// 1433824871. The second key holds seven values, and the fourth holds only those two.
			AbilityAndHeroes.Add(1096114550, new List<int>() { 1432646245, 1432510828, 1433821554, 1433824871 });
			AbilityAndHeroes.Add(1096119148, new List<int>() { 1432646245, 1432510828, 1432646760, 1433231724, 1433692515, 1433821554, 1433824871 });
			AbilityAndHeroes.Add(1096115059, new List<int>() { 1432646245, 1432646760, 1433231724, 1433692515, 1433824871 });
			AbilityAndHeroes.Add(1096116590, new List<int>() { 1432646245, 1433824871 });
			// The fourth key of this run adds 1432646760, a value that also appears in two lists
			// of the run above.
			AbilityAndHeroes.Add(1096115822, new List<int>() { 1433168227, 1432579171, 1433105516 });
			AbilityAndHeroes.Add(1096115809, new List<int>() { 1433168227, 1432579171, 1433105516 });
			AbilityAndHeroes.Add(1096115314, new List<int>() { 1433168227, 1432579171, 1433105516 });
			AbilityAndHeroes.Add(1096115300, new List<int>() { 1433168227, 1432579171, 1432646760, 1433105516 });
			AbilityAndHeroes.Add(1095660393, new List<int>() { 1315074670, 1433631084 });
			AbilityAndHeroes.Add(1095656033, new List<int>() { 1315074670, 1433631084 });
			AbilityAndHeroes.Add(1095656562, new List<int>() { 1315074670, 1433631084 });
			AbilityAndHeroes.Add(1095656296, new List<int>() { 1315074670, 1433631084 });
			AbilityAndHeroes.Add(1095660391, new List<int>() { 1315074932 });
			AbilityAndHeroes.Add(1095660401, new List<int>() { 1315074932 });
			AbilityAndHeroes.Add(1095660407, new List<int>() { 1315074932 });
			AbilityAndHeroes.Add(1095660404, new List<int>() { 1315074932 });
			AbilityAndHeroes.Add(1095657068, new List<int>() { 1315858291, 1215722344 });
			AbilityAndHeroes.Add(1095657057, new List<int>() { 1315858291, 1215722344 });
			AbilityAndHeroes.Add(1095658867, new List<int>() { 1315858291, 1215722344 });
			AbilityAndHeroes.Add(1095660655, new List<int>() { 1315858291, 1215722344 });
			AbilityAndHeroes.Add(1095656038, new List<int>() { 1315988077 });
			AbilityAndHeroes.Add(1095656552, new List<int>() { 1315988077 });
			AbilityAndHeroes.Add(1095656546, new List<int>() { 1315988077 });
			AbilityAndHeroes.Add(1095656806, new List<int>() { 1315988077 });
			// Every key in this run gets the same four values, unsorted.
			AbilityAndHeroes.Add(1095657587, new List<int>() { 1315007587, 1315007597, 1315007538, 1315007539 });
			AbilityAndHeroes.Add(1095655778, new List<int>() { 1315007587, 1315007597, 1315007538, 1315007539 });
			AbilityAndHeroes.Add(1095656306, new List<int>() { 1315007587, 1315007597, 1315007538, 1315007539 });
			AbilityAndHeroes.Add(1095660653, new List<int>() { 1315007587, 1315007597, 1315007538, 1315007539 });
			AbilityAndHeroes.Add(1095660409, new List<int>() { 1316252014, 1316122466 });
			AbilityAndHeroes.Add(1095656307, new List<int>() { 1316252014, 1316122466 });
			AbilityAndHeroes.Add(1095656807, new List<int>() { 1316252014, 1316122466 });
			AbilityAndHeroes.Add(1095660135, new List<int>() { 1316252014, 1316122466 });
			// The first and fourth keys of this run add 1433821554 to the shared pair, and the
			// middle two keep only the pair.
			AbilityAndHeroes.Add(1095660134, new List<int>() { 1315990632, 1315791207, 1433821554 });
			AbilityAndHeroes.Add(1095657588, new List<int>() { 1315990632, 1315791207 });
			AbilityAndHeroes.Add(1095656289, new List<int>() { 1315990632, 1315791207 });
			AbilityAndHeroes.Add(1095656559, new List<int>() { 1315990632, 1315791207, 1433821554 });
			AbilityAndHeroes.Add(1095657825, new List<int>() { 1315334514 });
			AbilityAndHeroes.Add(1095660399, new List<int>() { 1315334514 });
			AbilityAndHeroes.Add(1095658605, new List<int>() { 1315334514 });
			AbilityAndHeroes.Add(1095661155, new List<int>() { 1315334514 });
			// From here most keys stand alone or in pairs. These two each take one pair out of the
			// seven-value list shared by an earlier run, so a value lookup for those pairs finds
			// these keys as well.
			AbilityAndHeroes.Add(1095071337, new List<int>() { 1164277353, 1164277357 });
			AbilityAndHeroes.Add(1095059820, new List<int>() { 1164536940, 1164536941 });
			// 1215063922 is also a member of the two ten-value lists in an earlier run. Here two
			// keys hold it alone.
			AbilityAndHeroes.Add(1095660392, new List<int>() { 1215063922 });
			AbilityAndHeroes.Add(1095655798, new List<int>() { 1215063922 });
			// This key holds only 1215723364, which three earlier keys carry as their third value.
			AbilityAndHeroes.Add(1095263073, new List<int>() { 1215723364 });
			AbilityAndHeroes.Add(1095660142, new List<int>() { 1315791214, 1315990628 });
			AbilityAndHeroes.Add(1095656294, new List<int>() { 1316186739 });
			AbilityAndHeroes.Add(1097032808, new List<int>() { 1316186739 });
			AbilityAndHeroes.Add(1097032802, new List<int>() { 1316186739 });
			AbilityAndHeroes.Add(1097033062, new List<int>() { 1316186739 });
			// This key gets four values, and each of them is also the only value of a run of four
			// keys: 1316186739 in the run just above, then 1331913266, 1332897144 and 1332898670
			// in the three runs that follow.
			AbilityAndHeroes.Add(1096904043, new List<int>() { 1316186739, 1331913266, 1332897144, 1332898670 });
			AbilityAndHeroes.Add(1095725874, new List<int>() { 1331913266 });
			AbilityAndHeroes.Add(1095725618, new List<int>() { 1331913266 });
			AbilityAndHeroes.Add(1095725619, new List<int>() { 1331913266 });
			AbilityAndHeroes.Add(1095726898, new List<int>() { 1331913266 });
			AbilityAndHeroes.Add(1098019687, new List<int>() { 1332897144 });
			AbilityAndHeroes.Add(1098019697, new List<int>() { 1332897144 });
			AbilityAndHeroes.Add(1095660386, new List<int>() { 1332897144 });
			AbilityAndHeroes.Add(1098019696, new List<int>() { 1332897144 });
			AbilityAndHeroes.Add(1095657591, new List<int>() { 1332898670 });
			AbilityAndHeroes.Add(1095657592, new List<int>() { 1332898670 });
			AbilityAndHeroes.Add(1098019703, new List<int>() { 1332898670 });
			AbilityAndHeroes.Add(1095724147, new List<int>() { 1332898670 });
			// The closing keys come in pairs mapped to single values that already sit inside
			// longer lists above, such as 1432510828 and 1315007329, so a lookup by value finds
			// both these keys and the earlier ones.
			AbilityAndHeroes.Add(1095660083, new List<int>() { 1432510828 });
			AbilityAndHeroes.Add(1094936115, new List<int>() { 1432510828 });
			AbilityAndHeroes.Add(1095660396, new List<int>() { 1433231724 });
			AbilityAndHeroes.Add(1095656547, new List<int>() { 1433231724 });
			// Both of these keys get 1433692515 and 1433887090, while the key that follows gets
			// only 1433887090.
			AbilityAndHeroes.Add(1095660131, new List<int>() { 1433692515, 1433887090 });
			AbilityAndHeroes.Add(1095657060, new List<int>() { 1433692515, 1433887090 });
			AbilityAndHeroes.Add(1095656560, new List<int>() { 1433887090 });
			AbilityAndHeroes.Add(1094939447, new List<int>() { 1315007329 });
			// This is the last entry. The method adds no default or fallback entry, so any key not
			// listed here is simply absent from AbilityAndHeroes.
			AbilityAndHeroes.Add(1095660082, new List<int>() { 1315007329 });
		}
		#endregion
	}
}
