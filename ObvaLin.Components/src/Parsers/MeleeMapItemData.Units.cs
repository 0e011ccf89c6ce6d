/*
 * Fills the Units collection with a fixed catalogue of unit entries, one Units.Add call per entry.
 * Each call pairs an integer key with a UnitItem built from that same integer, a Race value, a
 * display name, an @-prefixed icon path, a one-letter string, a tip string and a description
 * string. The only method, LoadUnits, takes no arguments, so its only effect is on Units. Entries
 * are grouped into five regions by race, Human, Race.None, NightElf, Orc and Undead, and added in
 * that order, 535 in all. Nothing here reads the entries back, so how they are looked up is
 * decided by whatever uses Units.
 */
namespace ObvaLin.Components.Parsers
{
    using ObvaLin.Components.Models.Enums;
    using ObvaLin.Components.Models.GameItems;

    public partial class MeleeMapItemData : MapItemData
    {
        /// <summary>
        /// Adds each entry with one unconditional Add call, so one run inserts exactly the 535
        /// entries below, in source order, with no loops, branches or validation. The method only
        /// adds and never clears, so a second call on the same instance offers every key again. For
        /// a Dictionary-style collection that second pass would throw on the first repeated key and
        /// stop before any later entry. Rows do not depend on each other: moving or reordering them
        /// changes only insertion order, and each row's race comes from its own Race argument, not
        /// from its region.
        /// </summary>
        private void LoadUnits()
        {
            #region 人族单位

            // Human region: 24 rows, each passing Race.Human. This first row shows the argument
            // layout: key literal, the same literal again as the UnitItem's first argument, race,
            // display name, icon path, a one-letter string, tip and description. Nothing checks
            // that the two integers agree, so a typo in either would store an item whose own
            // number differs from its key without any error. When you copy a row to add an entry,
            // change both literals together.
            Units.Add(1751410807, new UnitItem(1751410807, Race.Human, "龙鹰骑士", @"ReplaceableTextures\CommandButtons\BTNDragonHawk.blp", "D", "训练龙鹰骑士(|cffffcc00D|r)", "\"动作敏捷的飞行单位，骑乘一位精灵族战士。拥有空中锁镣技能，可以暂时禁锢和残废敌空中单位。可以学习到训兽术和乌云技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The description literal starts and ends with \", so the stored text begins and ends
            // with a real double-quote character. The text inside the quotes is the same, but the
            // stored string is two characters longer. Rows whose description is "" store an empty
            // string instead, so any code that strips those quotes has to handle both shapes. The
            // same layout holds for the letter F and the tip 生产步兵(|cffffcc00F|r) here.
            Units.Add(1751543663, new UnitItem(1751543663, Race.Human, "步兵", @"ReplaceableTextures\CommandButtons\BTNFootman.blp", "F", "生产步兵(|cffffcc00F|r)", "\"步兵能学习到防御模式技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            // This description puts a single |n in mid-text and then |n|n before the highlighted
            // closing line. A vertical bar has no special meaning in a regular C# string, so these
            // sequences, like the |cffffcc00…|r pairs, reach UnitItem exactly as typed. Only code
            // that understands the markup will display them differently from the other characters.
            Units.Add(1751611762, new UnitItem(1751611762, Race.Human, "飞行机器", @"ReplaceableTextures\CommandButtons\BTNFlyingMachine.blp", "F", "生产飞行机器(|cffffcc00F|r)", "\"快速移动的飞行机器，能出色地完成侦察任务也能有效地抵抗敌人的空中单位，能获得飞行机器炸弹和高射炮火的升级。|n能看见隐形单位。|n|n|cffffcc00能攻击空中单位。|r\""));
            // The letter K is passed as its own argument and written again by hand inside the
            // tip's highlight wrapper. Nothing derives one from the other. Changing the letter
            // without editing the tip, or the other way round, leaves the two out of step, and
            // nothing in this method would notice.
            Units.Add(1751871081, new UnitItem(1751871081, Race.Human, "骑士", @"ReplaceableTextures\CommandButtons\BTNKnight.blp", "K", "训练骑士(|cffffcc00K|r)", "\"强大的地面单位，能学到训兽术。|n|n|cffffcc00能攻击地面单位。|r\""));
            // Militia passes three empty strings after its icon path, so letter, tip and
            // description are empty strings, not null. Every region has rows like this that carry
            // only a name and an icon, for example the water-elemental rows below and the ward
            // rows in the Orc region.
            Units.Add(1752000876, new UnitItem(1752000876, Race.Human, "民兵", @"ReplaceableTextures\CommandButtons\BTNMilitia.blp", "", "", ""));
            // This row uses the letter P, and the peasant row two rows below uses P as well.
            // Letters repeat freely within a race, so nothing in this table treats the one-letter
            // string as unique, and a consumer cannot use it as a key.
            Units.Add(1752002674, new UnitItem(1752002674, Race.Human, "牧师", @"ReplaceableTextures\CommandButtons\BTNPriest.blp", "P", "训练牧师(|cffffcc00P|r)", "\"一开始就拥有强大的医疗能力，随后还能学习到驱逐魔法和心灵之火这两项技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The tip begins with 训练, whereas the footman, flying-machine, peasant and rifleman
            // rows use 生产. The verb is just part of the tip text. No other argument depends on it,
            // and changing it affects nothing but the stored tip.
            Units.Add(1752003693, new UnitItem(1752003693, Race.Human, "迫击炮小队", @"ReplaceableTextures\CommandButtons\BTNMortarTeam.blp", "M", "训练迫击炮小队(|cffffcc00M|r)", "\"远距离攻城单位，对付建筑物特别地有效，但是速度很慢很容易遭受敌人的近身攻击。还能获得照明弹和碎片攻击技能。|n|n|cffffcc00能攻击地面单位和树木。|r\""));
            // The peasant description ends its highlighted line with 和树木 after 地面单位. Descriptions
            // in this table do not share one fixed closing sentence, so parsing them for
            // capability keywords depends on wording that changes from row to row.
            Units.Add(1752196449, new UnitItem(1752196449, Race.Human, "农民", @"ReplaceableTextures\CommandButtons\BTNPeasant.blp", "P", "生产农民(|cffffcc00P|r)", "\"人族的基本工作单位，能采集金矿和木材还能建造和修理建筑物。紧急情况之下还可以变成民兵。|n|n|cffffcc00能攻击地面单位和树木。|r\""));
            Units.Add(1752328550, new UnitItem(1752328550, Race.Human, "矮人火枪手", @"ReplaceableTextures\CommandButtons\BTNRifleman.blp", "R", "生产矮人火枪手(|cffffcc00R|r)", "\"非常适合于对付敌人的空中单位，还能获得长管火枪的升级。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1752395634, new UnitItem(1752395634, Race.Human, "女巫", @"ReplaceableTextures\CommandButtons\BTNSorceress.blp", "S", "训练女妖(|cffffcc00S|r)", "\"一开始能施放减慢敌人移动和进攻速度的减速魔法，随后还能学习到隐形术和变形术。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1752395892, new UnitItem(1752395892, Race.Human, "魔法破坏者", @"ReplaceableTextures\CommandButtons\BTNSpellBreaker.blp", "B", "训练魔法破坏者(|cffffcc00B|r)", "\"精灵族的英勇战士，被训练来消灭法师。初始技能为魔法盗取，可以操纵魔法效果为你所用，还有魔法免疫和反馈技能，也可以学会控制魔法。|n|n|cffffcc00能攻击地面单位。|r\""));
            // This row and the next share the display name 蒸汽机车, the letter E and the tip. They
            // differ only in key, icon file and description. The name alone cannot identify an
            // entry, and indexing by name would merge the two. Only the integer keys 1752003700
            // and 1752331380 keep them apart.
            Units.Add(1752003700, new UnitItem(1752003700, Race.Human, "蒸汽机车", @"ReplaceableTextures\CommandButtons\BTNSeigeEngine.blp", "E", "训练蒸汽机车(|cffffcc00E|r)", "\"重型装甲车辆，特别擅长于对付敌人的建筑物。升级之后可以拥有弹幕攻击能力。|n|n|cffffcc00能攻击建筑物。|r\""));
            Units.Add(1752331380, new UnitItem(1752331380, Race.Human, "蒸汽机车", @"ReplaceableTextures\CommandButtons\BTNSeigeEngineWithMissles.blp", "E", "训练蒸汽机车(|cffffcc00E|r)", "\"重型装甲车辆，特别擅长于对付敌人的建筑物。拥有弹幕攻击技能从而可以对敌人的空中单位进行攻击。|n|n|cffffcc00能攻击建筑物。|r\""));
            // Three water-elemental rows follow, with the same name and icon and empty text
            // fields. The last two keys, 1752658994 and 1752658995, differ by one, while the
            // first, 1752654196, is separate from them. Once loaded, the three items can be told
            // apart only by key.
            Units.Add(1752654196, new UnitItem(1752654196, Race.Human, "水元素", @"ReplaceableTextures\CommandButtons\BTNSummonWaterElemental.blp", "", "", ""));
            Units.Add(1752658994, new UnitItem(1752658994, Race.Human, "水元素", @"ReplaceableTextures\CommandButtons\BTNSummonWaterElemental.blp", "", "", ""));
            Units.Add(1752658995, new UnitItem(1752658995, Race.Human, "水元素", @"ReplaceableTextures\CommandButtons\BTNSummonWaterElemental.blp", "", "", ""));
            // The key 1751609977 is smaller than several keys added before it, such as 1752658995
            // just above. Rows are not in key order, so code that needs sorted keys has to sort
            // Units itself rather than rely on insertion order.
            Units.Add(1751609977, new UnitItem(1751609977, Race.Human, "狮鹫骑士", @"ReplaceableTextures\CommandButtons\BTNGryphonRider.blp", "G", "训练狮鹫骑士(|cffffcc00G|r)", "\"威力巨大的飞行单位，狮鹫上面骑乘着一个矮人族的锤手。能学到风暴战锤技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // This row passes an empty display name, the rifleman icon and empty text. Its key,
            // 2053988722, is the largest literal in the method and lies outside the 1751…–1752…
            // span of the other Human keys. Even so, 2,053,988,722 is below int.MaxValue
            // (2,147,483,647), so like every key literal here C# gives it the type int without a
            // suffix. A literal above that limit would be typed uint or long instead.
            Units.Add(2053988722, new UnitItem(2053988722, Race.Human, "", @"ReplaceableTextures\CommandButtons\BTNRifleman.blp", "", "", ""));
            // Phoenix and its egg pass Race.Human like the rest of this region, with no letter,
            // tip or description. Nothing in a row is checked against its region, so placing a row
            // under the wrong region heading changes only where it sits in the source.
            Units.Add(1752197240, new UnitItem(1752197240, Race.Human, "火凤凰", @"ReplaceableTextures\CommandButtons\BTNMarkOfFire.blp", "", "", ""));
            Units.Add(1752201317, new UnitItem(1752201317, Race.Human, "凤凰蛋", @"ReplaceableTextures\CommandButtons\BTNPhoenixEgg.blp", "", "", ""));
            // The three ship rows use the letters B, F and T with tips that begin 雇用, a third verb
            // beside 训练 and 生产 in this region. The tip text changes from row to row, so a consumer
            // that classifies entries by the tip's opening verb has to handle several variants.
            Units.Add(1751282536, new UnitItem(1751282536, Race.Human, "人族战舰", @"ReplaceableTextures\CommandButtons\BTNHumanBattleShip.blp", "B", "雇用战舰(|cffffcc00B|r)", "\"强大的舰船，能够有效地攻击地面建筑物。|n|n|cffffcc00能攻击地面单位。\""));
            Units.Add(1751410035, new UnitItem(1751410035, Race.Human, "人族护卫舰", @"ReplaceableTextures\CommandButtons\BTNHumanDestroyer.blp", "F", "雇用护卫舰(|cffffcc00F|r)", "\"多功能的攻击舰。擅长于攻击空中单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The transport description is one plain sentence inside the escaped quotes, with no
            // |n and no highlighted line. Descriptions do not always end with a marked line, and
            // code that splits on |n|n gets a single segment here.
            Units.Add(1751281524, new UnitItem(1751281524, Race.Human, "人族运输船", @"ReplaceableTextures\CommandButtons\BTNHumanTransport.blp", "T", "雇用运输船(|cffffcc00T|r)", "\"大型的海上船只，能携带单位。\""));
            // The shipyard passes an empty letter but a filled tip and description. The three text
            // fields are independent, so an empty letter does not mean an empty tip. Its tip has
            // no highlight wrapper. This is the last Human row, and the key span changes after it.
            Units.Add(1752393849, new UnitItem(1752393849, Race.Human, "人族船坞", @"ReplaceableTextures\CommandButtons\BTNHumanShipyard.blp", "", "建造人族船坞", "\"船只建造工厂。这里能建造出人族的运输船，护卫舰和战舰。\""));

            #endregion
            #region 中立被动 单位

            // Neutral region: 436 rows, each passing Race.None. This row is one of two in the
            // method with an empty icon path; the other is a fully blank row further down. Its
            // key, 1212502607, lies far below the 1851…–1853… span of the rest of this region,
            // which does not matter because keys are compared only by value.
            Units.Add(1212502607, new UnitItem(1212502607, Race.None, "一个英雄", "", "", "", ""));
            // This sentry ward uses the same icon path as the Orc sentry-ward row, but under a
            // different key, name and race. Icon paths are shared between rows and races, so they
            // cannot identify an entry.
            Units.Add(1853317476, new UnitItem(1853317476, Race.None, "观察守卫", @"ReplaceableTextures\CommandButtons\BTNSentryWard.blp", "", "", ""));
            Units.Add(1853057889, new UnitItem(1853057889, Race.None, "骷髅弓箭手", @"ReplaceableTextures\CommandButtons\BTNSkeletonArcher.blp", "", "雇用骷髅弓箭手", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853057893, new UnitItem(1853057893, Race.None, "骷髅战士", @"ReplaceableTextures\CommandButtons\BTNSkeletonWarrior.blp", "", "雇用骷髅战士", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // These two rows repeat the names 骷髅弓箭手 and 骷髅战士 from the pair above under different
            // keys. Their tips use 雇佣 where the earlier pair uses 雇用, and their descriptions have
            // a space before |n. The two pairs therefore differ in their text as well as their
            // keys, and an exact string comparison between matching rows returns false.
            Units.Add(1853055841, new UnitItem(1853055841, Race.None, "骷髅弓箭手", @"ReplaceableTextures\CommandButtons\BTNSkeletonArcher.blp", "", "雇佣骷髅弓箭手", "\"轻型的远程攻击单位。 |n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853055845, new UnitItem(1853055845, Race.None, "骷髅战士", @"ReplaceableTextures\CommandButtons\BTNSkeletonWarrior.blp", "", "雇佣骷髅战士", "\"轻型的近战单位。 |n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // 巨型骷髅战士 reuses the skeleton-warrior icon of the rows above, and the next two archer
            // rows reuse the skeleton-archer icon. Within this group the icon is shared by several
            // names, while the name, tip and description differ.
            Units.Add(1853057895, new UnitItem(1853057895, Race.None, "巨型骷髅战士", @"ReplaceableTextures\CommandButtons\BTNSkeletonWarrior.blp", "", "雇用巨型骷髅战士", "\"大型近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853057901, new UnitItem(1853057901, Race.None, "骷髅射手", @"ReplaceableTextures\CommandButtons\BTNSkeletonArcher.blp", "K", "雇用骷髅射手(|cffffcc00K|r)", "\"轻型的远程攻击单位，具有冰冻冷箭技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853057894, new UnitItem(1853057894, Race.None, "火焰弓箭手", @"ReplaceableTextures\CommandButtons\BTNSkeletonArcher.blp", "B", "雇用烈焰弓箭手(|cffffcc00B|r)", "\"轻型的远程攻击单位，能射出灼热之箭。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853322033, new UnitItem(1853322033, Race.None, "龙鹰", @"ReplaceableTextures\CommandButtons\BTNDragonHawk.blp", "D", "训练龙鹰(|cffffcc00D|r)", "\"重型的远程攻击单位，能诱捕敌方单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // This second dragonhawk row has an empty name but keeps the icon. Its key,
            // 1853322034, is one more than the row above, 1853322033. Display code that relies on
            // the name shows only the icon for it.
            Units.Add(1853322034, new UnitItem(1853322034, Race.None, "", @"ReplaceableTextures\CommandButtons\BTNDragonHawk.blp", "", "", ""));
            Units.Add(1851941230, new UnitItem(1851941230, Race.None, "强盗", @"ReplaceableTextures\CommandButtons\BTNBandit.blp", "B", "雇用强盗(|cffffcc00B|r)", "\"轻型的近战单位，具有影遁技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1851945575, new UnitItem(1851945575, Race.None, "土匪", @"ReplaceableTextures\CommandButtons\BTNBanditSpearThrower.blp", "", "雇用土匪", "\"轻型的远程攻击单位，具有影遁技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852993383, new UnitItem(1852993383, Race.None, "流氓", @"ReplaceableTextures\CommandButtons\BTNBandit.blp", "R", "雇用流氓(|cffffcc00R|r)", "\"轻型的近战单位，具有影遁技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852141158, new UnitItem(1852141158, Race.None, "强制者", @"ReplaceableTextures\CommandButtons\BTNBandit.blp", "E", "雇用强制者(|cffffcc00E|r)", "\"轻型的近战单位，具有影遁和闪避技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1851944036, new UnitItem(1851944036, Race.None, "强盗领主", @"ReplaceableTextures\CommandButtons\BTNBanditLord.blp", "", "雇用强盗领主", "\"重型的近战单位，具有影遁和专注光环技能，还具有神圣护甲。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1851880307, new UnitItem(1851880307, Race.None, "刺客", @"ReplaceableTextures\CommandButtons\BTNBanditSpearThrower.blp", "A", "雇用刺客(|cffffcc00A|r)", "\"中型的远程攻击单位，能射出毒箭并具有影遁技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851942002, new UnitItem(1851942002, Race.None, "红幼龙", @"ReplaceableTextures\CommandButtons\BTNBlackDragon.blp", "W", "召唤黑幼龙( |cffffcc00W|r)", "\"小型的远程攻击飞行单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851941995, new UnitItem(1851941995, Race.None, "黑蜉蝣", @"ReplaceableTextures\CommandButtons\BTNBlackDragon.blp", "K", "召唤黑蜉蝣(|cffffcc00K|r)", "\"小型的远程攻击飞行单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // Each dragon colour is laid out as three rows, 幼龙, 蜉蝣 and 龙, with the letters W, K
            // and D in that order. The same three letters recur in the black, blue, bronze, green
            // and red groups, so letters repeat within Race.None just as they do within one race.
            Units.Add(1851946861, new UnitItem(1851946861, Race.None, "黑龙", @"ReplaceableTextures\CommandButtons\BTNBlackDragon.blp", "D", "召唤黑龙(|cffffcc00D|r)", "\"重型的远程攻击飞行单位，能吞噬对手并对魔法免疫。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // This tip has a space between the opening parenthesis and the highlight wrapper,
            // where the bronze and green rows have none. Tips are stored exactly as written, so
            // that spacing carries through to UnitItem, and any comparison or parsing of tips has
            // to allow for it.
            Units.Add(1851876471, new UnitItem(1851876471, Race.None, "蓝幼龙", @"ReplaceableTextures\CommandButtons\BTNAzureDragon.blp", "W", "召唤蓝幼龙( |cffffcc00W|r)", "\"小型的远程攻击飞行单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851876459, new UnitItem(1851876459, Race.None, "蓝蜉蝣", @"ReplaceableTextures\CommandButtons\BTNAzureDragon.blp", "K", "召唤蜉蝣(|cffffcc00K|r)", "\"小型的远程攻击飞行单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851876466, new UnitItem(1851876466, Race.None, "蓝龙", @"ReplaceableTextures\CommandButtons\BTNAzureDragon.blp", "D", "召唤蓝龙( |cffffcc00D|r)", "\"重型的远程攻击飞行单位，能吞噬对手并对魔法免疫。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851947639, new UnitItem(1851947639, Race.None, "青幼龙", @"ReplaceableTextures\CommandButtons\BTNBronzeDragon.blp", "W", "召唤青幼龙(|cffffcc00W|r)", "\"小型的远程攻击飞行单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851947627, new UnitItem(1851947627, Race.None, "青蜉蝣", @"ReplaceableTextures\CommandButtons\BTNBronzeDragon.blp", "K", "召唤青蜉蝣(|cffffcc00K|r)", "\"小型的远程攻击飞行单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851947620, new UnitItem(1851947620, Race.None, "青龙", @"ReplaceableTextures\CommandButtons\BTNBronzeDragon.blp", "D", "召唤青龙(|cffffcc00D|r)", "\"重型的远程攻击飞行单位，能吞噬对手并对魔法免疫。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852273271, new UnitItem(1852273271, Race.None, "绿幼龙", @"ReplaceableTextures\CommandButtons\BTNGreenDragon.blp", "W", "召唤绿幼龙(|cffffcc00W|r)", "\"小型的远程攻击飞行单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852269675, new UnitItem(1852269675, Race.None, "绿蜉蝣", @"ReplaceableTextures\CommandButtons\BTNGreenDragon.blp", "K", "召唤绿蜉蝣(|cffffcc00K|r)", "\"小型的远程攻击飞行单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852273252, new UnitItem(1852273252, Race.None, "绿龙", @"ReplaceableTextures\CommandButtons\BTNGreenDragon.blp", "D", "召唤绿龙(|cffffcc00D|r)", "\"重型的远程攻击飞行单位，能吞噬对手并对魔法免疫。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852990571, new UnitItem(1852990571, Race.None, "红幼龙", @"ReplaceableTextures\CommandButtons\BTNRedDragon.blp", "W", "召唤红幼龙(|cffffcc00W|r)", "\"小型的远程攻击飞行单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852990578, new UnitItem(1852990578, Race.None, "红蜉蝣", @"ReplaceableTextures\CommandButtons\BTNRedDragon.blp", "K", "召唤红蜉蝣(|cffffcc00K|r) ", "\"小型的远程攻击飞行单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852995437, new UnitItem(1852995437, Race.None, "红龙", @"ReplaceableTextures\CommandButtons\BTNRedDragon.blp", "D", "召唤红龙(|cffffcc00D|r)", "\"重型的远程攻击飞行单位，能吞噬对手并对魔法免疫。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The five roost rows pass a tip beginning 建造 and an empty description. This is a
            // third shape beside rows with all text empty and rows with all text filled. The
            // bronze and red roosts share one icon path, while the black, blue and green roosts
            // each have their own.
            Units.Add(1852076651, new UnitItem(1852076651, Race.None, "黑龙巢穴", @"ReplaceableTextures\CommandButtons\BTNBlackDragonRoost.blp", "", "建造黑龙巢穴", ""));
            Units.Add(1852076661, new UnitItem(1852076661, Race.None, "蓝龙巢穴", @"ReplaceableTextures\CommandButtons\BTNBlueDragonRoost.blp", "", "建造蓝龙巢穴", ""));
            Units.Add(1852076666, new UnitItem(1852076666, Race.None, "青龙巢穴", @"ReplaceableTextures\CommandButtons\BTNDragonRoost.blp", "", "建造青龙巢穴", ""));
            Units.Add(1852076647, new UnitItem(1852076647, Race.None, "绿龙巢穴", @"ReplaceableTextures\CommandButtons\BTNGreenDragonRoost.blp", "", "建造绿龙巢穴", ""));
            Units.Add(1852076658, new UnitItem(1852076658, Race.None, "红龙巢穴", @"ReplaceableTextures\CommandButtons\BTNDragonRoost.blp", "", "建造红龙巢穴", ""));
            // The centaur rows mix letters and empty letters within one group: the archer has A,
            // the outrunner O and the drudge D, while the assassin, sorcerer and khan have none.
            // Whether a row has a letter is decided row by row.
            Units.Add(1852007777, new UnitItem(1852007777, Race.None, "半人马弓箭手", @"ReplaceableTextures\CommandButtons\BTNCentaurArcher.blp", "A", "雇用半人马弓箭手(|cffffcc00A|r)", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852008813, new UnitItem(1852008813, Race.None, "半人马刺客", @"ReplaceableTextures\CommandButtons\BTNCentaurArcher.blp", "", "雇用半人马刺客", "\"远程攻击单位，能射出灼热之箭。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852007790, new UnitItem(1852007790, Race.None, "半人马先行者", @"ReplaceableTextures\CommandButtons\BTNcentaur.blp", "O", "雇用半人马先行者(|cffffcc00O|r)", "\"手中挥舞着巨斧的近战型单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852007794, new UnitItem(1852007794, Race.None, "半人马苦工", @"ReplaceableTextures\CommandButtons\BTNcentaur.blp", "D", "雇用半人马苦工(|cffffcc00D|r)", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852009331, new UnitItem(1852009331, Race.None, "半人马巫师", @"ReplaceableTextures\CommandButtons\BTNCentaurKhan.blp", "", "雇用半人马巫师", "\"远程攻击单位，能施放驱魔技能和嗜血术。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852010091, new UnitItem(1852010091, Race.None, "半人马可汗", @"ReplaceableTextures\CommandButtons\BTNCentaurKhan.blp", "", "雇用半人马可汗", "\"拥有耐久光环的重型近战单位。还有战争践踏和重生技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852077160, new UnitItem(1852077160, Race.None, "黑魔高级牧师", @"ReplaceableTextures\CommandButtons\BTNDarkTrollShadowPriest.blp", "H", "雇用黑魔高级牧师(|cffffcc00H|r)", "\"有着医疗能力的魔法兵种，还能施放睡眠术。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852077168, new UnitItem(1852077168, Race.None, "黑魔影子牧师", @"ReplaceableTextures\CommandButtons\BTNDarkTrollShadowPriest.blp", "P", "雇用黑魔影子牧师(|cffffcc00P|r)", "\"有着医疗能力的魔法兵种，也能进行远程攻击。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852077170, new UnitItem(1852077170, Race.None, "黑暗巨魔", @"ReplaceableTextures\CommandButtons\BTNDarkTroll.blp", "T", "雇用黑暗巨魔(|cffffcc00T|r)", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852077154, new UnitItem(1852077154, Race.None, "黑魔狂战士", @"ReplaceableTextures\CommandButtons\BTNDarkTroll.blp", "B", "雇用黑魔狂战士(|cffffcc00B|r)", "\"脾气暴躁的斧手。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852077172, new UnitItem(1852077172, Race.None, "黑魔猎手", @"ReplaceableTextures\CommandButtons\BTNDarkTrollTrapper.blp", "D", "雇用黑魔猎手(|cffffcc00D|r)", "\"轻型远程攻击单位，能诱捕对手。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852077175, new UnitItem(1852077175, Race.None, "黑魔首领", @"ReplaceableTextures\CommandButtons\BTNDarkTrollTrapper.blp", "W", "雇用黑魔首领( |cffffcc00W|r)", "\"重型远程攻击单位，带有强击光环。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // 狂暴元素 and 狂怒元素 reuse the water-elemental icon path that the Human water-elemental
            // rows use. One path string serves entries of different races and names.
            Units.Add(1852140642, new UnitItem(1852140642, Race.None, "狂暴元素", @"ReplaceableTextures\CommandButtons\BTNSummonWaterElemental.blp", "", "召唤狂暴元素", "\"重型近战单位，能施放霜冻新星，而且对所有魔法免疫。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852140645, new UnitItem(1852140645, Race.None, "狂怒元素", @"ReplaceableTextures\CommandButtons\BTNSummonWaterElemental.blp", "", "召唤狂怒元素", "\"近战型单位，对魔法免疫。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852141155, new UnitItem(1852141155, Race.None, "堕落树人", @"ReplaceableTextures\CommandButtons\BTNCorruptedEnt.blp", "", "召唤堕落树人", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852141168, new UnitItem(1852141168, Race.None, "毒性树人", @"ReplaceableTextures\CommandButtons\BTNCorruptedEnt.blp", "", "召唤毒性树人", "\"近战单位，能使对手中毒，能施放纠缠根须技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852141676, new UnitItem(1852141676, Race.None, "灾祸树人", @"ReplaceableTextures\CommandButtons\BTNCorruptedEnt.blp", "", "召唤灾祸树人", "\"近战单位，能让对手得上疾病，还能施放纠缠根须技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852204396, new UnitItem(1852204396, Race.None, "邪恶漫步者", @"ReplaceableTextures\CommandButtons\BTNFelHound.blp", "", "召唤邪恶漫步者", "\"魔鬼野兽，能施放法力燃烧技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852207976, new UnitItem(1852207976, Race.None, "树魔高级牧师", @"ReplaceableTextures\CommandButtons\BTNForestTrollShadowPriest.blp", "H", "雇用树魔高级牧师(|cffffcc00H|r)", "\"魔法单位，具有医疗能力，具有驱逐魔法和心灵之火技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852207984, new UnitItem(1852207984, Race.None, "树魔影子牧师", @"ReplaceableTextures\CommandButtons\BTNForestTrollShadowPriest.blp", "P", "雇用树魔影子牧师(|cffffcc00P|r)", "\"魔法单位，具有医疗能力，能施放驱魔技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852208242, new UnitItem(1852208242, Race.None, "森林巨魔", @"ReplaceableTextures\CommandButtons\BTNForestTroll.blp", "T", "雇用森林巨魔(|cffffcc00T|r)", "\"投掷巨斧的恶魔。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852208226, new UnitItem(1852208226, Race.None, "树魔狂战士", @"ReplaceableTextures\CommandButtons\BTNForestTroll.blp", "B", "雇用树魔狂战士( |cffffcc00B|r)", "\"脾气暴躁的斧手。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852208244, new UnitItem(1852208244, Race.None, "树魔猎手", @"ReplaceableTextures\CommandButtons\BTNForestTrollTrapper.blp", "F", "雇用树魔猎手( |cffffcc00F|r)", "\"能诱捕对手的中型远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852208235, new UnitItem(1852208235, Race.None, "树魔首领", @"ReplaceableTextures\CommandButtons\BTNForestTroll.blp", "W", "雇用树魔首领(|cffffcc00W|r)", "\"重型远程攻击单位，带有强击光环。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // In this row every string argument is empty: name, icon path, letter, tip and
            // description. Only its key, 1852731245, and Race.None set it apart. Display code that
            // falls back on the name or icon has nothing to show for it.
            Units.Add(1852731245, new UnitItem(1852731245, Race.None, "", "", "", "", ""));
            // The goblin laboratory, shop and shipyard follow the roost pattern: a tip beginning
            // 建造 and an empty description. The shipyard's icon path is reused later by the Orc
            // shipyard row.
            Units.Add(1852268900, new UnitItem(1852268900, Race.None, "地精实验室", @"ReplaceableTextures\CommandButtons\BTNAmmoDump.blp", "", "建造地精实验室", ""));
            Units.Add(1852271973, new UnitItem(1852271973, Race.None, "地精商店", @"ReplaceableTextures\CommandButtons\BTNMerchant.blp", "", "建造地精商店", ""));
            Units.Add(1853057136, new UnitItem(1853057136, Race.None, "地精船坞", @"ReplaceableTextures\CommandButtons\BTNGoblinShipyard.blp", "", "建造地精船坞", ""));
            Units.Add(1852273259, new UnitItem(1852273259, Race.None, "泥潭傀儡", @"ReplaceableTextures\CommandButtons\BTNRockGolem.blp", "U", "召唤泥潭傀儡(|cffffcc00U|r)", "\"近战单位，能让敌人减速。还对所有魔法免疫。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852273524, new UnitItem(1852273524, Race.None, "岩石傀儡", @"ReplaceableTextures\CommandButtons\BTNRockGolem.blp", "", "召唤岩石傀儡", "\"近战单位，能投掷巨石，对所有魔法免疫。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852270450, new UnitItem(1852270450, Race.None, "花岗岩傀儡", @"ReplaceableTextures\CommandButtons\BTNRockGolem.blp", "", "召唤花岗岩傀儡", "\"重型近战单位，能重击对手，对所有魔法免疫。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851880039, new UnitItem(1851880039, Race.None, "傀儡战士", @"ReplaceableTextures\CommandButtons\BTNArmorGolem.blp", "", "召唤傀儡战士", "\"重型的近战单位，对魔法免疫。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853321831, new UnitItem(1853321831, Race.None, "战争傀儡", @"ReplaceableTextures\CommandButtons\BTNArmorGolem.blp", "", "召唤战争傀儡", "\"重型的近战单位，对魔法免疫。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853056871, new UnitItem(1853056871, Race.None, "攻城傀儡", @"ReplaceableTextures\CommandButtons\BTNArmorGolem.blp", "", "召唤攻城傀儡", "\"重型的近战单位，对魔法免疫。|n|n|cffffcc00能攻击地面单位。|r\""));
            // The shredder's letter G also appears on ogre and 狗头人占卜者 rows later in this region.
            // Its description ends with 和树木, like the Human worker rows, so this closing wording
            // is not limited to one race.
            Units.Add(1852270962, new UnitItem(1852270962, Race.None, "地精撕裂者", @"ReplaceableTextures\CommandButtons\BTNJunkGolem.blp", "G", "雇用地精撕裂者(|cffffcc00G|r)", "\"近战单位，由钢铁做成，还特别擅长于采集大量的木材资源。|n|n|cffffcc00能攻击地面单位和树木。|r\""));
            Units.Add(1852207724, new UnitItem(1852207724, Race.None, "熊怪", @"ReplaceableTextures\CommandButtons\BTNFurbolg.blp", "", "雇用熊怪", "\"中型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852207714, new UnitItem(1852207714, Race.None, "熊怪追踪者", @"ReplaceableTextures\CommandButtons\BTNFurbolgTracker.blp", "", "雇用熊怪追踪者", "\"重型的近战单位，具有精灵之火技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852207719, new UnitItem(1852207719, Race.None, "熊怪战士", @"ReplaceableTextures\CommandButtons\BTNFurbolg.blp", "", "雇用熊怪战士", "\"重型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852207713, new UnitItem(1852207713, Race.None, "熊怪乌萨战士", @"ReplaceableTextures\CommandButtons\BTNFurbolgElder.blp", "", "雇用熊怪乌萨战士", "\"重型的近战单位，具有命令光环和战争践踏这两个技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852207731, new UnitItem(1852207731, Race.None, "熊怪萨满", @"ReplaceableTextures\CommandButtons\BTNFurbolgShaman.blp", "F", "雇用熊怪萨满(|cffffcc00F|r)", "\"中型的远程攻击单位，能进行闪电攻击，具有生命恢复技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852207717, new UnitItem(1852207717, Race.None, "熊怪萨满长者", @"ReplaceableTextures\CommandButtons\BTNFurbolgShaman.blp", "", "雇用熊怪萨满长者", "\"远程攻击单位，能投掷闪电的，还能施放生命恢复技能和闪电护盾。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852270641, new UnitItem(1852270641, Race.None, "幽灵", @"ReplaceableTextures\CommandButtons\BTNGhost.blp", "", "召唤幽灵", "\"轻型远程攻击单位，能施放占据魔法。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852270642, new UnitItem(1852270642, Race.None, "幽魂", @"ReplaceableTextures\CommandButtons\BTNGhost.blp", "", "召唤幽魂", "\"重型远程攻击单位，能施放诅咒技能和占据魔法。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852272225, new UnitItem(1852272225, Race.None, "豺狼偷猎者", @"ReplaceableTextures\CommandButtons\BTNGnollArcher.blp", "A", "雇用豺狼偷猎者(|cffffcc00A|r)", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852272243, new UnitItem(1852272243, Race.None, "豺狼刺客", @"ReplaceableTextures\CommandButtons\BTNGnollArcher.blp", "S", "雇用豺狼刺客(|cffffcc00S|r)", "\"轻型的远程攻击单位，能射出毒箭。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852272239, new UnitItem(1852272239, Race.None, "豺狼", @"ReplaceableTextures\CommandButtons\BTNGnoll.blp", "R", "雇用豺狼(|cffffcc00R|r)", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852272226, new UnitItem(1852272226, Race.None, "豺狼野兽", @"ReplaceableTextures\CommandButtons\BTNGnoll.blp", "B", "雇用豺狼野兽(|cffffcc00B|r)", "\"轻型近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852272247, new UnitItem(1852272247, Race.None, "豺狼守望者", @"ReplaceableTextures\CommandButtons\BTNGnollWarden.blp", "W", "雇用豺狼守望者(|cffffcc00W|r)", "\"远程攻击单位，能施放出一道道闪电，还能施放净化魔法。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852272246, new UnitItem(1852272246, Race.None, "豺狼首领", @"ReplaceableTextures\CommandButtons\BTNGnollKing.blp", "O", "雇用豺狼首领(|cffffcc00O|r)", "\"重型的近战单位，具有命令光环。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852272492, new UnitItem(1852272492, Race.None, "金矿", @"ReplaceableTextures\CommandButtons\BTNGoldMine.blp", "", "建造金矿", ""));
            Units.Add(1852273520, new UnitItem(1852273520, Race.None, "地精工兵", @"ReplaceableTextures\CommandButtons\BTNGoblinSapper.blp", "S", "雇用地精工兵(|cffffcc00S|r)", "\"它们特别擅长于对付敌人的建筑物。|n|cffffcc00能攻击地面单位和树木。|r\""));
            Units.Add(1852334450, new UnitItem(1852334450, Race.None, "女妖侦察者", @"ReplaceableTextures\CommandButtons\BTNHarpy.blp", "", "雇用鹰身女妖侦察兵", "\"轻型飞行单位，能投掷出尖羽毛。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852338802, new UnitItem(1852338802, Race.None, "鹰身女妖流氓", @"ReplaceableTextures\CommandButtons\BTNHarpy.blp", "R", "雇用鹰身女妖流氓(|cffffcc00R|r)", "\"轻型飞行单位，能投掷出尖羽毛。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852338807, new UnitItem(1852338807, Race.None, "鹰身女妖巫婆", @"ReplaceableTextures\CommandButtons\BTNHarpyWitch.blp", "W", "雇用鹰身女妖巫婆(|cffffcc00W|r)", "\"飞行单位，能施放出闪电进行攻击，也能施放精灵之火。|n|n|cffffcc00能攻击地面和空中单位。|r \""));
            Units.Add(1852338792, new UnitItem(1852338792, Race.None, "女妖风暴巫师", @"ReplaceableTextures\CommandButtons\BTNHarpyWitch.blp", "", "雇用女妖风暴巫师", "\"飞行单位，能施放出闪电进行攻击，拥有诅咒技能和睡眠术。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852338801, new UnitItem(1852338801, Race.None, "女妖女皇", @"ReplaceableTextures\CommandButtons\BTNHarpyQueen.blp", "", "雇用女妖女皇", "\"重型的远程攻击飞行单位，拥有生命恢复技能和飓风魔法。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852335728, new UnitItem(1852335728, Race.None, "堕落牧师", @"ReplaceableTextures\CommandButtons\BTNAcolyte.blp", "", "雇用堕落牧师", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852335203, new UnitItem(1852335203, Race.None, "欺骗者", @"ReplaceableTextures\CommandButtons\BTNAcolyte.blp", "", "雇用欺骗者", "\"轻型单位，能射出火焰进行攻击，拥有诅咒技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852336242, new UnitItem(1852336242, Race.None, "异教徒", @"ReplaceableTextures\CommandButtons\BTNAcolyte.blp", "", "雇用异教徒", "\"中型单位，能射出火焰进行攻击，拥有复活死尸和腐臭蜂群这两项技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852404850, new UnitItem(1852404850, Race.None, "冰之巨魔", @"ReplaceableTextures\CommandButtons\BTNIceTroll.blp", "", "雇用冰之巨魔", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852404851, new UnitItem(1852404851, Race.None, "冰魔狂战士", @"ReplaceableTextures\CommandButtons\BTNIceTrollBeserker.blp", "B", "雇用冰魔狂战士(|cffffcc00B|r)", "\"中型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852404852, new UnitItem(1852404852, Race.None, "冰魔猎手", @"ReplaceableTextures\CommandButtons\BTNICeTroll.blp", "T", "雇用冰魔猎手(|cffffcc00T|r)", "\"中型远程攻击单位，能诱捕对手。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852404855, new UnitItem(1852404855, Race.None, "冰魔首领", @"ReplaceableTextures\CommandButtons\BTNICeTroll.blp", "", "雇用冰魔首领", "\"重型远程攻击单位，带有强击光环。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852404840, new UnitItem(1852404840, Race.None, "冰魔高级牧师", @"ReplaceableTextures\CommandButtons\BTNIceTrollShaman.blp", "", "雇用冰魔高级牧师", "\"魔法单位，具有医疗能力，具有驱魔技能和霜冻护甲。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852404848, new UnitItem(1852404848, Race.None, "冰魔牧师", @"ReplaceableTextures\CommandButtons\BTNIceTrollShadowPriest.blp", "", "雇用冰魔牧师", "\"魔法单位，具有医疗能力。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852534626, new UnitItem(1852534626, Race.None, "狗头人", @"ReplaceableTextures\CommandButtons\BTNKobold.blp", "K", "雇用狗头人( |cffffcc00K|r)", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852534631, new UnitItem(1852534631, Race.None, "狗头人占卜者", @"ReplaceableTextures\CommandButtons\BTNKoboldGeomancer.blp", "G", "雇用狗头人占卜者(|cffffcc00G|r)", "\"轻型远程攻击单位，具有减速魔法和驱魔技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852534636, new UnitItem(1852534636, Race.None, "狗头人首领", @"ReplaceableTextures\CommandButtons\BTNKobold.blp", "", "雇用狗头人首领", "\"重型近战单位，带有命令光环，还拥有重击技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852534644, new UnitItem(1852534644, Race.None, "地穴狗头人", @"ReplaceableTextures\CommandButtons\BTNKobold.blp", "", "雇用地穴狗头人", "\"轻型近战单位，拥有重击技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852601452, new UnitItem(1852601452, Race.None, "闪电蜥蜴", @"ReplaceableTextures\CommandButtons\BTNThunderLizard.blp", "", "召唤闪电蜥蜴", "\"远程攻击单位，能施放出一道道闪电，还能施放净化魔法。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The monster-lure description is a single sentence inside the escaped quotes, with no
            // |n and no highlighted line. Descriptions vary in shape, so they cannot be parsed as
            // if they always ended in a marked capability line.
            Units.Add(1852601714, new UnitItem(1852601714, Race.None, "怪兽诱捕守卫", @"ReplaceableTextures\CommandButtons\BTNMonsterLure.blp", "", "召唤怪兽诱捕守卫", "\"能吸引附近怪兽的守卫。\""));
            Units.Add(1853122668, new UnitItem(1853122668, Race.None, "雷霆蜥蜴", @"ReplaceableTextures\CommandButtons\BTNThunderLizard.blp", "T", "召唤雷霆蜥蜴(|cffffcc00T|r)", "\"重型远程攻击单位，能重击对手。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853060215, new UnitItem(1853060215, Race.None, "风暴巨龙", @"ReplaceableTextures\CommandButtons\BTNThunderLizard.blp", "", "召唤风暴巨龙", "\"重型远程攻击单位，能射出闪电。具有吞噬技，闪电链和闪电护盾这三项技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852663411, new UnitItem(1852663411, Race.None, "两栖食肉者", @"ReplaceableTextures\CommandButtons\BTNMurlocFlesheater.blp", "M", "雇用两栖食肉者(|cffffcc00M|r)", "\"轻型的近战单位，具有吞食尸体技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852665205, new UnitItem(1852665205, Race.None, "变异两栖人", @"ReplaceableTextures\CommandButtons\BTNMurlocMutant.blp", "", "雇用变异两栖人", "\"中型近战单位，具有残废技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852665959, new UnitItem(1852665959, Race.None, "两栖苦难者", @"ReplaceableTextures\CommandButtons\BTNMurlocMutant.blp", "", "雇用两栖苦难者", "\"轻型近战单位，能使得对手生上疾病。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852666476, new UnitItem(1852666476, Race.None, "两栖追随者", @"ReplaceableTextures\CommandButtons\BTNMurloc.blp", "", "雇用两栖追随者", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852666482, new UnitItem(1852666482, Race.None, "两栖人猎手", @"ReplaceableTextures\CommandButtons\BTNMurloc.blp", "H", "雇用两栖猎手(|cffffcc00H|r)", "\"轻型近战单位，能诱捕对手。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852666477, new UnitItem(1852666477, Race.None, "两栖夜行者", @"ReplaceableTextures\CommandButtons\BTNMurlocNightCrawler.blp", "", "雇用两栖夜行者", "\"近战单位，能让对手中毒，还具有夜间隐形能力。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852798818, new UnitItem(1852798818, Race.None, "迅猛野兽", @"ReplaceableTextures\CommandButtons\BTNOwlBear.blp", "W", "召唤迅猛野兽(|cffffcc00W|r)", "\"中型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            // This row has a tip but an empty description, while the rows on either side have
            // both. Empty descriptions occur for unit rows too, not only for building rows.
            Units.Add(1852798821, new UnitItem(1852798821, Race.None, "暴怒野兽", @"ReplaceableTextures\CommandButtons\BTNOwlBear.blp", "", "召唤暴怒野兽", ""));
            Units.Add(1852798827, new UnitItem(1852798827, Race.None, "狂性野兽", @"ReplaceableTextures\CommandButtons\BTNOwlBear.blp", "", "召唤狂性野兽", "\"重型的近战单位，具有重击和战争践踏技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            // The two 尖毛兽 rows here have tips but empty descriptions. The 尖毛兽医生 row after them is
            // the first in this group with a letter, M, shown again inside its tip.
            Units.Add(1852996211, new UnitItem(1852996211, Race.None, "尖毛兽侦察兵", @"ReplaceableTextures\CommandButtons\BTNRazorback.blp", "", "雇用尖毛兽侦察兵", ""));
            Units.Add(1852996194, new UnitItem(1852996194, Race.None, "尖毛兽野蛮人", @"ReplaceableTextures\CommandButtons\BTNRazorback.blp", "", "雇用尖毛兽野蛮人", ""));
            Units.Add(1852996205, new UnitItem(1852996205, Race.None, "尖毛兽医生", @"ReplaceableTextures\CommandButtons\BTNRazorManeChief.blp", "M", "雇用尖毛兽医生(|cffffcc00M|r)", "\"中型单位，具有医疗守卫和野兽幽魂技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852996199, new UnitItem(1852996199, Race.None, "尖毛兽酋长", @"ReplaceableTextures\CommandButtons\BTNRazorManeChief.blp", "", "雇用尖毛兽酋长", "\"重型的近战单位，具有荆棘光环技能，并能向敌人投出巨大的石头。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852996212, new UnitItem(1852996212, Race.None, "豪猪", @"ReplaceableTextures\CommandButtons\BTNRazorback.blp", "", "雇用豪猪", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852924520, new UnitItem(1852924520, Race.None, "豪猪猎手", @"ReplaceableTextures\CommandButtons\BTNRazorback.blp", "", "雇用豪猪猎手", "\"中型的远程攻击单位，具有闪避技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853059172, new UnitItem(1853059172, Race.None, "小蜘蛛", @"ReplaceableTextures\CommandButtons\BTNNerubian.blp", "", "召唤小蜘蛛", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852733281, new UnitItem(1852733281, Race.None, "蛛网怪战士", @"ReplaceableTextures\CommandButtons\BTNNerubian.blp", "W", "召唤蛛网怪战士(|cffffcc00W|r)", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852733292, new UnitItem(1852733292, Race.None, "蛛网怪织网者", @"ReplaceableTextures\CommandButtons\BTNNerubianQueen.blp", "N", "召唤蛛网怪织网者(|cffffcc00N|r)", "\"轻型远程攻击单位能施放捕网和复活死尸技能。|n|n|cffffcc00攻击地面单位。|r\""));
            Units.Add(1852733299, new UnitItem(1852733299, Race.None, "蛛网怪首领", @"ReplaceableTextures\CommandButtons\BTNnerubianSpiderLord.blp", "", "召唤蛛网怪首领", "\"巨型近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852733298, new UnitItem(1852733298, Race.None, "蛛网怪预言者", @"ReplaceableTextures\CommandButtons\BTNnerubianSpiderLord.blp", "", "召唤蛛网怪预言者", "\"巨型近战单位，具有驱魔技能和复活死尸技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852733297, new UnitItem(1852733297, Race.None, "蛛网怪女皇", @"ReplaceableTextures\CommandButtons\BTNNerubianQueen.blp", "", "召唤蛛网怪女皇", "\"重型近战单位，带有邪恶光环。还拥有复活死尸和腐臭蜂群这两项技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            // This row begins sixteen 雇佣兵营地 rows that are identical except for their keys: same
            // name, icon, empty letter, same tip and empty description. The keys run 1852663154,
            // then 1852666418–1852666425, then 1852666416, then 1852666465–1852666470, so they are
            // not one contiguous run. A further copy needs a key that is not already among them.
            Units.Add(1852663154, new UnitItem(1852663154, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666418, new UnitItem(1852666418, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666419, new UnitItem(1852666419, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666420, new UnitItem(1852666420, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666421, new UnitItem(1852666421, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666422, new UnitItem(1852666422, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666423, new UnitItem(1852666423, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666424, new UnitItem(1852666424, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666425, new UnitItem(1852666425, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666416, new UnitItem(1852666416, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666465, new UnitItem(1852666465, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666466, new UnitItem(1852666466, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666467, new UnitItem(1852666467, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666468, new UnitItem(1852666468, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666469, new UnitItem(1852666469, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            Units.Add(1852666470, new UnitItem(1852666470, Race.None, "雇佣兵营地", @"ReplaceableTextures\CommandButtons\BTNMercenaryCamp.blp", "", "建造雇佣兵营地", ""));
            // The tavern, the two fountains and the market are building rows with 建造 tips and
            // empty descriptions. The two fountains use the same fountain-of-life icon path under
            // different names and keys.
            Units.Add(1853120886, new UnitItem(1853120886, Race.None, "小酒馆", @"ReplaceableTextures\CommandButtons\BTNTavern.blp", "", "建造小酒馆", ""));
            Units.Add(1852665711, new UnitItem(1852665711, Race.None, "魔法之泉", @"ReplaceableTextures\CommandButtons\BTNFountainOfLife.blp", "", "建造魔法之泉", ""));
            Units.Add(1852206952, new UnitItem(1852206952, Race.None, "生命之泉", @"ReplaceableTextures\CommandButtons\BTNFountainOfLife.blp", "", "建造生命之泉", ""));
            Units.Add(1852666475, new UnitItem(1852666475, Race.None, "市场", @"ReplaceableTextures\CommandButtons\BTNBlackMarket.blp", "", "建造市场", ""));
            // The four ogre rows carry the letters W, M, L and G, each repeated in its own tip. No
            // letter repeats within this group, although W and G appear on rows elsewhere in the
            // region.
            Units.Add(1852794738, new UnitItem(1852794738, Race.None, "食人鬼战士", @"ReplaceableTextures\CommandButtons\BTNOgre.blp", "W", "雇用食人鬼战士(|cffffcc00W|r)", "\"这是食人鬼族的一种标准单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852794733, new UnitItem(1852794733, Race.None, "食人鬼拳手", @"ReplaceableTextures\CommandButtons\BTNOgre.blp", "M", "雇用食人鬼拳手(|cffffcc00M|r)", "\"这是食人鬼族的一种大型单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852794732, new UnitItem(1852794732, Race.None, "食人鬼首领", @"ReplaceableTextures\CommandButtons\BTNOgreLord.blp", "L", "雇用食人鬼首领(|cffffcc00L|r)", "\"带有防御光环还能施放震荡波。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852796263, new UnitItem(1852796263, Race.None, "食人鬼魔法师", @"ReplaceableTextures\CommandButtons\BTNOgreMagi.blp", "G", "雇用食人鬼魔法师(|cffffcc00G|r)", "\"食人鬼族的一种魔法单位，能施放嗜血术。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852995174, new UnitItem(1852995174, Race.None, "火焰幽魂", @"ReplaceableTextures\CommandButtons\BTNRevenant.blp", "", "召唤火焰幽魂", "\"轻型近战单位，具有献祭技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852995187, new UnitItem(1852995187, Race.None, "霜冻幽魂", @"ReplaceableTextures\CommandButtons\BTNRevenant.blp", "F", "召唤霜冻幽魂(|cffffcc00F|r)", "\"中型近战单位，具有暴风雪魔法。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852995180, new UnitItem(1852995180, Race.None, "闪电幽魂", @"ReplaceableTextures\CommandButtons\BTNRevenant.blp", "", "召唤闪电幽魂", "\"重型近战单位，具有闪电链和净化两种技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852995177, new UnitItem(1852995177, Race.None, "冰之幽魂", @"ReplaceableTextures\CommandButtons\BTNRevenant.blp", "", "召唤冰之幽魂", "\"重型近战单位，带有吸血光环。还能施放霜冻新星。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852995172, new UnitItem(1852995172, Race.None, "死亡幽魂", @"ReplaceableTextures\CommandButtons\BTNRevenant.blp", "", "召唤死亡幽魂", "\"重型近战单位，具有复活死尸，死亡缠绕和操作死尸这三项技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853058157, new UnitItem(1853058157, Race.None, "淤泥战士", @"ReplaceableTextures\CommandButtons\BTNSludgeCreature.blp", "", "召唤淤泥战士", "\"轻型的近战单位，能减慢敌人的速度。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853058150, new UnitItem(1853058150, Race.None, "淤泥投手", @"ReplaceableTextures\CommandButtons\BTNSludgeCreature.blp", "F", "召唤淤泥投手(|cffffcc00F|r)", "\"轻型的远程攻击单位，能减慢敌人的速度。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853058158, new UnitItem(1853058158, Race.None, "淤泥怪物", @"ReplaceableTextures\CommandButtons\BTNSludgeCreature.blp", "", "召唤淤泥怪物", "\"中型的近战单位，能减慢敌人的速度。|n|n|cffffcc00能攻击地面单位。|r\""));
            // The name 小蜥蜴 is used here and again on a later row with a different icon, a tip and
            // a description. The two are separate entries only by key, so a lookup by name would
            // find two matches.
            Units.Add(1853058152, new UnitItem(1853058152, Race.None, "小蜥蜴", @"ReplaceableTextures\CommandButtons\BTNThunderLizardSalamander.blp", "", "召唤小蜥蜴", ""));
            Units.Add(1853058162, new UnitItem(1853058162, Race.None, "蜥蜴怪物", @"ReplaceableTextures\CommandButtons\BTNThunderLizardSalamander.blp", "", "召唤蜥蜴怪物", "\"中型的远程攻击单位，能施放献祭魔法和霹雳闪电。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853058166, new UnitItem(1853058166, Race.None, "大型蜥蜴怪物", @"ReplaceableTextures\CommandButtons\BTNThunderLizardVizier.blp", "", "召唤大型蜥蜴怪物", "\"重型的远程攻击单位，能施放驱魔，法力燃烧和嗜血技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853058156, new UnitItem(1853058156, Race.None, "蜥蜴领主", @"ReplaceableTextures\CommandButtons\BTNThunderLizardSalamander.blp", "", "召唤蜥蜴领主", "\"重型的远程攻击单位。能吞噬对手，还具有献祭和火焰雨技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853055348, new UnitItem(1853055348, Race.None, "赛特斯之魔法师", @"ReplaceableTextures\CommandButtons\BTNSatyrTrickster.blp", "", "雇用赛特斯之魔法师", "\"能射出地狱火的轻型远程攻击单位。还具有净化技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853060211, new UnitItem(1853060211, Race.None, "赛特斯之黑暗舞者", @"ReplaceableTextures\CommandButtons\BTNSatyrTrickster.blp", "S", "雇用赛特斯之黑暗舞者( |cffffcc00S|r)", "\"轻型远程攻击单位，具有夜间隐形能力，还拥有诅咒技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853060200, new UnitItem(1853060200, Race.None, "赛特斯之地狱使者", @"ReplaceableTextures\CommandButtons\BTNSatyr.blp", "", "雇用赛特斯之地狱使者", "\"重型近战单位，带有邪恶光环，还拥有操作死尸技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853060204, new UnitItem(1853060204, Race.None, "赛特斯之灵魂盗贼", @"ReplaceableTextures\CommandButtons\BTNSatyr.blp", "S", "雇用赛特斯之灵魂盗贼( |cffffcc00S|r)", "\"中型近战单位，具有法力燃烧，复活死尸这两项技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853060217, new UnitItem(1853060217, Race.None, "赛特斯", @"ReplaceableTextures\CommandButtons\BTNSatyr.blp", "", "雇用赛特斯", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853059170, new UnitItem(1853059170, Race.None, "黑蜘蛛", @"ReplaceableTextures\CommandButtons\BTNSpiderBlack.blp", "", "召唤黑蜘蛛", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853059186, new UnitItem(1853059186, Race.None, "蜘蛛", @"ReplaceableTextures\CommandButtons\BTNSpider.blp", "", "召唤蜘蛛", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853056884, new UnitItem(1853056884, Race.None, "巨型蜘蛛", @"ReplaceableTextures\CommandButtons\BTNSpider.blp", "", "召唤巨型蜘蛛", "\"中型的近战单位。能用毒素伤害敌人。还能施放诱捕技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853059952, new UnitItem(1853059952, Race.None, "毒液蜘蛛", @"ReplaceableTextures\CommandButtons\BTNSpiderBlue.blp", "", "召唤毒液蜘蛛", "\"轻型远程攻击单位，能向对手吐出毒液。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853055597, new UnitItem(1853055597, Race.None, "血浴之母", @"ReplaceableTextures\CommandButtons\BTNSpiderBlue.blp", "", "召唤血浴之母", "\"重型近战单位，能使对手中毒。还具有诱捕技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853059175, new UnitItem(1853059175, Race.None, "森林蜘蛛", @"ReplaceableTextures\CommandButtons\BTNSpiderGreen.blp", "", "召唤森林蜘蛛", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853059444, new UnitItem(1853059444, Race.None, "野人", @"ReplaceableTextures\CommandButtons\BTNSasquatch.blp", "", "召唤野人", "\"中型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853059429, new UnitItem(1853059429, Race.None, "野人长者", @"ReplaceableTextures\CommandButtons\BTNSasquatchShaman.blp", "", "召唤野人长者", "\"重型近战单位，能重击对手，拥有自然之力技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853059439, new UnitItem(1853059439, Race.None, "野人神使", @"ReplaceableTextures\CommandButtons\BTNSasquatch.blp", "", "召唤野人神使", "\"重型近战单位，具有咆哮技能。还具有生命恢复术。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853059425, new UnitItem(1853059425, Race.None, "古代野人", @"ReplaceableTextures\CommandButtons\BTNSasquatch.blp", "", "召唤古代野人", "\"重型近战单位，能重击对手。还具有自然之力和生命恢复这两项技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            // From here the animal-spirit rows have short one-sentence descriptions with no |n or
            // highlight markup, and tips that begin 召唤 with no letter.
            Units.Add(1852075879, new UnitItem(1852075879, Race.None, "野狗", @"ReplaceableTextures\CommandButtons\BTNWolf.blp", "", "召唤野狗", "\"你可以召唤野狗的灵魂来保护你。\""));
            Units.Add(1852860775, new UnitItem(1852860775, Race.None, "野猪", @"ReplaceableTextures\CommandButtons\BTNPig.blp", "", "召唤野猪", "\"你可以召唤野猪的灵魂来保护你。\""));
            Units.Add(1852073330, new UnitItem(1852073330, Race.None, "雄鹿", @"ReplaceableTextures\CommandButtons\BTNStag.blp", "", "召唤雄鹿", "\"召唤雄鹿的灵魂来保护你。\""));
            Units.Add(1853056353, new UnitItem(1853056353, Race.None, "海豹", @"ReplaceableTextures\CommandButtons\BTNSeal.blp", "", "召唤海豹", "\"召唤海豹的灵魂来保护你。\""));
            Units.Add(1853057125, new UnitItem(1853057125, Race.None, "绵羊", @"ReplaceableTextures\CommandButtons\BTNSheep.blp", "", "召唤绵羊", "\"召唤绵羊的灵魂来拯救你。\""));
            Units.Add(1853057126, new UnitItem(1853057126, Race.None, "乳羊", @"ReplaceableTextures\CommandButtons\BTNSheep.blp", "", "召唤乳羊", "\"召唤乳羊的灵魂来保护你。\""));
            // This row, the next one and the 绵羊 row two above share name, icon, tip and
            // description. The 乳羊 row between them differs only in name and tip. The three
            // identical rows are kept apart only by the keys 1853057125, 1853057121 and
            // 1853057143.
            Units.Add(1853057121, new UnitItem(1853057121, Race.None, "绵羊", @"ReplaceableTextures\CommandButtons\BTNSheep.blp", "", "召唤绵羊", "\"召唤绵羊的灵魂来拯救你。\""));
            Units.Add(1853057143, new UnitItem(1853057143, Race.None, "绵羊", @"ReplaceableTextures\CommandButtons\BTNSheep.blp", "", "召唤绵羊", "\"召唤绵羊的灵魂来拯救你。\""));
            Units.Add(1853257068, new UnitItem(1853257068, Race.None, "秃鹰", @"ReplaceableTextures\CommandButtons\BTNVulture.blp", "", "召唤秃鹰", "\"可以召唤秃鹰的灵魂来保护你。\""));
            // The villager rows use the tip 雇用村民 even for the 小孩 row. Tips are typed per row and
            // are not built from the name, so the name and tip of one row can differ freely.
            Units.Add(1853253996, new UnitItem(1853253996, Race.None, "村民", @"ReplaceableTextures\CommandButtons\BTNVillagerMan.blp", "", "雇用村民", "\"一个热心的村民。\""));
            Units.Add(1853254763, new UnitItem(1853254763, Race.None, "小孩", @"ReplaceableTextures\CommandButtons\BTNVillagerKid.blp", "", "雇用村民", "\"一个小村民。\""));
            Units.Add(1853254775, new UnitItem(1853254775, Race.None, "村民", @"ReplaceableTextures\CommandButtons\BTNVillagerWoman.blp", "", "雇用村民", "\"一位聪慧的村民。\""));
            Units.Add(1853318510, new UnitItem(1853318510, Race.None, "雪怪", @"ReplaceableTextures\CommandButtons\BTNWendigo.blp", "", "召唤雪怪", "\"中型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853320308, new UnitItem(1853320308, Race.None, "大灰狼", @"ReplaceableTextures\CommandButtons\BTNTimberWolf.blp", "", "召唤大灰狼", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853320295, new UnitItem(1853320295, Race.None, "巨狼", @"ReplaceableTextures\CommandButtons\BTNTimberWolf.blp", "", "召唤巨狼", "\"中型的近战单位，拥有致命一击这个技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853320292, new UnitItem(1853320292, Race.None, "恐怖之狼", @"ReplaceableTextures\CommandButtons\BTNDireWolf.blp", "", "召唤恐怖之狼", "\"中型近战单位，具有致命一击和咆哮这两个技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853323110, new UnitItem(1853323110, Race.None, "霜冻之狼", @"ReplaceableTextures\CommandButtons\BTNTimberWolf.blp", "", "召唤霜冻之狼", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853323111, new UnitItem(1853323111, Race.None, "巨型霜冻之狼", @"ReplaceableTextures\CommandButtons\BTNTimberWolf.blp", "", "召唤霜冻之狼", "\"中型近战单位，具有致命一击技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853323108, new UnitItem(1853323108, Race.None, "恐怖霜冻之狼", @"ReplaceableTextures\CommandButtons\BTNTimberWolf.blp", "", "召唤恐怖霜冻之狼", "\"中型近战单位，具有致命一击和咆哮这两个技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853320818, new UnitItem(1853320818, Race.None, "雪怪长者", @"ReplaceableTextures\CommandButtons\BTNWendigo.blp", "", "召唤雪怪长者", "\"重型近战单位，能重击对手。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853320801, new UnitItem(1853320801, Race.None, "远古雪怪", @"ReplaceableTextures\CommandButtons\BTNWendigo.blp", "", "召唤远古雪怪", "\"重型近战单位，具有重击，战争践踏和重生这三项技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853320819, new UnitItem(1853320819, Race.None, "雪怪萨满祭司", @"ReplaceableTextures\CommandButtons\BTNWendigo.blp", "", "召唤雪怪萨满祭司", "\"重型近战单位，具有咆哮和生命恢复这两项技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853323890, new UnitItem(1853323890, Race.None, "流氓巫师", @"ReplaceableTextures\CommandButtons\BTNBanditMage.blp", "", "雇用流氓巫师", "\"轻型远程攻击单位，能施放霜冻护甲。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853323879, new UnitItem(1853323879, Race.None, "巫师变节者", @"ReplaceableTextures\CommandButtons\BTNBanditMage.blp", "", "雇用巫师变节者", "\"中型远程攻击单位，具有净化和闪电护盾这两项技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853319546, new UnitItem(1853319546, Race.None, "巫师学徒", @"ReplaceableTextures\CommandButtons\BTNBanditMage.blp", "", "雇用巫师学徒", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853323876, new UnitItem(1853323876, Race.None, "黑暗巫师", @"ReplaceableTextures\CommandButtons\BTNBanditMage.blp", "", "雇用黑暗巫师", "\"重型远程攻击单位，带有辉煌光环。还具有复活死尸和变形术这两项技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853515120, new UnitItem(1853515120, Race.None, "地精飞艇", @"ReplaceableTextures\CommandButtons\BTNGoblinZeppelin.blp", "Z", "雇用地精飞艇( |cffffcc00Z|r)", "\"飞行的运输工具。\""));
            Units.Add(1852403302, new UnitItem(1852403302, Race.None, "地狱火", @"ReplaceableTextures\CommandButtons\BTNInfernal.blp", "", "召唤地狱火", "\"重型近战单位，被熊熊的火焰包围着，能对周围的地面单位造成持续伤害。还对魔法免疫。|n|n|cffffcc00能攻击地面单位。|r\""));
            // This row and the next are both named 毁灭守卫 and share the icon and tip, under keys
            // 1851941228 and 1851941170. Their descriptions are worded differently, and the second
            // ends with |r followed by a space before the closing quote.
            Units.Add(1851941228, new UnitItem(1851941228, Race.None, "毁灭守卫", @"ReplaceableTextures\CommandButtons\BTNDoomGuard.blp", "", "召唤毁灭守卫", "\"重型远程攻击单位，具有驱魔，战争践踏，残废术和火焰雨这四项技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851941170, new UnitItem(1851941170, Race.None, "毁灭守卫", @"ReplaceableTextures\CommandButtons\BTNDoomGuard.blp", "", "召唤毁灭守卫", "\"重型的远程攻击单位。能施放驱逐魔法，战争践踏，残废和火焰雨这几项技能。|n|n|cffffcc00能攻击地面和空中单位。|r \""));
            // 地精地雷 has a name and an icon but an empty tip and description, the same shape as the
            // ward and summon rows with only a name and icon.
            Units.Add(1852271725, new UnitItem(1852271725, Race.None, "地精地雷", @"ReplaceableTextures\CommandButtons\BTNGoblinLandMine.blp", "", "", ""));
            Units.Add(1853319028, new UnitItem(1853319028, Race.None, "传送门", @"ReplaceableTextures\CommandButtons\BTNWaygate.blp", "", "建造传送门", ""));
            // The tent and hut rows come in pairs or triples under one name with nearby keys, for
            // example 1852011569 and 1852011570. Most use the generic creep-building icon, and the
            // two tauren rows use their own.
            Units.Add(1852010100, new UnitItem(1852010100, Race.None, "半人马帐篷", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造半人马帐篷", ""));
            Units.Add(1852011569, new UnitItem(1852011569, Race.None, "半人马帐篷", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造半人马帐篷", ""));
            Units.Add(1852011570, new UnitItem(1852011570, Race.None, "半人马帐篷", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造半人马帐篷", ""));
            Units.Add(1853124212, new UnitItem(1853124212, Race.None, "牛头人帐篷", @"ReplaceableTextures\CommandButtons\BTNTaurenHut.blp", "", "建造牛头人帐篷", ""));
            Units.Add(1853125682, new UnitItem(1853125682, Race.None, "牛头人帐篷", @"ReplaceableTextures\CommandButtons\BTNTaurenHut.blp", "", "建造牛头人帐篷", ""));
            Units.Add(1852272232, new UnitItem(1852272232, Race.None, "豺狼人小屋", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造豺狼人小屋", ""));
            Units.Add(1852273714, new UnitItem(1852273714, Race.None, "豺狼人小屋", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造豺狼人小屋", ""));
            Units.Add(1853121902, new UnitItem(1853121902, Race.None, "帐篷", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造帐篷", ""));
            Units.Add(1853124146, new UnitItem(1853124146, Race.None, "帐篷", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造帐篷", ""));
            Units.Add(1852205104, new UnitItem(1852205104, Race.None, "森林巨魔小屋", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造森林巨魔小屋", ""));
            Units.Add(1852205105, new UnitItem(1852205105, Race.None, "森林巨魔小屋", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造森林巨魔小屋", ""));
            Units.Add(1852207665, new UnitItem(1852207665, Race.None, "熊怪小屋", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造熊怪小屋", ""));
            Units.Add(1852207666, new UnitItem(1852207666, Race.None, "熊怪小屋", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造熊怪小屋", ""));
            Units.Add(1853122608, new UnitItem(1853122608, Race.None, "冰之巨魔小屋", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造冰之巨魔小屋", ""));
            Units.Add(1853122609, new UnitItem(1853122609, Race.None, "冰之巨魔小屋", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造冰之巨魔小屋", ""));
            // This row begins sixteen 城市建筑物 rows that are identical except for their keys:
            // 1852006960 through 1852006969, then 1852007009 through 1852007014. The gap between
            // the two runs is forty (1852007009 − 1852006969).
            Units.Add(1852006960, new UnitItem(1852006960, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852006961, new UnitItem(1852006961, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852006962, new UnitItem(1852006962, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852006963, new UnitItem(1852006963, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852006964, new UnitItem(1852006964, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852006965, new UnitItem(1852006965, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852006966, new UnitItem(1852006966, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852006967, new UnitItem(1852006967, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852006968, new UnitItem(1852006968, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852006969, new UnitItem(1852006969, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852007009, new UnitItem(1852007009, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852007010, new UnitItem(1852007010, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852007011, new UnitItem(1852007011, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852007012, new UnitItem(1852007012, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852007013, new UnitItem(1852007013, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852007014, new UnitItem(1852007014, Race.None, "城市建筑物", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造城市建筑物", ""));
            Units.Add(1852663856, new UnitItem(1852663856, Race.None, "两栖鱼人小屋", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造两栖鱼人小屋", ""));
            Units.Add(1852663857, new UnitItem(1852663857, Race.None, "两栖鱼人小屋", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造两栖鱼人小屋", ""));
            Units.Add(1852734055, new UnitItem(1852734055, Race.None, "通灵塔", @"ReplaceableTextures\CommandButtons\BTNNerubianZiggurat.blp", "", "建造通灵塔", ""));
            // The three 能量圈 rows share everything except their keys: 1852010352, then 1852010546
            // and 1852010547. Here only the last two keys are consecutive.
            Units.Add(1852010352, new UnitItem(1852010352, Race.None, "能量圈", @"ReplaceableTextures\CommandButtons\BTNCOP.blp", "", "建造能量圈", ""));
            Units.Add(1852010546, new UnitItem(1852010546, Race.None, "能量圈", @"ReplaceableTextures\CommandButtons\BTNCOP.blp", "", "建造能量圈", ""));
            Units.Add(1852010547, new UnitItem(1852010547, Race.None, "能量圈", @"ReplaceableTextures\CommandButtons\BTNCOP.blp", "", "建造能量圈", ""));
            Units.Add(1852337779, new UnitItem(1852337779, Race.None, "女妖巢穴", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造女妖巢穴", ""));
            // The three owl-scout rows have a name and icon with all text empty, under the keys
            // 1852798828, 1852798770 and 1852798771. The first key is larger than the other two,
            // so insertion order and key order differ even within this small group.
            Units.Add(1852798828, new UnitItem(1852798828, Race.None, "猫头鹰侦察者", @"ReplaceableTextures\CommandButtons\BTNScout.blp", "", "", ""));
            Units.Add(1852798770, new UnitItem(1852798770, Race.None, "猫头鹰侦察者", @"ReplaceableTextures\CommandButtons\BTNScout.blp", "", "", ""));
            Units.Add(1852798771, new UnitItem(1852798771, Race.None, "猫头鹰侦察者", @"ReplaceableTextures\CommandButtons\BTNScout.blp", "", "", ""));
            Units.Add(1853059184, new UnitItem(1853059184, Race.None, "灵魂之猪", @"ReplaceableTextures\CommandButtons\BTNRazorback.blp", "", "", ""));
            // The three element rows have consecutive keys, 1852862001 to 1852862003, and the
            // letters F, T and E. Their tips name 火, 雷 and 地, while the names are 火焰, 风暴 and 大地.
            // Names and tips are typed separately here, as everywhere else.
            Units.Add(1852862001, new UnitItem(1852862001, Race.None, "火焰", @"ReplaceableTextures\CommandButtons\BTNFireBrewmaster.blp", "F", "召唤火(|cffffcc00F|r)", "\"凶猛的火之熊猫战士。有永久献祭和抗性皮肤技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852862002, new UnitItem(1852862002, Race.None, "风暴", @"ReplaceableTextures\CommandButtons\BTNStormBrewmaster.blp", "T", "召唤雷(|cffffcc00T|r)", "\"迅捷的风之熊猫战士。有抗性皮肤，可以施放驱散魔法、飓风和疾风步。|n|n|cffffcc00攻击陆地和空中单位。|r\""));
            Units.Add(1852862003, new UnitItem(1852862003, Race.None, "大地", @"ReplaceableTextures\CommandButtons\BTNEarthBrewmaster.blp", "E", "召唤地(|cffffcc00E|r)", "\"强健的地之熊猫战士。有抗性皮肤及魔法免疫。可以施放粉碎和嘲讽技能。|n|n|cffffcc00攻击陆地单位。|r\""));
            // These tips put the highlighted letter before the verb, as (|cffffcc00C|r)召唤人工地精. The
            // letter does not sit in the same place in every tip, so code looking for it has to
            // search the whole string. The four rows differ only in key: 1852008290, then
            // 1852008241 to 1852008243.
            Units.Add(1852008290, new UnitItem(1852008290, Race.None, "人工地精", @"ReplaceableTextures\CommandButtons\BTNClockWerkGoblin.blp", "C", "(|cffffcc00C|r)召唤人工地精", "\"战士型机械地精。在一定时期之后会爆炸。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852008241, new UnitItem(1852008241, Race.None, "人工地精", @"ReplaceableTextures\CommandButtons\BTNClockWerkGoblin.blp", "C", "(|cffffcc00C|r)召唤人工地精", "\"战士型机械地精。在一定时期之后会爆炸。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852008242, new UnitItem(1852008242, Race.None, "人工地精", @"ReplaceableTextures\CommandButtons\BTNClockWerkGoblin.blp", "C", "(|cffffcc00C|r)召唤人工地精", "\"战士型机械地精。在一定时期之后会爆炸。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852008243, new UnitItem(1852008243, Race.None, "人工地精", @"ReplaceableTextures\CommandButtons\BTNClockWerkGoblin.blp", "C", "(|cffffcc00C|r)召唤人工地精", "\"战士型机械地精。在一定时期之后会爆炸。|n|n|cffffcc00能攻击地面单位。|r\""));
            // The pocket-factory tips begin with a space before the parenthesis, and that leading
            // space is stored. Trimming or exact comparison will treat these tips differently from
            // tips without one. The three rows differ only in their keys.
            Units.Add(1852203363, new UnitItem(1852203363, Race.None, "口袋工厂", @"ReplaceableTextures\CommandButtons\BTNPocketFactory.blp", "F", " (|cffffcc00F|r)召唤口袋工厂", "\"工厂能生产出人工地精。\""));
            Units.Add(1852203313, new UnitItem(1852203313, Race.None, "口袋工厂", @"ReplaceableTextures\CommandButtons\BTNPocketFactory.blp", "F", " (|cffffcc00F|r)召唤口袋工厂", "\"工厂能生产出人工地精。\""));
            Units.Add(1852203314, new UnitItem(1852203314, Race.None, "口袋工厂", @"ReplaceableTextures\CommandButtons\BTNPocketFactory.blp", "F", " (|cffffcc00F|r)召唤口袋工厂", "\"工厂能生产出人工地精。\""));
            // The three 黑暗之奴 sizes have different names but share the skeleton-warrior icon, the
            // tip 召唤黑暗之奴 and an empty description. Their keys are consecutive, 1852076593 to
            // 1852076595.
            Units.Add(1852076593, new UnitItem(1852076593, Race.None, "小黑暗之奴", @"ReplaceableTextures\CommandButtons\BTNSkeletonWarrior.blp", "", "召唤黑暗之奴", ""));
            Units.Add(1852076594, new UnitItem(1852076594, Race.None, "黑暗之奴", @"ReplaceableTextures\CommandButtons\BTNSkeletonWarrior.blp", "", "召唤黑暗之奴", ""));
            Units.Add(1852076595, new UnitItem(1852076595, Race.None, "大黑暗之奴", @"ReplaceableTextures\CommandButtons\BTNSkeletonWarrior.blp", "", "召唤黑暗之奴", ""));
            Units.Add(1853057899, new UnitItem(1853057899, Race.None, "小蜥蜴", @"ReplaceableTextures\CommandButtons\BTNSkink.blp", "", "召唤小蜥蜴", "\"召唤出小蜥蜴的灵魂来挽救你。\""));
            Units.Add(1852011106, new UnitItem(1852011106, Race.None, "螃蟹", @"ReplaceableTextures\CommandButtons\BTNSpinyCrab.blp", "", "召唤螃蟹", "\"能召唤一个螃蟹的灵魂来挽救你。\""));
            // The chicken, frog, rabbit and raccoon tips use 调用 where the nearby animal rows use
            // 召唤. The frog row takes the BTNHex icon path rather than a critter icon, so icon
            // names do not follow the row's name.
            Units.Add(1852138344, new UnitItem(1852138344, Race.None, "小鸡", @"ReplaceableTextures\CommandButtons\BTNCritterChicken.blp", "", "调用小鸡", "\"召唤令人惊吓的小鸡来帮助你。\""));
            Units.Add(1852207727, new UnitItem(1852207727, Race.None, "青蛙", @"ReplaceableTextures\CommandButtons\BTNHex.blp", "", "调用青蛙", "\"召唤令人惊吓的青蛙来帮助你。\""));
            Units.Add(1852138354, new UnitItem(1852138354, Race.None, "兔子", @"ReplaceableTextures\CommandButtons\BTNCritterRabbit.blp", "", "调用兔子", "\"召唤令人惊吓的兔子来帮助你。\""));
            Units.Add(1852989795, new UnitItem(1852989795, Race.None, "浣熊", @"ReplaceableTextures\CommandButtons\BTNRacoon.blp", "", "调用浣熊", "\"召唤令人惊吓的浣熊来帮助你。\""));
            Units.Add(1852337507, new UnitItem(1852337507, Race.None, "螃蟹隐士", @"ReplaceableTextures\CommandButtons\BTNHermitCrab.blp", "", "召唤螃蟹隐士", "\"能召唤一个螃蟹隐士的灵魂来挽救你。\""));
            Units.Add(1851878498, new UnitItem(1851878498, Race.None, "信天翁", @"ReplaceableTextures\CommandButtons\BTNAlbatross.blp", "", "召唤信天翁", "\"能召唤出信天翁的灵魂来挽救你。\""));
            Units.Add(1853125224, new UnitItem(1853125224, Race.None, "小海龟", @"ReplaceableTextures\CommandButtons\BTNSeaTurtleGreen.blp", "", "雇用小海龟", "\"轻型的远程攻击单位，身上的尖刺外壳能对周围敌人的近战单位造成伤害。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853125235, new UnitItem(1853125235, Race.None, "海龟", @"ReplaceableTextures\CommandButtons\BTNSeaTurtleGreen.blp", "", "雇用海龟", "\"轻型的近战攻击单位，身上的尖刺外壳能对周围敌人的近战单位造成伤害。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // This row and the next are both named 大海龟 under keys 1853125236 and 1853125223. Only
            // the first has a letter, T, and its tip names 巨型海龟. The second has no letter and a
            // differently worded description.
            Units.Add(1853125236, new UnitItem(1853125236, Race.None, "大海龟", @"ReplaceableTextures\CommandButtons\BTNSeaTurtleGreen.blp", "T", "雇用巨型海龟(|cffffcc00T|r)", "\"中型的远程攻击单位，身上的尖刺外壳能对周围敌人的近战单位造成伤害。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853125223, new UnitItem(1853125223, Race.None, "大海龟", @"ReplaceableTextures\CommandButtons\BTNSeaTurtleGreen.blp", "", "雇用大海龟", "\"重型近战两栖单位，身上的尖刺外壳对敌方的近战单位能造成伤害。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853125220, new UnitItem(1853125220, Race.None, "龙龟", @"ReplaceableTextures\CommandButtons\BTNSeaTurtleRed.blp", "", "雇用龙龟", "\"重型近战两栖单位，具有吞噬和尖刺外壳技能。还能施放冲击波。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852340580, new UnitItem(1852340580, Race.None, "九头怪蛇", @"ReplaceableTextures\CommandButtons\BTNGreenHydra.blp", "", "雇用九头怪蛇", "\"轻型远程攻击两栖单位，具有慢性毒药技能。当该单位被杀死的时候，许多小九头怪蛇就会从其尸体中冒出来。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852340584, new UnitItem(1852340584, Race.None, "小九头怪蛇", @"ReplaceableTextures\CommandButtons\BTNGreenHydra.blp", "", "雇用小九头怪蛇", "\"中型远程攻击两栖单位，具有慢性毒药技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852139641, new UnitItem(1852139641, Race.None, "九头怪蛇长者", @"ReplaceableTextures\CommandButtons\BTNGreenHydra.blp", "", "雇用九头怪蛇长者", "\"重型的远程攻击两栖单位，具有精灵之火技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851877497, new UnitItem(1851877497, Race.None, "远古九头怪蛇", @"ReplaceableTextures\CommandButtons\BTNGreenHydra.blp", "", "雇用远古九头怪蛇", "\"重型的远程攻击两栖单位，具有吞噬、战争践踏和慢性毒药这三项技能。当该单位被杀死的时候，许多小九头怪蛇就会从其尸体中冒出来。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852600434, new UnitItem(1852600434, Race.None, "巨虾", @"ReplaceableTextures\CommandButtons\BTNLobstrokkRed.blp", "", "雇用巨虾", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            // Here the name and the tip are the same string, 召唤出来的巨虾. Some rows repeat their name
            // as the tip, though most build the tip from a verb and the name.
            Units.Add(1852600435, new UnitItem(1852600435, Race.None, "召唤出来的巨虾", @"ReplaceableTextures\CommandButtons\BTNLobstrokkRed.blp", "", "召唤出来的巨虾", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852601443, new UnitItem(1852601443, Race.None, "马库拉潮汐召唤者", @"ReplaceableTextures\CommandButtons\BTNLobstrokkGreen.blp", "", "雇用马库拉潮汐召唤者", "\"轻型的远程攻击单位，具有医疗和霜冻护甲两个技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852600420, new UnitItem(1852600420, Race.None, "马库拉池人", @"ReplaceableTextures\CommandButtons\BTNLobstrokkRed.blp", "", "雇用马库拉池人", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852597363, new UnitItem(1852597363, Race.None, "马库拉先知", @"ReplaceableTextures\CommandButtons\BTNLobstrokkGreen.blp", "D", "雇用马库拉池人(|cffffcc00D|r)", "\"中型的远程攻击单位，能施放纠缠根须和召唤巨虾。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852601198, new UnitItem(1852601198, Race.None, "马库拉甲鱼", @"ReplaceableTextures\CommandButtons\BTNLobstrokkRed.blp", "R", "雇用马库拉甲鱼(|cffffcc00R|r)", "\"重型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852599148, new UnitItem(1852599148, Race.None, "马库拉潮汐领主", @"ReplaceableTextures\CommandButtons\BTNLobstrokkBlue.blp", "", "雇用马库拉潮汐领主", "\"重型的近战单位，具有专注光环和分裂攻击这两个技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852662630, new UnitItem(1852662630, Race.None, "穆格尔岩人", @"ReplaceableTextures\CommandButtons\BTNMurgulTideWarrior.blp", "", "雇用穆格尔岩人", "\"轻型近战两栖单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852662375, new UnitItem(1852662375, Race.None, "穆格尔血女巫", @"ReplaceableTextures\CommandButtons\BTNMurgulBloodGill.blp", "", "雇用穆格尔血女巫", "\"轻型远程攻击两栖单位，具有医疗技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852666999, new UnitItem(1852666999, Race.None, "穆格尔潮汐战士", @"ReplaceableTextures\CommandButtons\BTNMurgulTideWarrior.blp", "", "雇用穆格尔潮汐战士", "\"轻型近战两栖单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852666734, new UnitItem(1852666734, Race.None, "穆格尔猎人", @"ReplaceableTextures\CommandButtons\BTNMurgulShadowCaster.blp", "G", "雇用穆格尔猎人(|cffffcc00G|r)", "\"中型远程攻击两栖单位，具有驱逐魔法及减速技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852666486, new UnitItem(1852666486, Race.None, "穆格尔掠夺者", @"ReplaceableTextures\CommandButtons\BTNMurgulBloodGill.blp", "", "雇用穆格尔掠夺者", "\"重型近战两栖单位，具有命令光环。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852666723, new UnitItem(1852666723, Race.None, "穆格尔影子法师", @"ReplaceableTextures\CommandButtons\BTNMurgulShadowCaster.blp", "", "雇用穆格尔影子法师", "\"重型的远程攻击两栖单位，具有诅咒和妖术两种技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853055842, new UnitItem(1853055842, Race.None, "蜘蛛螃蟹", @"ReplaceableTextures\CommandButtons\BTNSpiderCrab.blp", "C", "雇用蜘蛛螃蟹(|cffffcc00C|r)", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853125238, new UnitItem(1853125238, Race.None, "潮汐幽灵", @"ReplaceableTextures\CommandButtons\BTNRevenant.blp", "", "雇用潮汐幽灵", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853059702, new UnitItem(1853059702, Race.None, "海之幽灵", @"ReplaceableTextures\CommandButtons\BTNRevenant.blp", "", "雇用海之幽灵", "\"重型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852076662, new UnitItem(1852076662, Race.None, "深渊幽灵", @"ReplaceableTextures\CommandButtons\BTNRevenant.blp", "", "雇用深渊幽灵", "\"重型的近战单位，能召唤海元素。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852600950, new UnitItem(1852600950, Race.None, "深渊领主幽灵", @"ReplaceableTextures\CommandButtons\BTNDeepLordRevenant.blp", "", "雇用深渊领主幽灵", "\"重型的近战单位，具有冲击波和霜冻护甲这两项技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852990828, new UnitItem(1852990828, Race.None, "暗礁元素", @"ReplaceableTextures\CommandButtons\BTNSeaElemental.blp", "", "召唤暗礁元素", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853056364, new UnitItem(1853056364, Race.None, "海元素", @"ReplaceableTextures\CommandButtons\BTNSeaElemental.blp", "", "召唤海元素", "\"中型的远程攻击单位，具有重击技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853056878, new UnitItem(1853056878, Race.None, "海巨人", @"ReplaceableTextures\CommandButtons\BTNSeaGiant.blp", "", "召唤海巨人", "\"轻型近战两栖单位，具有粉碎技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853056872, new UnitItem(1853056872, Race.None, "深海巨猎人", @"ReplaceableTextures\CommandButtons\BTNSeaGiantGreen.blp", "", "召唤深海巨猎人", "\"重型近战两栖单位，具有诱捕和粉碎技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853056866, new UnitItem(1853056866, Race.None, "深海巨兽", @"ReplaceableTextures\CommandButtons\BTNSeaGiant.blp", "", "召唤深海巨兽", "\"重型近战两栖单位，具有投石，战争践踏和粉碎技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853057903, new UnitItem(1853057903, Race.None, "兽族骷髅", @"ReplaceableTextures\CommandButtons\BTNSkeletalOrc.blp", "", "召唤兽族骷髅", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853058919, new UnitItem(1853058919, Race.None, "兽族步兵骷髅", @"ReplaceableTextures\CommandButtons\BTNSkeletalOrcGrunt.blp", "", "召唤兽族步兵骷髅", "\"重型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853058915, new UnitItem(1853058915, Race.None, "兽族战士骷髅", @"ReplaceableTextures\CommandButtons\BTNSkeletalOrcChampion.blp", "", "召唤兽族战士骷髅", "\"重型的近战单位，具有死亡缠绕技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853059681, new UnitItem(1853059681, Race.None, "风暴撕裂者学徒", @"ReplaceableTextures\CommandButtons\BTNOrcWarlock.blp", "", "雇用风暴撕裂者学徒", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853059688, new UnitItem(1853059688, Race.None, "风暴撕裂者隐士", @"ReplaceableTextures\CommandButtons\BTNOrcWarlock.blp", "", "雇用风暴撕裂者隐士", "\"轻型的远程攻击单位，具有净化技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853059694, new UnitItem(1853059694, Race.None, "风暴撕裂者术士", @"ReplaceableTextures\CommandButtons\BTNOrcWarlock.blp", "", "雇用风暴撕裂者术士", "\"重型的远程攻击单位，具有嗜血术和闪电链这两个技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853059703, new UnitItem(1853059703, Race.None, "风暴撕裂者巫师", @"ReplaceableTextures\CommandButtons\BTNOrcWarlock.blp", "", "雇用风暴撕裂者巫师", "\"重型的远程攻击单位，具有季风和操纵死尸这两项技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // This neutral transport uses the letter T and a plain one-sentence description, the
            // same shape as the Human transport row. Rows of different races can look alike in
            // every field except key, race, name and icon.
            Units.Add(1851944820, new UnitItem(1851944820, Race.None, "运输船", @"ReplaceableTextures\CommandButtons\BTNTransport.blp", "T", "雇用运输船(|cffffcc00T|r)", "\"能运载单位的海上船只。\""));
            Units.Add(1852207728, new UnitItem(1852207728, Race.None, "熊猫", @"ReplaceableTextures\CommandButtons\BTNFurbolgPanda.blp", "", "雇用熊猫", "\"中型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            // From here a group of tiered summons (炎魔, 熊, 战鹰, 豪猪 and 龙卷风) carries names and icons
            // only. Each tier set shares an icon and takes consecutive keys, for example
            // 1852601905 to 1852601907 for the three 炎魔 rows.
            Units.Add(1852601905, new UnitItem(1852601905, Race.None, "炎魔", @"ReplaceableTextures\CommandButtons\BTNLavaSpawn.blp", "", "", ""));
            Units.Add(1852601906, new UnitItem(1852601906, Race.None, "炎魔", @"ReplaceableTextures\CommandButtons\BTNLavaSpawn.blp", "", "", ""));
            Units.Add(1852601907, new UnitItem(1852601907, Race.None, "炎魔", @"ReplaceableTextures\CommandButtons\BTNLavaSpawn.blp", "", "", ""));
            Units.Add(1852275249, new UnitItem(1852275249, Race.None, "熊", @"ReplaceableTextures\CommandButtons\BTNGrizzlyBear.blp", "", "", ""));
            Units.Add(1852275250, new UnitItem(1852275250, Race.None, "怒熊", @"ReplaceableTextures\CommandButtons\BTNGrizzlyBear.blp", "", "", ""));
            Units.Add(1852275251, new UnitItem(1852275251, Race.None, "灵魂之熊", @"ReplaceableTextures\CommandButtons\BTNGrizzlyBear.blp", "", "", ""));
            Units.Add(1853318449, new UnitItem(1853318449, Race.None, "战鹰", @"ReplaceableTextures\CommandButtons\BTNWarEagle.blp", "", "", ""));
            Units.Add(1853318450, new UnitItem(1853318450, Race.None, "雷霆战鹰", @"ReplaceableTextures\CommandButtons\BTNWarEagle.blp", "", "", ""));
            Units.Add(1853318451, new UnitItem(1853318451, Race.None, "影子战鹰", @"ReplaceableTextures\CommandButtons\BTNWarEagle.blp", "", "", ""));
            // 豪猪 is also the name of an earlier hireable row with a different key and icon:
            // BTNRazorback there, BTNQuillBeast here. A lookup by name would find two unrelated
            // entries.
            Units.Add(1852924465, new UnitItem(1852924465, Race.None, "豪猪", @"ReplaceableTextures\CommandButtons\BTNQuillBeast.blp", "", "", ""));
            Units.Add(1852924466, new UnitItem(1852924466, Race.None, "凶恶豪猪", @"ReplaceableTextures\CommandButtons\BTNQuillBeast.blp", "", "", ""));
            Units.Add(1852924467, new UnitItem(1852924467, Race.None, "影子豪猪", @"ReplaceableTextures\CommandButtons\BTNQuillBeast.blp", "", "", ""));
            Units.Add(1853124466, new UnitItem(1853124466, Race.None, "龙卷风", @"ReplaceableTextures\CommandButtons\BTNTornado.blp", "", "", ""));
            // These two spider-crab rows reuse the letter C and the tip 雇用蜘蛛螃蟹(|cffffcc00C|r) of
            // the earlier 蜘蛛螃蟹 row, while their names and keys differ. Three entries therefore
            // share one tip string.
            Units.Add(1853055794, new UnitItem(1853055794, Race.None, "蜘蛛螃蟹肢体撕裂者", @"ReplaceableTextures\CommandButtons\BTNSpiderCrab.blp", "C", "雇用蜘蛛螃蟹(|cffffcc00C|r)", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853055795, new UnitItem(1853055795, Race.None, "蜘蛛螃蟹巨兽", @"ReplaceableTextures\CommandButtons\BTNSpiderCrab.blp", "C", "雇用蜘蛛螃蟹(|cffffcc00C|r)", "\"重型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852662125, new UnitItem(1852662125, Race.None, "猛犸", @"ReplaceableTextures\CommandButtons\BTNMammoth.blp", "", "雇用猛犸", "\"中型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852664180, new UnitItem(1852664180, Race.None, "冰牙猛犸", @"ReplaceableTextures\CommandButtons\BTNMammoth.blp", "", "雇用冰牙猛犸", "\"重型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852662898, new UnitItem(1852662898, Race.None, "恐怖猛犸", @"ReplaceableTextures\CommandButtons\BTNBlackMammoth.blp", "", "雇用恐怖猛犸", "\"重型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852204911, new UnitItem(1852204911, Race.None, "遗忘者", @"ReplaceableTextures\CommandButtons\BTNForgottenOne.blp", "", "雇用遗忘者", "\"远古的神秘生物，能对敌人吐出火焰进行攻击。能学习到产卵触角，霹雳闪电和符咒技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The tentacle row passes an empty tip but a full description. This is the reverse of
            // the building rows, which have a tip and no description, so each of the three text
            // fields can be empty on its own.
            Units.Add(1852204916, new UnitItem(1852204916, Race.None, "触须", @"ReplaceableTextures\CommandButtons\BTNTentacle.blp", "", "", "\"来自地底的粗糙触角。|n|n|cffffcc00攻击地面单位。|r\""));
            Units.Add(1853123430, new UnitItem(1853123430, Race.None, "图斯卡尔格斗者", @"ReplaceableTextures\CommandButtons\BTNTuskaarBrown.blp", "", "雇用图斯卡尔格斗者", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853123425, new UnitItem(1853123425, Race.None, "图斯卡尔枪兵", @"ReplaceableTextures\CommandButtons\BTNTuskaarGold.blp", "", "雇用图斯卡尔枪兵", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853123447, new UnitItem(1853123447, Race.None, "图斯卡尔战士", @"ReplaceableTextures\CommandButtons\BTNTuskaarBrown.blp", "", "雇用图斯卡尔战士", "\"中型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853123444, new UnitItem(1853123444, Race.None, "图斯卡尔猎人", @"ReplaceableTextures\CommandButtons\BTNTuskaarGold.blp", "", "雇用图斯卡尔猎人", "\"中型的远程攻击单位，具有诱捕技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853123427, new UnitItem(1853123427, Race.None, "图斯卡尔酋长", @"ReplaceableTextures\CommandButtons\BTNTuskaarBlack.blp", "", "雇用图斯卡尔酋长", "\"重型的近战单位，具有命令光环。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853123432, new UnitItem(1853123432, Race.None, "图斯卡尔巫师", @"ReplaceableTextures\CommandButtons\BTNTuskaarBrown.blp", "", "雇用图斯卡尔巫师", "\"轻型的远程攻击单位，具有医疗和驱逐魔法。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853123443, new UnitItem(1853123443, Race.None, "图斯卡尔男巫", @"ReplaceableTextures\CommandButtons\BTNTuskaarBrown.blp", "", "雇用图斯卡尔男巫", "\"中型的远程攻击单位，具有心灵之火技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851941997, new UnitItem(1851941997, Race.None, "龙卵盗贼", @"ReplaceableTextures\CommandButtons\BTNBlueDragonSpawn.blp", "D", "雇用龙卵盗贼(|cffffcc00D|r)", "\"轻型的近战单位，具有闪避技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1851942007, new UnitItem(1851942007, Race.None, "龙卵战士", @"ReplaceableTextures\CommandButtons\BTNBlueDragonSpawn.blp", "", "雇用龙卵战士", "\"重型的近战单位，具有闪避技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1851941999, new UnitItem(1851941999, Race.None, "龙卵领主", @"ReplaceableTextures\CommandButtons\BTNpurpleDragonSpawn.blp", "", "雇用龙卵领主", "\"重型的近战单位，具有霜冻闪电，专注光环和闪避技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1851941985, new UnitItem(1851941985, Race.None, "龙卵学徒", @"ReplaceableTextures\CommandButtons\BTNGreenDragonSpawn.blp", "", "雇用龙卵学徒", "\"轻型的远程攻击单位，具有闪避和生命恢复技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851942003, new UnitItem(1851942003, Race.None, "龙之男巫", @"ReplaceableTextures\CommandButtons\BTNGreenDragonSpawn.blp", "", "雇用龙之男巫", "\"中型的远程攻击单位，具有闪避和霜冻新星技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852663671, new UnitItem(1852663671, Race.None, "玛格娜托战士", @"ReplaceableTextures\CommandButtons\BTNMagnataur.blp", "W", "雇用玛格娜托战士(|cffffcc00W|r)", "\"重型的近战单位。对魔法免疫。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852663666, new UnitItem(1852663666, Race.None, "玛格娜托撕裂者", @"ReplaceableTextures\CommandButtons\BTNMagnataurBrown.blp", "", "雇用玛格娜托撕裂者", "\"重型的近战单位。能对敌人投掷霜冻之箭，对魔法免疫。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852663652, new UnitItem(1852663652, Race.None, "玛格娜托破坏者", @"ReplaceableTextures\CommandButtons\BTNBlueMagnataur.blp", "", "雇用玛格娜托破坏者", "\"重型的近战单位，具有重击和投掷冰箭技能，魔法免疫。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1851879011, new UnitItem(1851879011, Race.None, "水晶阿卡那瑟德", @"ReplaceableTextures\CommandButtons\BTNArachnathidGreen.blp", "", "雇用水晶阿卡那瑟德", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1851879010, new UnitItem(1851879010, Race.None, "阿卡那瑟德刺人", @"ReplaceableTextures\CommandButtons\BTNArachnathid.blp", "B", "雇用阿卡那瑟德刺人(|cffffcc00B|r)", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // This row repeats the name, icon, letter B and tip of the row above under key
            // 1851879021 instead of 1851879010. Only the description differs, which here adds the
            // burrowing remark.
            Units.Add(1851879021, new UnitItem(1851879021, Race.None, "阿卡那瑟德刺人", @"ReplaceableTextures\CommandButtons\BTNArachnathid.blp", "B", "雇用阿卡那瑟德刺人(|cffffcc00B|r)", "\"轻型远程攻击单位，具有钻地技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851944546, new UnitItem(1851944546, Race.None, "钻地的阿卡那瑟德刺人", @"ReplaceableTextures\CommandButtons\BTNArachnathid.blp", "", "雇用阿卡那瑟德刺人", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851879031, new UnitItem(1851879031, Race.None, "阿卡那瑟德战士", @"ReplaceableTextures\CommandButtons\BTNArachnathidGreen.blp", "", "雇用阿卡那瑟德战士", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            // The name and the tip both end with a space after 掘地者. The strings are stored as
            // typed, so an exact match against the name without that space returns false.
            Units.Add(1851879013, new UnitItem(1851879013, Race.None, "阿卡那瑟德掘地者 ", @"ReplaceableTextures\CommandButtons\BTNArachnathid.blp", "", "雇用阿卡那瑟德掘地者 ", "\"中型的远程攻击单位，具有浸毒武器和暗影突袭技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1851879023, new UnitItem(1851879023, Race.None, "阿卡那瑟德领主", @"ReplaceableTextures\CommandButtons\BTNArachnathidpurple.blp", "", "雇用阿卡那瑟德领主", "\"重型的近战单位，具有命令光环。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852206962, new UnitItem(1852206962, Race.None, "无名骗士", @"ReplaceableTextures\CommandButtons\BTNFacelessOne.blp", "", "雇用无名骗士", "\"重型的近战单位，具有净化和诅咒技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852206964, new UnitItem(1852206964, Race.None, "无名恐怖者", @"ReplaceableTextures\CommandButtons\BTNFacelessOne.blp", "", "雇用无名恐怖者", "\"重型的远程攻击单位，能发射闪电攻击，同时具有睡眠和魔法护盾技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852206948, new UnitItem(1852206948, Race.None, "无名死灵", @"ReplaceableTextures\CommandButtons\BTNFacelessOne.blp", "", "雇用无名死灵", "\"重型的远程攻击，能进行闪电攻击，施放沉默魔法和操纵死尸技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853186667, new UnitItem(1853186667, Race.None, "无敌黑暗猎人", @"ReplaceableTextures\CommandButtons\BTNUnbroken.blp", "", "雇用无敌黑暗猎人", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853186674, new UnitItem(1853186674, Race.None, "无敌狂暴者", @"ReplaceableTextures\CommandButtons\BTNUnbroken.blp", "", "雇用无敌狂暴者", "\"中型的近战单位。能施放诱捕技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853186679, new UnitItem(1853186679, Race.None, "无敌黑暗舞者", @"ReplaceableTextures\CommandButtons\BTNUnbroken.blp", "", "雇用无敌黑暗舞者", "\"中型近战单位，具有邪恶狂热技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852861538, new UnitItem(1852861538, Race.None, "北极熊", @"ReplaceableTextures\CommandButtons\BTNFrostBear.blp", "", "雇用北极熊", "\"中型近战两栖单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852861543, new UnitItem(1852861543, Race.None, "巨型北极熊", @"ReplaceableTextures\CommandButtons\BTNFrostBear.blp", "", "雇用巨型北极熊", "\"重型近战两栖单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            // The three 水奴 rows share name and tip. The first two also share icon and description,
            // while the third uses the shadow-caster icon and a ranged-unit description. Their
            // keys, 1852008051, 1853126515 and 1853058675, are far apart.
            Units.Add(1852008051, new UnitItem(1852008051, Race.None, "水奴", @"ReplaceableTextures\CommandButtons\BTNMurgulTideWarrior.blp", "", "召唤水奴", "\"轻型近战两栖单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853126515, new UnitItem(1853126515, Race.None, "水奴", @"ReplaceableTextures\CommandButtons\BTNMurgulTideWarrior.blp", "", "召唤水奴", "\"轻型近战两栖单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1853058675, new UnitItem(1853058675, Race.None, "水奴", @"ReplaceableTextures\CommandButtons\BTNMurgulShadowCaster.blp", "", "召唤水奴", "\"中型远程攻击两栖单位，具有驱逐魔法及减速技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852207212, new UnitItem(1852207212, Race.None, "北极熊怪", @"ReplaceableTextures\CommandButtons\BTNPolarFurbolg.blp", "", "雇用北极熊怪", "\"中型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852207203, new UnitItem(1852207203, Race.None, "北极熊怪战士", @"ReplaceableTextures\CommandButtons\BTNPolarFurbolg.blp", "", "雇用北极熊怪战士", "\"重型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852207205, new UnitItem(1852207205, Race.None, "北极熊怪萨满长者", @"ReplaceableTextures\CommandButtons\BTNPolarFurbolgShaman.blp", "", "雇用北极熊怪萨满长者", "\"重型的远程攻击单位，具有霜冻新星和医疗波技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852207219, new UnitItem(1852207219, Race.None, "北极熊怪萨满", @"ReplaceableTextures\CommandButtons\BTNPolarFurbolgShaman.blp", "F", "雇用北极熊怪萨满(|cffffcc00F|r)", "\"中型的远程攻击单位，具有驱逐魔法和霜冻护甲技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852207221, new UnitItem(1852207221, Race.None, "北极熊怪乌萨战士", @"ReplaceableTextures\CommandButtons\BTNPolarFurbolgElder.blp", "", "雇用北极熊怪乌萨战士", "\"重型的近战单位，具有命令光环和战争践踏技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852207220, new UnitItem(1852207220, Race.None, "北极熊怪追踪者", @"ReplaceableTextures\CommandButtons\BTNPolarFurbolgTracker.blp", "", "雇用北极熊怪追踪者", "\"重型的近战单位，能减速敌人。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852272233, new UnitItem(1852272233, Race.None, "腐烂谷仓", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造腐烂谷仓", ""));
            Units.Add(1852274546, new UnitItem(1852274546, Race.None, "谷仓", @"ReplaceableTextures\CommandButtons\BTNGenericHumanBuilding.blp", "", "建造谷仓", ""));
            Units.Add(1853317937, new UnitItem(1853317937, Race.None, "双足飞龙牢笼", @"ReplaceableTextures\CommandButtons\BTNCage.blp", "", "建造双足飞龙牢笼", ""));
            Units.Add(1853317938, new UnitItem(1853317938, Race.None, "双足飞龙牢笼", @"ReplaceableTextures\CommandButtons\BTNCage.blp", "", "建造双足飞龙牢笼", ""));
            // This tip mixes an English phrase and a Chinese one, separated by a comma, and
            // highlights the letter V inside a word rather than in parentheses. The cold-chest tip
            // below puts the Chinese part first. Both are plain strings, so the mix of languages
            // is passed on unchanged.
            Units.Add(1852663670, new UnitItem(1852663670, Race.None, "魔法宝箱", @"ReplaceableTextures\CommandButtons\BTNMagicVault.blp", "V", "Purchase Magic |cffffcc00V|rault,建造魔法宝箱", "\"在每个盒子里面都藏着一个秘密。\""));
            Units.Add(1852404834, new UnitItem(1852404834, Race.None, "冰之宝盒", @"ReplaceableTextures\CommandButtons\BTNIcyTreasureBox.blp", "B", "购买冰之宝盒(|cffffcc00B|r),Build Treasure Box", "\"里面有着宝藏。\""));
            Units.Add(1852076655, new UnitItem(1852076655, Race.None, "耐瑟龙栖木", @"ReplaceableTextures\CommandButtons\BTNBlackDragonRoost.blp", "", "建造耐瑟龙之栖木", ""));
            Units.Add(1852862055, new UnitItem(1852862055, Race.None, "企鹅", @"ReplaceableTextures\CommandButtons\BTNPenguin.blp", "", "召唤企鹅", "\"能召唤出企鹅的灵魂来挽救你。\""));
            Units.Add(1852862071, new UnitItem(1852862071, Race.None, "企鹅", @"ReplaceableTextures\CommandButtons\BTNPenguin.blp", "", "召唤企鹅", "\"能召唤出企鹅的灵魂来挽救你。\""));
            // The icon file name contains an exclamation mark. In an @ verbatim string only a
            // doubled quote needs escaping, so the ! and the backslashes are taken literally.
            Units.Add(1852989812, new UnitItem(1852989812, Race.None, "老鼠", @"ReplaceableTextures\CommandButtons\BTNYouDirtyRat!.blp", "", "召唤老鼠", "\"召唤出老鼠的灵魂来挽救你。\""));
            Units.Add(1853058671, new UnitItem(1853058671, Race.None, "雪鹰", @"ReplaceableTextures\CommandButtons\BTNSnowOwl.blp", "", "召唤雪鹰", "\"召唤出雪鹰的灵魂来挽救你。\""));
            Units.Add(1852203634, new UnitItem(1852203634, Race.None, "野猪", @"ReplaceableTextures\CommandButtons\BTNFelBoar.blp", "", "召唤野猪", "\"召唤出野猪的灵魂来挽救你。\""));
            Units.Add(1852077933, new UnitItem(1852077933, Race.None, "沙丘之虫", @"ReplaceableTextures\CommandButtons\BTNDuneWorm.blp", "", "呼出沙丘之虫", "\"召唤沙丘之虫的灵魂来保护你。\""));
            // This 小孩 row and the 村民 row after it repeat names, tips and descriptions of the
            // earlier villager rows under new keys and icon files whose names end in a digit. Only
            // key and icon separate the old and new pairs.
            Units.Add(1853254450, new UnitItem(1853254450, Race.None, "小孩", @"ReplaceableTextures\CommandButtons\BTNVillagerKid2.blp", "", "雇用村民", "\"一个小村民。\""));
            Units.Add(1853254706, new UnitItem(1853254706, Race.None, "村民", @"ReplaceableTextures\CommandButtons\BTNVillagerMan1.blp", "", "雇用村民", "\"一个热心的村民。\""));
            Units.Add(1853517677, new UnitItem(1853517677, Race.None, "僵尸", @"ReplaceableTextures\CommandButtons\BTNZombie.blp", "", "召唤僵尸", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852860012, new UnitItem(1852860012, Race.None, "狂暴野兽", @"ReplaceableTextures\CommandButtons\BTNPurpleFelhound.blp", "F", "召唤狂暴野兽(|cffffcc00F|r)", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852860013, new UnitItem(1852860013, Race.None, "狂暴洗劫者", @"ReplaceableTextures\CommandButtons\BTNPurpleFelhound.blp", "", "召唤狂暴洗劫者", "\"重型近战单位，可以施放黑暗之箭及吞噬魔法。|n|n|cffffcc00攻击陆地单位。|r\""));
            Units.Add(1852076398, new UnitItem(1852076398, Race.None, "女妖精", @"ReplaceableTextures\CommandButtons\BTNDemoness.blp", "", "雇用女妖精", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852076406, new UnitItem(1852076406, Race.None, "恶男", @"ReplaceableTextures\CommandButtons\BTNBlueDemoness.blp", "", "雇用恶男", "\"中型近战单位，可以施放沉默魔法。|n|n|cffffcc00攻击陆地单位。|r\""));
            Units.Add(1852076404, new UnitItem(1852076404, Race.None, "恶妇", @"ReplaceableTextures\CommandButtons\BTNDemoness.blp", "", "雇用恶妇", "\"重型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852076400, new UnitItem(1852076400, Race.None, "痛苦少女", @"ReplaceableTextures\CommandButtons\BTNBlueDemoness.blp", "", "雇用痛苦少女", "\"重型近战单位，可以施放生命汲取和暗影突袭技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852076403, new UnitItem(1852076403, Race.None, "苦难女王", @"ReplaceableTextures\CommandButtons\BTNBlueDemoness.blp", "", "雇用苦难女王", "\"重型近战单位，有死亡缠绕，邪恶光环和符咒技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852663600, new UnitItem(1852663600, Race.None, "穆格尔小屋", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造穆格尔小屋", ""));
            Units.Add(1852663601, new UnitItem(1852663601, Race.None, "穆格尔小屋", @"ReplaceableTextures\CommandButtons\BTNGenericCreepBuilding.blp", "", "建造穆格尔小屋", ""));
            Units.Add(1852204917, new UnitItem(1852204917, Race.None, "狂暴守卫", @"ReplaceableTextures\CommandButtons\BTNFelGuard.blp", "", "雇用狂暴守卫", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852204898, new UnitItem(1852204898, Race.None, "血恶魔", @"ReplaceableTextures\CommandButtons\BTNFelGuard.blp", "", "雇用血恶魔", "\"中型近战单位。有分裂攻击技能。|n|n|cffffcc00攻击陆地单位。|r\""));
            Units.Add(1852206966, new UnitItem(1852206966, Race.None, "领主", @"ReplaceableTextures\CommandButtons\BTNFelGuardBlue.blp", "", "雇用领主", "\"重型近战单位，有分裂攻击，吸血光环和恐怖嚎叫技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852403299, new UnitItem(1852403299, Race.None, "地狱火机关人", @"ReplaceableTextures\CommandButtons\BTNInfernalCannon.blp", "", "雇用地狱火机关人", "\"中型远程单位，能射出炽烈之箭。|n|n|cffffcc00能攻击陆地和空中单位。|r\""));
            Units.Add(1852403309, new UnitItem(1852403309, Race.None, "地狱火机械人", @"ReplaceableTextures\CommandButtons\BTNInfernalCannon.blp", "", "雇用地狱火机械人", "\"重型远程单位，能射出炽烈之箭。可以施放火焰呼吸。|n|n|cffffcc00能攻击陆地和空中单位。|r\""));
            Units.Add(1852403297, new UnitItem(1852403297, Race.None, "地狱战舰", @"ReplaceableTextures\CommandButtons\BTNInfernalFlameCannon.blp", "", "雇用地狱战舰", "\"重型远程攻击单位，能发射炽烈之箭。可以施放地狱火。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852076646, new UnitItem(1852076646, Race.None, "达拉内尔守卫", @"ReplaceableTextures\CommandButtons\BTNDranai.blp", "", "雇用达拉内尔守卫", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852076656, new UnitItem(1852076656, Race.None, "达拉内尔护卫", @"ReplaceableTextures\CommandButtons\BTNDranai.blp", "", "雇用达拉内尔护卫", "\"轻型近战单位，有诱捕技能。|n|n|cffffcc00攻击陆地单位。|r\""));
            Units.Add(1852076663, new UnitItem(1852076663, Race.None, "达拉内尔哨兵", @"ReplaceableTextures\CommandButtons\BTNDranai.blp", "", "雇用达拉内尔哨兵", "\"轻型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852076644, new UnitItem(1852076644, Race.None, "达拉内尔暗黑屠杀者", @"ReplaceableTextures\CommandButtons\BTNDranai.blp", "S", "雇用达拉内尔黑暗屠杀者(|cffffcc00S|r)", "\"中型近战单位，有献祭技能。|n|n|cffffcc00攻击陆地单位。|r\""));
            Units.Add(1852076660, new UnitItem(1852076660, Race.None, "达拉内尔漫步者", @"ReplaceableTextures\CommandButtons\BTNDranai.blp", "", "雇用达拉内尔漫步者", "\"重型的近战单位。具有隐形，诱捕和闪避技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852076654, new UnitItem(1852076654, Race.None, "达拉内尔辩护者", @"ReplaceableTextures\CommandButtons\BTNDranai.blp", "", "雇用达拉内尔辩护者", "\"重型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852076653, new UnitItem(1852076653, Race.None, "达拉内尔信徒", @"ReplaceableTextures\CommandButtons\BTNDranaiMage.blp", "D", "雇用达拉内尔信徒(|cffffcc00D|r)", "\"轻型远程单位，可以施放治疗。|n|n|cffffcc00攻击陆地和空中单位。|r\""));
            Units.Add(1852076648, new UnitItem(1852076648, Race.None, "达拉内尔先驱", @"ReplaceableTextures\CommandButtons\BTNDranaiMage.blp", "", "雇用达拉内尔先驱", "\"中型远程单位，有嗜血术和瓦解光线技能。|n|n|cffffcc00攻击陆地和空中单位。|r\""));
            Units.Add(1852076659, new UnitItem(1852076659, Race.None, "达拉内尔先知", @"ReplaceableTextures\CommandButtons\BTNDranaiMage.blp", "", "雇用达拉内尔先知", "\"重型远程攻击单位，具有辉煌光环。 可以施放减速和医疗波技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853252716, new UnitItem(1853252716, Race.None, "小型虚无行者", @"ReplaceableTextures\CommandButtons\BTNVoidWalker.blp", "", "雇用小型虚无行者", "\"轻型的远程攻击单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853252727, new UnitItem(1853252727, Race.None, "虚无行者", @"ReplaceableTextures\CommandButtons\BTNVoidWalker.blp", "V", "雇用虚无行者(|cffffcc00V|r)", "\"轻型远程单位，有冰冻之箭。|n|n|cffffcc00攻击陆地和空中单位。|r\""));
            // Both void-walker rows here use the letter V, each repeated in its own tip.
            // Neighbouring rows can share a letter just as distant ones do.
            Units.Add(1853252711, new UnitItem(1853252711, Race.None, "巨大虚无行者长老", @"ReplaceableTextures\CommandButtons\BTNVoidWalker.blp", "V", "雇用巨大虚无行者(|cffffcc00V|r)", "\"重型远程攻击单位。可以施放闪电链和霜冻护甲技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1853252709, new UnitItem(1853252709, Race.None, "虚无行者长老", @"ReplaceableTextures\CommandButtons\BTNVoidWalker.blp", "", "雇用虚无行者长老", "\"重型远程攻击单位，可以施放吞噬魔法和叉状闪电技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852729460, new UnitItem(1852729460, Race.None, "耐瑟幼龙", @"ReplaceableTextures\CommandButtons\BTNNetherDragon.blp", "H", "雇用耐瑟幼龙(|cffffcc00H|r)", "\"小型的远程攻击飞行单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852728427, new UnitItem(1852728427, Race.None, "耐瑟蜉蝣", @"ReplaceableTextures\CommandButtons\BTNNetherDragon.blp", "K", "雇用耐瑟蜉蝣(|cffffcc00K|r)", "\"重型远程飞行单位。|n|n|cffffcc00攻击陆地和空中单位。|r\""));
            Units.Add(1852728434, new UnitItem(1852728434, Race.None, "耐瑟龙", @"ReplaceableTextures\CommandButtons\BTNNetherDragon.blp", "D", "雇用耐瑟龙(|cffffcc00D|r)", "\"重型远程飞行单位，可以残废敌人并且对魔法免疫。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852142195, new UnitItem(1852142195, Race.None, "埃瑞达男巫", @"ReplaceableTextures\CommandButtons\BTNEredarWarlockPurple.blp", "", "雇用埃瑞达男巫", "\"轻型远程攻击单位，可以施放驱逐魔法和睡眠技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The hyphen in 埃瑞达-信魔者 is part of the text in both the name and the tip. It is an
            // ordinary character and is not interpreted anywhere in this method.
            Units.Add(1852142180, new UnitItem(1852142180, Race.None, "埃瑞达-信魔者", @"ReplaceableTextures\CommandButtons\BTNEredarWarlockPurple.blp", "", "雇用埃瑞达-信魔者", "\"重型远程攻击单位，可以施放寄生虫和霹雳闪电技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1852142199, new UnitItem(1852142199, Race.None, "埃瑞达法师", @"ReplaceableTextures\CommandButtons\BTNEredarWarlockPurple.blp", "", "雇用埃瑞达法师", "\"重型远程单位，有重击技能。可以施放痛苦之指和魔力护盾。|n|n|cffffcc00攻击陆地和空中单位。|r\""));
            Units.Add(1852794735, new UnitItem(1852794735, Race.None, "石槌食人魔", @"ReplaceableTextures\CommandButtons\BTNOneHeadedOgre.blp", "", "雇用石槌食人魔", "\"强大的战士。 虽然有勇无谋，却是一部优秀的战争机器。能施放诱捕技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852794734, new UnitItem(1852794734, Race.None, "石槌法师", @"ReplaceableTextures\CommandButtons\BTNOneHeadedOgre.blp", "", "雇用石槌法师", "\"强大的魔法师。智慧而又果断，这些食人魔法师以神秘的魔法支持着他们的战士同胞。具有咆哮技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1852794721, new UnitItem(1852794721, Race.None, "石槌酋长", @"ReplaceableTextures\CommandButtons\BTNArmoredOge.blp", "", "雇用石槌酋长", "\"食人魔之王。这强壮的食人魔可以徒手撕裂猛兽。具有嘲讽，重击和耐久光环技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            // The draenei hut rows carry a tip and a one-sentence description, whereas most
            // building rows have an empty description. The chief's-hut tip has no 建造 verb and
            // repeats the name.
            Units.Add(1852074032, new UnitItem(1852074032, Race.None, "达拉内尔小屋", @"ReplaceableTextures\CommandButtons\BTNDranaiHut.blp", "", "建造达拉内尔小屋", "\"一个简陋的达拉内尔农家小屋。\""));
            Units.Add(1852074033, new UnitItem(1852074033, Race.None, "达拉内尔小屋", @"ReplaceableTextures\CommandButtons\BTNDranaiHut.blp", "", "建造达拉内尔小屋", "\"一个简陋的达拉内尔农家小屋。\""));
            Units.Add(1852072808, new UnitItem(1852072808, Race.None, "达拉内尔酋长之屋", @"ReplaceableTextures\CommandButtons\BTNDranaiChiefHut.blp", "", "达拉内尔酋长之屋", "\"达拉内尔酋长之屋。\""));
            Units.Add(1852467042, new UnitItem(1852467042, Race.None, "怒之丛林漫步者", @"ReplaceableTextures\CommandButtons\BTNJungleBeast.blp", "", "召唤怒之丛林漫步者", "\"重型近战单位，能重击对手。|n|n|cffffcc00攻击地面单位。|r\""));
            Units.Add(1852467041, new UnitItem(1852467041, Race.None, "丛林漫步者长老", @"ReplaceableTextures\CommandButtons\BTNJungleBeast.blp", "", "召唤丛林漫步者长老", "\"重型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            // This is the last neutral row. The Night Elf region below starts a new key span,
            // 1700… to 1702…, apart from one row.
            Units.Add(1852466993, new UnitItem(1852466993, Race.None, "丛林漫步者", @"ReplaceableTextures\CommandButtons\BTNJungleBeast.blp", "", "召唤丛林漫步者", "\"中型的近战单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            #endregion
            #region 暗夜精灵单位

            // Night Elf region: 22 rows, each passing Race.NightElf. The rows cover ordinary
            // units, alternate forms, one entry with a passive-button icon, and ships, all passed
            // through the same seven-argument UnitItem shape.
            Units.Add(1700946284, new UnitItem(1700946284, Race.NightElf, "投刃车", @"ReplaceableTextures\CommandButtons\BTNGlaiveThrower.blp", "T", "训练投刃车(|cffffcc00T|r)", "\"远距离的攻城武器。对付建筑物特别地有效。还能得到穿刺剑刃的升级。从而能攻击树木。|n|n|cffffcc00能攻击地面单位和树木。|r\""));
            Units.Add(1701013613, new UnitItem(1701013613, Race.NightElf, "奇美拉", @"ReplaceableTextures\CommandButtons\BTNChimaera.blp", "C", "训练奇美拉(|cffffcc00C|r)", "\"双头飞龙。能学到腐蚀喷吐技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1701080931, new UnitItem(1701080931, Race.NightElf, "利爪德鲁伊", @"ReplaceableTextures\CommandButtons\BTNDruidOfTheClaw.blp", "C", "训练利爪德鲁伊(|cffffcc00C|r)", "\"近战型的魔法施放单位。一开始能施放咆哮技能，从而增加攻击力。随后还能学习到生命恢复，变熊和利爪之痕技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            // The bear-form row repeats its base druid's name, letter, tip and description, and
            // differs only in key and icon. The raven-form row two below does the same for the
            // talon druid, so in each pair the icon path is the only visible difference.
            Units.Add(1701077869, new UnitItem(1701077869, Race.NightElf, "利爪德鲁伊", @"ReplaceableTextures\CommandButtons\BTNBearForm.blp", "C", "训练利爪德鲁伊(|cffffcc00C|r)", "\"近战型的魔法施放单位。一开始能施放咆哮技能，从而增加攻击力。随后还能学习到生命恢复，变熊和利爪之痕技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1701080948, new UnitItem(1701080948, Race.NightElf, "猛禽德鲁伊", @"ReplaceableTextures\CommandButtons\BTNDruidOfTheTalon.blp", "T", "训练猛禽德鲁伊(|cffffcc00T|r)", "\"灵活的魔法单位。一开始就能施放精灵之火，从而能降低某个单位的护甲并让其不能隐形。随后还能学习到风暴之鸦，飓风和猛禽之痕技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1701082221, new UnitItem(1701082221, Race.NightElf, "猛禽德鲁伊", @"ReplaceableTextures\CommandButtons\BTNRavenForm.blp", "T", "训练猛禽德鲁伊(|cffffcc00T|r)", "\"灵活的魔法单位。一开始就能施放精灵之火，从而能降低某个单位的护甲并让其不能隐形。随后还能学习到风暴之鸦，飓风和猛禽之痕技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The wisp description has one |n and no highlighted closing line. Its text has the
            // same shape as the Human flying-machine row, but with the marked line left out.
            Units.Add(1702327152, new UnitItem(1702327152, Race.NightElf, "小精灵", @"ReplaceableTextures\CommandButtons\BTNWisp.blp", "W", "训练小精灵(|cffffcc00W|r)", "\"暗夜精灵族基本的工人单位。能采集金矿和木材。还能建造精灵族的建筑物并进行修理更新。|n能自我爆炸从而伤害到周围被召唤出来的单位并吸收一定范围内所有单位的魔法值。\""));
            Units.Add(1702061422, new UnitItem(1702061422, Race.NightElf, "女猎手", @"ReplaceableTextures\CommandButtons\BTNHuntress.blp", "H", "训练女猎手(|cffffcc00H|r)", "\"灵活的远程攻击单位，能学习到哨兵和月刃技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1700885091, new UnitItem(1700885091, Race.NightElf, "弓箭手", @"ReplaceableTextures\CommandButtons\BTNArcher.blp", "A", "训练弓箭手(|cffffcc00A|r)", "\"基本的远程攻击单位。拥有艾鲁尼之优雅技能。能学习到射击术，硬弓和驯服角鹰兽这三项技能。|n|n|cffffcc00能攻击地面和空中单位。|r \""));
            Units.Add(1701081721, new UnitItem(1701081721, Race.NightElf, "树妖", @"ReplaceableTextures\CommandButtons\BTNDryad.blp", "D", "训练树妖(|cffffcc00D|r)", "\"她的毒性攻击能减慢敌人的速度并慢慢地消耗敌人的生命值。她还具有驱魔技能和魔法免疫技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The Ent and the two vengeance rows below it carry names and icons only, with letter,
            // tip and description empty.
            Units.Add(1701212014, new UnitItem(1701212014, Race.NightElf, "树人", @"ReplaceableTextures\CommandButtons\BTNEnt.blp", "", "", ""));
            Units.Add(1701341552, new UnitItem(1701341552, Race.NightElf, "角鹰兽", @"ReplaceableTextures\CommandButtons\BTNHippogriff.blp", "H", "训练角鹰兽(|cffffcc00H|r)", "\"近战型飞行单位。能学习到驯服角鹰兽技能。|n|n|cffffcc00能攻击空中单位。|r\""));
            Units.Add(1701343346, new UnitItem(1701343346, Race.NightElf, "角鹰兽骑士", @"ReplaceableTextures\CommandButtons\BTNHippogriffRider.blp", "R", "骑乘角鹰兽(|cffffcc00R|r)", "\"弓箭手骑乘在了角鹰兽上面就成为了角鹰兽骑士。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1702064246, new UnitItem(1702064246, Race.NightElf, "复仇天神", @"ReplaceableTextures\CommandButtons\BTNSpiritOfVengeance.blp", "", "", ""));
            Units.Add(1702258030, new UnitItem(1702258030, Race.NightElf, "复仇之魂", @"ReplaceableTextures\CommandButtons\BTNAvengingWatcher.blp", "", "", ""));
            Units.Add(1701672039, new UnitItem(1701672039, Race.NightElf, "山岭巨人", @"ReplaceableTextures\CommandButtons\BTNMountainGiant.blp", "G", "训练山岭巨人(|cffffcc00G|r)", "\"大型的近战单位，善于吸收敌人的进攻。具有嘲讽和拔树技能。也能学习到硬化皮肤和抗性皮肤这两个技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1701209202, new UnitItem(1701209202, Race.NightElf, "精灵龙", @"ReplaceableTextures\CommandButtons\BTNFaerieDragon.blp", "F", "训练精灵龙(|cffffcc00F|r)", "\"小型的飞行单位，擅长伤害敌人的魔法单位。具有变相移动，魔力之焰和魔法免疫技能。|n|n|Cffffcc00能攻击地面和空中单位。|r\""));
            // This row takes its icon from PassiveButtons rather than CommandButtons. Its key,
            // 1097428336, is the smallest literal in the method, far below the 1700…–1702… span of
            // its neighbours. It still passes Race.NightElf, and its name and tip are the same
            // text.
            Units.Add(1097428336, new UnitItem(1097428336, Race.NightElf, "穿刺剑刃", @"ReplaceableTextures\PassiveButtons\PASBTNVorpalBlades.blp", "", "穿刺剑刃", "\"使得投刃车发射出去的剑刃能刺穿敌人而伤害到站在后面的其他单位。同时使得投刃车能攻击树木。\""));
            Units.Add(1702130291, new UnitItem(1702130291, Race.NightElf, "暗夜精灵族运输船", @"ReplaceableTextures\CommandButtons\BTNNightElfTransport.blp", "T", "雇用暗夜精灵族运输船(|cffffcc00T|r)", "\"能够运送单位的运输船。\""));
            Units.Add(1701078387, new UnitItem(1701078387, Race.NightElf, "暗夜精灵族护卫舰", @"ReplaceableTextures\CommandButtons\BTNNightElfDestroyer.blp", "F", "雇用护卫舰(|cffffcc00F|r)", "\"多功能的战斗舰船，擅长于攻击空中单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1700950888, new UnitItem(1700950888, Race.NightElf, "暗夜精灵族战舰", @"ReplaceableTextures\CommandButtons\BTNNightElfBattleCruiser.blp", "B", "雇用战舰(|cffffcc00B|r)", "\"强大的攻城舰船，能够很好地攻击地面建筑物和敌人的船只。|n|n|cffffcc00攻击地面单位。|r\""));
            // The Night Elf shipyard has an empty letter with a filled tip and description, the
            // same shape as the Human shipyard row. This is the last row of the region.
            Units.Add(1702062201, new UnitItem(1702062201, Race.NightElf, "暗夜精灵族船坞", @"ReplaceableTextures\CommandButtons\BTNNightElfShipyard.blp", "", "建造暗夜精灵族船坞", "\"船只建造工厂。能建造出暗夜精灵族的运输船，护卫舰和战舰。\""));

            #endregion
            #region 兽族单位

            // Orc region: 27 rows, each passing Race.Orc, with keys from 1868656231 to 1870100854.
            // This first row carries only a name and an icon, like the other ward and summon rows
            // in this region.
            Units.Add(1868656231, new UnitItem(1868656231, Race.Orc, "远古守护者", @"ReplaceableTextures\CommandButtons\BTNGuardianWard.blp", "", "", ""));
            Units.Add(1868783988, new UnitItem(1868783988, Race.Orc, "粉碎者", @"ReplaceableTextures\CommandButtons\BTNDemolisher.blp", "D", "训练粉碎者(|cffffcc00D|r)", "\"远程攻城武器。对建筑很有效，但缓慢而昂贵。可以学会燃烧之油技能。|n|n|cffffcc00攻击地面单位和树木。|r\""));
            Units.Add(1868853091, new UnitItem(1868853091, Race.Orc, "巨魔巫医", @"ReplaceableTextures\CommandButtons\BTNWitchDoctor.blp", "W", "训练巨魔巫医(|cffffcc00W|r)", "\"魔法单位，一开始能施放岗哨魔法，从而能侦察到一定的区域。随后这种单位还能学习到静止陷阱和治疗守卫。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1868921189, new UnitItem(1868921189, Race.Orc, "岗哨守卫", @"ReplaceableTextures\CommandButtons\BTNSentryWard.blp", "", "", ""));
            Units.Add(1869050485, new UnitItem(1869050485, Race.Orc, "兽族步兵", @"ReplaceableTextures\CommandButtons\BTNGrunt.blp", "G", "训练兽族步兵(|cffffcc00G|r)", "\"基本的兽族地面单位。能得到狂暴力量的升级。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1869116782, new UnitItem(1869116782, Race.Orc, "巨魔猎头者", @"ReplaceableTextures\CommandButtons\BTNHeadhunter.blp", "T", "训练巨魔猎头者(|cffffcc00T|r)", "\"能有效对空的单位。能学习到巨魔再生和狂暴愤怒技能。|n|n|cffffcc00能攻击地面和空中单位。|r \""));
            // This row shares the letter T with the headhunter row above and repeats it in its own
            // tip. The descriptions of both rows end with |r, then a space, then the closing
            // quote, and that space is stored with the text.
            Units.Add(1869898347, new UnitItem(1869898347, Race.Orc, "巨魔狂暴战士", @"ReplaceableTextures\CommandButtons\BTNHeadHunterBerserker.blp", "T", "训练巨魔狂暴战士(|cffffcc00T|r)", "\"能有效对空的投矛战士，拥有狂暴愤怒技能，从而增加了攻击力但是也会因此而受到额外的伤害。能学习巨魔再生技能。|n|n|cffffcc00能攻击地面和空中单位。|r \""));
            Units.Add(1869117284, new UnitItem(1869117284, Race.Orc, "治疗守卫", @"ReplaceableTextures\CommandButtons\BTNHealingWard.blp", "", "", ""));
            Units.Add(1869311844, new UnitItem(1869311844, Race.Orc, "科多兽", @"ReplaceableTextures\CommandButtons\BTNKotoBeast.blp", "K", "训练科多兽(|cffffcc00K|r)", "\"笨重的战争野兽，上面骑着一个兽族鼓手。能学到战鼓和吞噬技能。战鼓能提高周围单位的攻击力，它本身也能进行升级。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1869636975, new UnitItem(1869636975, Race.Orc, "苦工", @"ReplaceableTextures\CommandButtons\BTNPeon.blp", "P", "训练苦工(|cffffcc00P|r)", "\"兽族的基本工人单位。能采集黄金和木材。还能建造建筑物和进行修理。在钻入地洞以后还能对来犯的敌人进行反击。|n|n|cffffcc00能攻击地面单位和树木。|r\""));
            Units.Add(1869767017, new UnitItem(1869767017, Race.Orc, "掠夺者", @"ReplaceableTextures\CommandButtons\BTNRaider.blp", "R", "训练掠夺者(|cffffcc00R|r)", "\"一种机动性很强的狼骑士。对付建筑物特别的有效，能学习到诱捕技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            // This tip has no leading verb and puts a space between the name and the highlighted
            // letter. Tip layout is not uniform even within one race.
            Units.Add(1869834349, new UnitItem(1869834349, Race.Orc, "萨满祭司", @"ReplaceableTextures\CommandButtons\BTNShaman.blp", "S", "萨满祭司 (|cffffcc00S|r)", "\"魔法单位。一开始能施放净化技能，从而能固定住敌人和驱逐其身上的魔法效果。随后还能学习到闪电护盾和嗜血术。|n|n|cffffcc00能攻击地面单位和空中单位。|r\""));
            // The three spirit-wolf rows use consecutive keys, 1869838129 to 1869838131, and the
            // three serpent-ward rows below do the same from 1869836337. The serpent wards also
            // share one name, so only the key separates them.
            Units.Add(1869838129, new UnitItem(1869838129, Race.Orc, "幽魂之狼", @"ReplaceableTextures\CommandButtons\BTNSpiritWolf.blp", "", "", ""));
            Units.Add(1869838130, new UnitItem(1869838130, Race.Orc, "恐惧之狼", @"ReplaceableTextures\CommandButtons\BTNSpiritWolf.blp", "", "", ""));
            Units.Add(1869838131, new UnitItem(1869838131, Race.Orc, "阴影之狼", @"ReplaceableTextures\CommandButtons\BTNSpiritWolf.blp", "", "", ""));
            Units.Add(1869836337, new UnitItem(1869836337, Race.Orc, "毒蛇守卫", @"ReplaceableTextures\CommandButtons\BTNSerpentWard.blp", "", "", ""));
            Units.Add(1869836338, new UnitItem(1869836338, Race.Orc, "毒蛇守卫", @"ReplaceableTextures\CommandButtons\BTNSerpentWard.blp", "", "", ""));
            Units.Add(1869836339, new UnitItem(1869836339, Race.Orc, "毒蛇守卫", @"ReplaceableTextures\CommandButtons\BTNSerpentWard.blp", "", "", ""));
            Units.Add(1869898101, new UnitItem(1869898101, Race.Orc, "牛头人", @"ReplaceableTextures\CommandButtons\BTNTauren.blp", "T", "训练牛头人(|cffffcc00T|r)", "\"大型的单位，能学习到粉碎技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1869898354, new UnitItem(1869898354, Race.Orc, "巨魔蝙蝠骑士", @"ReplaceableTextures\CommandButtons\BTNTrollBatRider.blp", "B", "训练巨魔蝙蝠骑士(|cffffcc00B|r)", "\"轻型的飞行单位，有着出色的感官。擅长于摧毁敌人的建筑物，具有不稳定化合物技能，使得巨魔蝙蝠骑士能利用爆炸来伤害周围的空中单位。还能学习到液体炸弹和巨魔再生技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1870100854, new UnitItem(1870100854, Race.Orc, "风骑士", @"ReplaceableTextures\CommandButtons\BTNWyvernRider.blp", "W", "训练风骑士(|cffffcc00W|r)", "\"一种高度机动的飞行单位。特别擅长于侦察。能获得浸毒武器的升级。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1869901684, new UnitItem(1869901684, Race.Orc, "静止陷阱", @"ReplaceableTextures\CommandButtons\BTNStasisTrap.blp", "", "", ""));
            // This row and the next are identical except for their keys, 1869836407 and
            // 1869836397. Either key returns an item with the same name, icon, letter, tip and
            // description.
            Units.Add(1869836407, new UnitItem(1869836407, Race.Orc, "灵魂行者", @"ReplaceableTextures\CommandButtons\BTNSpiritWalker.blp", "T", "训练灵魂行者(|cffffcc00T|r)", "\"诡秘的牛头人法师。具有虚无形态技能，从而能让其对物理攻击免疫。还具有灵魂锁链技能，从而能对敌人进行连锁伤害。同时也能学习到消魔和先祖幽灵技能。|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1869836397, new UnitItem(1869836397, Race.Orc, "灵魂行者", @"ReplaceableTextures\CommandButtons\BTNSpiritWalker.blp", "T", "训练灵魂行者(|cffffcc00T|r)", "\"诡秘的牛头人法师。具有虚无形态技能，从而能让其对物理攻击免疫。还具有灵魂锁链技能，从而能对敌人进行连锁伤害。同时也能学习到消魔和先祖幽灵技能。|n|cffffcc00能攻击地面单位。|r\""));
            // The Orc shipyard uses the BTNGoblinShipyard icon path, the same string as the
            // neutral goblin-shipyard row, under a different name, race and key.
            Units.Add(1869834361, new UnitItem(1869834361, Race.Orc, "兽族船坞", @"ReplaceableTextures\CommandButtons\BTNGoblinShipyard.blp", "", "建造兽族船坞", "\"船只建造工厂。能建造出兽族的运输船，护卫舰和战舰。\""));
            Units.Add(1868722036, new UnitItem(1868722036, Race.Orc, "兽族运输船", @"ReplaceableTextures\CommandButtons\BTNOrcishTransport.blp", "T", "雇用运输船(|cffffcc00T|r)", "\"能够运送单位的运输船。\""));
            Units.Add(1868850547, new UnitItem(1868850547, Race.Orc, "兽族护卫舰", @"ReplaceableTextures\CommandButtons\BTNOrcDestroyer.blp", "F", "雇用护卫舰(|cffffcc00F|r)", "\"多功能的战斗舰船，擅长于攻击空中单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));

            #endregion
            #region 亡灵单位

            // Undead region: 26 rows, each passing Race.Undead, with keys from 1969316463 to
            // 1970627187. The letter C here also appears on neutral rows, since letters are not
            // unique across races.
            Units.Add(1969316719, new UnitItem(1969316719, Race.Undead, "侍僧", @"ReplaceableTextures\CommandButtons\BTNAcolyte.blp", "C", "训练侍僧(|cffffcc00C|r)", "\"不死族的基本工人单位。能召唤建筑物，采集黄金和进行修复工作。在牺牲深渊里牺牲以后侍僧还可以变为阴影。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1969316463, new UnitItem(1969316463, Race.Undead, "憎恶", @"ReplaceableTextures\CommandButtons\BTNAbomination.blp", "A", "训练憎恶(|cffffcc00A|r)", "\"重型的近战单位。能学习到疾病云雾和吞食尸体技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1969381742, new UnitItem(1969381742, Race.Undead, "女妖", @"ReplaceableTextures\CommandButtons\BTNBanshee.blp", "B", "训练女妖(|cffffcc00B|r)", "\"魔法单位，一开始能施放诅咒技能，从而让敌人有一定的概率击空。随后还能学习到反魔法外壳和占据魔法。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The two crypt-fiend rows share icon, letter F, tip and description, under keys
            // 1969451629 and 1969451641. Only their names and keys differ.
            Units.Add(1969451629, new UnitItem(1969451629, Race.Undead, "钻入地下的穴居恶魔", @"ReplaceableTextures\CommandButtons\BTNCryptFiend.blp", "F", "训练穴居恶魔(|cffffcc00F|r)", "\"远程攻击单位。能学习到蛛网和钻地技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1969451641, new UnitItem(1969451641, Race.Undead, "穴居恶魔", @"ReplaceableTextures\CommandButtons\BTNCryptFiend.blp", "F", "训练穴居恶魔(|cffffcc00F|r)", "\"远程攻击单位。能学习到蛛网和钻地技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Units.Add(1969648239, new UnitItem(1969648239, Race.Undead, "冰霜巨龙", @"ReplaceableTextures\CommandButtons\BTNFrostWyrm.blp", "F", "训练冰霜巨龙(|cffffcc00F|r)", "\"重型的飞行单位，能学习到冰冻喷吐技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1969709426, new UnitItem(1969709426, Race.Undead, "石像鬼", @"ReplaceableTextures\CommandButtons\BTNGargoyle.blp", "A", "训练石像鬼(|cffffcc00A|r)", "\"飞行单位。能学习到石像形态技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The stone-form row shares the letter A and the tip with the gargoyle row above, and
            // the abomination row also uses A. Three Undead rows use the same letter.
            Units.Add(1969713773, new UnitItem(1969713773, Race.Undead, "石像形态下的石像鬼", @"ReplaceableTextures\CommandButtons\BTNStoneForm.blp", "A", "训练石像鬼(|cffffcc00A|r)", "\"飞行单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1969711215, new UnitItem(1969711215, Race.Undead, "食尸鬼", @"ReplaceableTextures\CommandButtons\BTNGhoul.blp", "G", "训练食尸鬼(|cffffcc00G|r)", "\"基本的地面单位，也能采集木材。能学习到吞食尸体和食尸鬼狂热技能。|n|n|cffffcc00能攻击地面单位和树木。|r\""));
            Units.Add(1970169187, new UnitItem(1970169187, Race.Undead, "不死族巫师", @"ReplaceableTextures\CommandButtons\BTNNecromancer.blp", "N", "训练不死族巫师(|cffffcc00N|r)", "\"一种魔法单位。一开始能施放复活死尸技能。随后还能学习到邪恶狂热和残废技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The skeleton-warrior and skeleton-mage rows have 召唤 tips and empty descriptions. The
            // plague-cloud row between them has a name and icon only.
            Units.Add(1970498405, new UnitItem(1970498405, Race.Undead, "骷髅战士", @"ReplaceableTextures\CommandButtons\BTNSkeletonWarrior.blp", "", "召唤骷髅战士", ""));
            // Like the Night Elf passive row, this row takes its icon from PassiveButtons. Its
            // text fields are all empty, so only its name, icon and key tell it apart from the
            // other rows.
            Units.Add(1970302055, new UnitItem(1970302055, Race.Undead, "疾病云雾", @"ReplaceableTextures\PassiveButtons\PASBTNPlagueCloud.blp", "", "", ""));
            Units.Add(1970498413, new UnitItem(1970498413, Race.Undead, "骷髅魔法师", @"ReplaceableTextures\CommandButtons\BTNSkeletonMage.blp", "", "召唤骷髅魔法师", ""));
            Units.Add(1970107511, new UnitItem(1970107511, Race.Undead, "绞肉车", @"ReplaceableTextures\CommandButtons\BTNMeatWagon.blp", "M", "训练绞肉车(|cffffcc00M|r)", "\"能存放尸体，也是一种远程的攻城武器。对付建筑物特别地有效，但是自己本身也移动缓慢而容易遭受攻击。还能学习到疾病云雾技能。|n|n|cffffcc00能攻击地面单位和树木。|r\""));
            Units.Add(1970497636, new UnitItem(1970497636, Race.Undead, "阴影", @"ReplaceableTextures\CommandButtons\BTNShade.blp", "", "训练阴影", "\"一种隐形单位，能看见其他的隐形单位，但是没有进攻能力。\""));
            // The five scarab rows use two names, 腐尸甲虫 and 钻入地下的腐尸甲虫, all with one icon and empty
            // text. Their keys fall into two pairs, 1969451825–1969451827 and
            // 1969451842–1969451843, matching the two names.
            Units.Add(1969451825, new UnitItem(1969451825, Race.Undead, "腐尸甲虫", @"ReplaceableTextures\CommandButtons\BTNCarrionScarabs.blp", "", "", ""));
            Units.Add(1969451826, new UnitItem(1969451826, Race.Undead, "腐尸甲虫", @"ReplaceableTextures\CommandButtons\BTNCarrionScarabs.blp", "", "", ""));
            Units.Add(1969451842, new UnitItem(1969451842, Race.Undead, "钻入地下的腐尸甲虫", @"ReplaceableTextures\CommandButtons\BTNCarrionScarabs.blp", "", "", ""));
            Units.Add(1969451827, new UnitItem(1969451827, Race.Undead, "腐尸甲虫", @"ReplaceableTextures\CommandButtons\BTNCarrionScarabs.blp", "", "", ""));
            Units.Add(1969451843, new UnitItem(1969451843, Race.Undead, "钻入地下的腐尸甲虫", @"ReplaceableTextures\CommandButtons\BTNCarrionScarabs.blp", "", "", ""));
            Units.Add(1970040675, new UnitItem(1970040675, Race.Undead, "蝗虫", @"ReplaceableTextures\CommandButtons\BTNLocustSwarm.blp", "", "", ""));
            // The statue's tip begins with 建造 and carries the letter O. The destroyer row below
            // has a tip beginning 变形为 and the letter T. Within this region the verbs change with
            // the kind of entry.
            Units.Add(1970233971, new UnitItem(1970233971, Race.Undead, "十胜石雕像", @"ReplaceableTextures\CommandButtons\BTNObsidianStatue.blp", "O", "建造十胜石雕像(|cffffcc00O|r)", "\"一种坚固的雕像，能帮助你恢复自己部队的生命值和魔法值。具有灵魂触摸，枯萎精髓技能，还可以学习到破坏者形态技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1969386352, new UnitItem(1969386352, Race.Undead, "破坏者", @"ReplaceableTextures\CommandButtons\BTNDestroyer.blp", "T", "变形为破坏者(|cffffcc00T|r)", "\"巨大飞行单位，必须吞噬魔法才能保持其自己的魔法能量。特别擅长于伤害敌人的魔法单位和聚集在一起的敌军。具有魔法免疫，吞噬魔法，吸收魔法和毁灭之球技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Units.Add(1969385332, new UnitItem(1969385332, Race.Undead, "不死族运输船", @"ReplaceableTextures\CommandButtons\BTNUndeadTransport.blp", "T", "雇用运输船(|cffffcc00T|r)", "\"能够运送单位的运输船。\""));
            Units.Add(1969513843, new UnitItem(1969513843, Race.Undead, "不死族族护卫舰", @"ReplaceableTextures\CommandButtons\BTNUndeadDestroyer.blp", "F", "雇用驱逐舰(|cffffcc00F|r)", "\"多功能的战斗舰船，擅长于攻击空中单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // This is the final row, and the method returns right after it. A row appended below
            // it becomes the last one inserted. For a Dictionary-style Units, a key that repeats
            // any earlier literal would throw at that point, after all 535 earlier rows were
            // already added.
            Units.Add(1970627187, new UnitItem(1970627187, Race.Undead, "不死族战舰", @"ReplaceableTextures\CommandButtons\BTNUndeadBattleShip.blp", "B", "雇用战舰(|cffffcc00B|r)", "\"强大的攻城舰船能够很好地攻击地面建筑物和敌人的船只。|n|n|cffffcc00攻击地面单位。|r\""));
            #endregion
        }
    }
}
