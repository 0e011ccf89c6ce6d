/*
 * Fills the Items collection that MeleeMapItemData inherits from MapItemData with a fixed table of
 * ItemItem entries, one Items.Add call per entry: no input is read, no branch is taken and no
 * value is computed. Each call passes an integer key and a new ItemItem whose first argument
 * repeats that key, then Models.Enums.Race.None, a name, an integer, an icon path, a short string,
 * a label and a description. All strings are kept exactly as written, inline |…| markup and <…>
 * tokens included. Being private, LoadItems runs only when MeleeMapItemData itself calls it, and
 * Items holds none of these entries before that.
 */
using ObvaLin.Components.Models.GameItems;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Parsers
{
	/// <summary>
	/// 对弈练习地图物品信息
	/// </summary>
	public partial class MeleeMapItemData : MapItemData
	{
		/// <summary>
		/// 加载所有物品
		/// </summary>
		private void LoadItems()
		{
			// The key appears twice in every call, as the Add key and as the ItemItem's first
			// argument, and nothing here ties the two together, so an edit to one must be copied
			// to the other by hand. This first entry also shows the sparse form of the later
			// arguments: an empty sixth argument and a label that is just 购买 followed by the name.
			Items.Add(1836016756, new ItemItem(1836016756, Models.Enums.Race.None, "死亡面罩", 8, "ReplaceableTextures\\CommandButtons\\BTNMaskOfDeath.blp", "", "购买死亡面罩", "\"能使英雄的攻击将50%对敌人造成的伤害转换成自己的生命值。\""));
			// The sixth argument "P" is the same character that sits between |cffffcc00 and |r at
			// the end of the label; the two are separate literals, so changing one without the
			// other leaves them disagreeing. Entries with an empty sixth argument, like the one
			// above, have no such wrapped character in their label.
			Items.Add(1953197679, new ItemItem(1953197679, Models.Enums.Race.None, "能量之书", 8, "ReplaceableTextures\\CommandButtons\\BTNTomeRed.blp", "P", "购买能量之书(|cffffcc00P|r)", "\"能提高英雄1个等级。\""));
			// The claw family is spread through the table by the fourth argument rather than kept
			// together: +15 here with 7, +12 with 5, +9 with 3, +6 with 2 and +3 with 0. Their
			// keys are 1918989363, …366, …369, …411 and …414 for +3 to +15, steps of 3 except a
			// jump of 42 between +9 and +12, so a key cannot be worked out from the bonus in the
			// name.
			Items.Add(1918989414, new ItemItem(1918989414, Models.Enums.Race.None, "攻击之爪 +15", 7, "ReplaceableTextures\\CommandButtons\\BTNClawsOfAttack.blp", "", "购买攻击之爪 +15", "\"增加英雄15点的攻击力。\""));
			// Ring keys do run one apart: +1 to +5 use 1919182128 to 1919182132. The sixth
			// argument here is the digit "5" rather than a letter, and it reappears as the last
			// character before |r in the label, which carries the digit only inside that wrapped
			// span.
			Items.Add(1919182132, new ItemItem(1919182132, Models.Enums.Race.None, "守护指环 +5", 7, "ReplaceableTextures\\CommandButtons\\BTNRingGreen.blp", "5", "购买守护指环 +(|cffffcc005|r)", "\"能增加英雄5点的护甲\""));
			// Each description literal begins and ends with \", so the runtime string holds a
			// double-quote character at both ends; whatever displays or compares the eighth
			// argument sees those quotes as part of the text.
			Items.Add(1868984943, new ItemItem(1868984943, Models.Enums.Race.None, "霜冻之球", 7, "ReplaceableTextures\\CommandButtons\\BTNOrbOfFrost.blp", "R", "购买霜冻之球(|cffffcc00R|r)", "\"能让英雄的攻击带有6点的冷冻伤害。而且这种攻击在攻击空中单位的时候会变成远程攻击，还能在3秒内减慢敌人的进攻和移动速度。\""));
			// The label is a separate literal, not built from the name: here the text after 购买 in
			// the label is shorter than the name itself, so neither can be derived from the other
			// and both need editing when an entry is renamed.
			Items.Add(1684370275, new ItemItem(1684370275, Models.Enums.Race.None, "科勒恩的逃脱匕首", 7, "ReplaceableTextures\\CommandButtons\\BTNDaggerOfEscape.blp", "E", "购买逃脱匕首(|cffffcc00E|r)", "\"允许英雄传送一小段距离。\""));
			// The |n pairs inside descriptions are ordinary characters in a C# string, unlike the
			// \n escape; this method passes them through untouched, so any handling of them
			// belongs to whatever reads the eighth argument.
			Items.Add(1718051943, new ItemItem(1718051943, Models.Enums.Race.None, "恶魔雕像", 6, "ReplaceableTextures\\CommandButtons\\BTNDoomGuard.blp", "", "购买恶魔雕像", "\"召唤出一毁灭守卫来为你战斗。|n持续180秒。\""));
			// Icon paths are regular, non-verbatim literals, which is why each separator is
			// written \\; the runtime value has single backslashes,
			// ReplaceableTextures\CommandButtons\BTNInfernalStone.blp in this case.
			Items.Add(1768842867, new ItemItem(1768842867, Models.Enums.Race.None, "恶魔岩石", 6, "ReplaceableTextures\\CommandButtons\\BTNInfernalStone.blp", "", "购买恶魔岩石", "\"召唤一个地狱火从天而降，造成50点的伤害，并让敌方地面单位在4秒内处于昏晕状态。地狱火持续180秒。\""));
			// This key, 1936220530, is one below the 1936220531 of an entry much further down, yet
			// the two share no name, icon or fourth argument (6 against 1); nearby keys do not
			// mark related entries.
			Items.Add(1936220530, new ItemItem(1936220530, Models.Enums.Race.None, "冰冻碎片", 6, "ReplaceableTextures\\CommandButtons\\BTNIceShard.blp", "", "购买冰冻碎片", "\"召唤出一个冰冻幽灵。冰冻幽灵持续180秒。\""));
			Items.Add(1935765092, new ItemItem(1935765092, Models.Enums.Race.None, "操作死尸卷轴", 6, "ReplaceableTextures\\CommandButtons\\BTNSnazzyScrollPurple.blp", "", "购买操作死尸卷轴", "\"复活周围6个单位来为你战斗。持续时间为40秒。\""));
			// The name here and that of the entry keyed 1953461367 a little further on differ by a
			// single character, while their keys, icons and descriptions are unrelated; only the
			// keys separate them reliably.
			Items.Add(2003397732, new ItemItem(2003397732, Models.Enums.Race.None, "野性护身符", 6, "ReplaceableTextures\\CommandButtons\\BTNAmuletOftheWild.blp", "", "购买野性护身符", "\"召唤出一个熊怪战士。熊怪持续180秒。\""));
			Items.Add(1936880227, new ItemItem(1936880227, Models.Enums.Race.None, "复活卷轴", 6, "ReplaceableTextures\\CommandButtons\\BTNSnazzyScroll.blp", "", "购买复活卷轴", "\"能复活你6个死去的单位。\""));
			// This icon path is also used by the shadow orb fragment and all ten numbered shadow
			// orbs near the end, so icon paths cannot serve as identifiers; those eleven entries
			// have fourth argument 0 where this one has 6.
			Items.Add(1868850534, new ItemItem(1868850534, Models.Enums.Race.None, "黑暗之球", 6, "ReplaceableTextures\\CommandButtons\\BTNOrbOfDarkness.blp", "B", "购买黑暗之球(|cffffcc00B|r)", "\"增加英雄6点的攻击力。英雄的攻击也会在攻击空中单位的时候具有远程能力，而且如果一下子就杀死敌方某个单位的话，那么还会出现一个为你作战的黑暗之奴。黑暗之奴持续80秒。\""));
			// Same icon as the +5 ring above; the five rings share BTNRingGreen.blp and a label of
			// identical shape, differing only in name, key, fourth argument and the wrapped digit.
			Items.Add(1919182131, new ItemItem(1919182131, Models.Enums.Race.None, "守护指环 +4", 6, "ReplaceableTextures\\CommandButtons\\BTNRingGreen.blp", "4", "购买守护指环 +(|cffffcc004|r)", "\"增加英雄4点的护甲。\""));
			// This entry and the one keyed 1885695602 further down differ in fourth argument (6
			// and 3) and in the amount named in their descriptions, 250 against 150; both have an
			// empty sixth argument.
			Items.Add(1886219873, new ItemItem(1886219873, Models.Enums.Race.None, "魔法垂饰", 6, "ReplaceableTextures\\CommandButtons\\BTNPendantOfMana.blp", "", "购买魔法垂饰", "\"增加250点的魔法最大值。\""));
			Items.Add(1919448168, new ItemItem(1919448168, Models.Enums.Race.None, "卡嘉医疗宝石", 6, "ReplaceableTextures\\CommandButtons\\BTNPeriapt1.blp", "H", "购买卡嘉医疗宝石(|cffffcc00H|r)", "\"增加300点的生命值。\""));
			Items.Add(1936943468, new ItemItem(1936943468, Models.Enums.Race.None, "沉默权杖", 6, "ReplaceableTextures\\CommandButtons\\BTNStaffOfSilence.blp", "E", "购买沉默权杖(|cffffcc00E|r)", "\"阻止一定区域内所有敌人施放魔法。\""));
			// Not every label starts with 购买: this one begins directly with the item text, so code
			// that strips a fixed prefix from labels has to allow for the prefix being absent.
			Items.Add(1936749416, new ItemItem(1936749416, Models.Enums.Race.None, "魔法护盾护身符", 6, "ReplaceableTextures\\CommandButtons\\BTNSpellShieldAmulet.blp", "A", "魔法盾护身符(|cffffcc00A|r)", "\"每隔40秒就阻止敌人向自己的英雄施放魔法。\""));
			// The name 恢复卷轴 appears again on the entry keyed 1936876903, which has fourth argument
			// 0, a different icon and a different description; names repeat across keys, so a
			// lookup by name can return more than one item.
			Items.Add(1936876915, new ItemItem(1936876915, Models.Enums.Race.None, "恢复卷轴", 5, "ReplaceableTextures\\CommandButtons\\BTNScrollOfHealing.blp", "R", "购买恢复卷轴(|cffffcc00R|r)", "\"能恢复英雄周围非机械单位300点的生命值和150点的魔法值。\""));
			Items.Add(1885628790, new ItemItem(1885628790, Models.Enums.Race.None, "神圣药水", 5, "ReplaceableTextures\\CommandButtons\\BTNPotionOfDivinity.blp", "D", "购买神圣药水(|cffffcc00D|r)", "\"在25秒内让英雄变为无敌。\""));
			// Shares its name with the entry keyed 1919248947 further down, whose fourth argument
			// is 2 instead of 5 and whose icon is BTNRejuvPotion.blp; only the keys tell these two
			// apart.
			Items.Add(1886545267, new ItemItem(1886545267, Models.Enums.Race.None, "恢复药水", 5, "ReplaceableTextures\\CommandButtons\\BTNPotionOfRestoration.blp", "R", "购买恢复药水(|cffffcc00R|r)", "\"能恢复500点生命值和200点的魔法值。\""));
			Items.Add(1953461367, new ItemItem(1953461367, Models.Enums.Race.None, "野性护符", 5, "ReplaceableTextures\\CommandButtons\\BTNStone.blp", "", "购买野性护符", "\"这块神秘的石头能召唤出一两栖鱼人来为你战斗。|n一共可以召唤3次。|n持续180秒。\""));
			Items.Add(1718052456, new ItemItem(1718052456, Models.Enums.Race.None, "长钉衣领", 5, "ReplaceableTextures\\CommandButtons\\BTNFelHound.blp", "", "购买长钉衣领", "\"召唤一名邪恶漫步者为你作战。|n持续180秒。\""));
			// The sixth argument "E" is used by several other entries too, such as those keyed
			// 1684370275 and 1650814070, so this short string is not unique within the table
			// either.
			Items.Add(1718055524, new ItemItem(1718055524, Models.Enums.Race.None, "红龙之卵", 5, "ReplaceableTextures\\CommandButtons\\BTNRedDragon.blp", "E", "购买红龙之卵(|cffffcc00E|r)", "\"召唤强大的红龙来为你战斗。|n持续180秒。\""));
			Items.Add(1718055527, new ItemItem(1718055527, Models.Enums.Race.None, "岩石印记", 5, "ReplaceableTextures\\CommandButtons\\BTNRockGolem.blp", "", "购买岩石印记", "\"召唤岩石傀儡来为你战斗。|n持续180秒。\""));
			// This and the next two entries share fourth argument 5 and an empty sixth argument,
			// and each label is exactly 购买 followed by the name, the plainest label shape in the
			// table.
			Items.Add(1751348590, new ItemItem(1751348590, Models.Enums.Race.None, "灵巧头巾", 5, "ReplaceableTextures\\CommandButtons\\BTNHoodOfCunning.blp", "", "购买灵巧头巾", "\"增加英雄4点的敏捷度和智力。\""));
			Items.Add(1752588652, new ItemItem(1752588652, Models.Enums.Race.None, "英勇面具", 5, "ReplaceableTextures\\CommandButtons\\BTNHelmOfValor.blp", "", "购买英勇面具", "\"增加英雄4点的力量和敏捷度。\""));
			Items.Add(1835233141, new ItemItem(1835233141, Models.Enums.Race.None, "勇气勋章", 5, "ReplaceableTextures\\CommandButtons\\BTNMedalionOfCourage.blp", "", "购买勇气勋章", "\"增加英雄4点力量和智力。\""));
			Items.Add(1634362734, new ItemItem(1634362734, Models.Enums.Race.None, "古之忍耐姜歌", 5, "ReplaceableTextures\\CommandButtons\\BTNJanggo.blp", "", "购买古之忍耐姜歌", "\"增加英雄和附近单位的攻击速度和移动速度。|n不能和耐久光环同时使用。\""));
			// Here the label equals the name with neither a 购买 prefix nor a wrapped character,
			// consistent with the empty sixth argument.
			Items.Add(1668048493, new ItemItem(1668048493, Models.Enums.Race.None, "火焰风衣", 5, "ReplaceableTextures\\CommandButtons\\BTNCloakOfFlames.blp", "", "火焰风衣", "\"使得英雄处于火焰的包围之中，每秒对周围的地面单位造成  10 点的伤害。|n不能和献祭一起使用。\""));
			Items.Add(1918989411, new ItemItem(1918989411, Models.Enums.Race.None, "攻击之爪 +12", 5, "ReplaceableTextures\\CommandButtons\\BTNClawsOfAttack.blp", "", "购买攻击之爪 +12", "\"增加英雄12点的攻击力。\""));
			Items.Add(2002874980, new ItemItem(2002874980, Models.Enums.Race.None, "战歌之鼓", 5, "ReplaceableTextures\\CommandButtons\\BTNDrum.blp", "W", "购买战歌之鼓(|cffffcc00W|r)", "\"能增加周围单位 10%的攻击力。|n不能和命令光环同时使用。\""));
			Items.Add(1802529134, new ItemItem(1802529134, Models.Enums.Race.None, "卡嘉长萧", 5, "ReplaceableTextures\\CommandButtons\\BTNPipeOfInsight.blp", "", "购买卡嘉长萧", "\"使得英雄和周围单位的魔法值恢复速度加快 。|n不能和辉煌光环同时使用。\""));
			Items.Add(1668446579, new ItemItem(1668446579, Models.Enums.Race.None, "水晶球", 5, "ReplaceableTextures\\CommandButtons\\BTNCrystalBall.blp", "C", "购买水晶球(|cffffcc00C|r)", "\"驱散一定区域内的战争迷雾，也能看到隐形单位。|n持续10秒。\""));
			Items.Add(1818715240, new ItemItem(1818715240, Models.Enums.Race.None, "毁灭之角", 5, "ReplaceableTextures\\CommandButtons\\BTNHornOfDoom.blp", "", "购买毁灭之角", "\"增加英雄和附近单位的生命值恢复速度和移动速度。|n不能和邪恶光环同时使用。\""));
			// Fourth arguments in this first stretch of the table never rise from one entry to the
			// next: 8, 8, then 7, 6, 5 and here 4, reaching 0 in its last two entries; within each
			// equal value the keys are in no sorted order.
			Items.Add(1634626408, new ItemItem(1634626408, Models.Enums.Race.None, "重生十字章", 4, "ReplaceableTextures\\CommandButtons\\BTNAnkh.blp", "A", "购买重生十字章(|cffffcc00A|r)", "\"在英雄死后自动让其复活，并让其拥有500点的生命值。\""));
			Items.Add(2003335012, new ItemItem(2003335012, Models.Enums.Race.None, "治疗守卫", 4, "ReplaceableTextures\\CommandButtons\\BTNHealingWard.blp", "", "购买治疗守卫", "\"放置一个守卫来治疗周围的单位持续时间为 30秒。|n一共可以使用3次。\""));
			// Keys 1718055524 and 1718055527 (two entries with fourth argument 5 above) and
			// 1718055787 here lie close together, but the entries are placed by fourth argument,
			// not by key.
			Items.Add(1718055787, new ItemItem(1718055787, Models.Enums.Race.None, "死亡之书", 4, "ReplaceableTextures\\CommandButtons\\BTNBookOfTheDead.blp", "", "购买死亡之书", "\"召唤出 4个骷髅战士和4个骷髅弓箭手。|n持续120秒。\""));
			// The description holds the token <Alcy,Dur1> literally; no substitution happens in
			// this method, so the text stays as written unless a later reader replaces such
			// tokens.
			Items.Add(2003007843, new ItemItem(2003007843, Models.Enums.Race.None, "飓风权杖", 4, "ReplaceableTextures\\CommandButtons\\BTNWandOfCyclone.blp", "", "购买飓风权杖", "\"允许英雄施放飓风。飓风将目标单位投掷到空中，使其不能移动，攻击和施放任何的魔法技能。而且其他单位也不能在这期间攻击它。|n持续<Alcy,Dur1>秒。\""));
			Items.Add(1751937908, new ItemItem(1751937908, Models.Enums.Race.None, "医疗石", 4, "ReplaceableTextures\\CommandButtons\\BTNHealthStone.blp", "", "购买医疗石", "\"提高英雄每秒1点的生命值恢复速度。也能一次性地使用掉从而增加500点的生命值。\""));
			Items.Add(1835955060, new ItemItem(1835955060, Models.Enums.Race.None, "魔法石", 4, "ReplaceableTextures\\CommandButtons\\BTNManaStone.blp", "", "购买魔法石", "\"加快英雄25%的魔法恢复速度。也可以一次使用掉来增加300点的魔法。\""));
			// This entry and the next two carry "+6" in the name but not in the label, whose text
			// after 购买 holds only the shorter form and the wrapped letter.
			Items.Add(1650814070, new ItemItem(1650814070, Models.Enums.Race.None, "奎尔萨拉斯之靴 +6", 4, "ReplaceableTextures\\CommandButtons\\BTNBoots.blp", "E", "购买奎尔萨拉斯之靴(|cffffcc00E|r)", "\"能增加英雄6点的敏捷度。\""));
			Items.Add(1650946932, new ItemItem(1650946932, Models.Enums.Race.None, "巨人力量腰带+6", 4, "ReplaceableTextures\\CommandButtons\\BTNBelt.blp", "B", "购买巨人力量腰带(|cffffcc00B|r)", "\"能增加英雄6点的力量。\""));
			Items.Add(1667854953, new ItemItem(1667854953, Models.Enums.Race.None, "法师长袍 +6", 4, "ReplaceableTextures\\CommandButtons\\BTNRobeOfTheMagi.blp", "R", "购买法师长袍(|cffffcc00R|r)", "\"增加英雄6点的智力。\""));
			Items.Add(1818784628, new ItemItem(1818784628, Models.Enums.Race.None, "风暴狮角", 4, "ReplaceableTextures\\CommandButtons\\BTNLionHorn.blp", "", "购买风暴狮角", "\"使得英雄和周围的单位增加1点的护甲。|n不能和专注光环同时使用。\""));
			Items.Add(1634099555, new ItemItem(1634099555, Models.Enums.Race.None, "阿利亚之笛", 4, "ReplaceableTextures\\CommandButtons\\BTNAlleriaFlute.blp", "", "购买阿利亚之笛", "\"增加附近远程攻击型单位 10%的攻击力。|n不能和强击光环同时使用。\""));
			Items.Add(1935827816, new ItemItem(1935827816, Models.Enums.Race.None, "天灾骨钟", 4, "ReplaceableTextures\\CommandButtons\\BTNBoneChimes.blp", "", "购买天灾骨钟", "\"使得近战型英雄和附近的近战型单位能将他们自己15%的攻击力转换成生命值。|n不能和吸血光环同时使用。\""));
			Items.Add(1651663203, new ItemItem(1651663203, Models.Enums.Race.None, "神秘腰带", 4, "ReplaceableTextures\\CommandButtons\\BTNRunedBracers.blp", "R", "购买神秘腰带(|cffffcc00R|r)", "\"减少33%英雄受到的魔法伤害。\""));
			Items.Add(1920428410, new ItemItem(1920428410, Models.Enums.Race.None, "艺人面罩", 4, "ReplaceableTextures\\CommandButtons\\BTNSobiMask.blp", "B", "购买艺人面罩(|cffffcc00B|r)", "\"提高英雄 50% 的魔法值恢复速度。\""));
			Items.Add(1885825125, new ItemItem(1885825125, Models.Enums.Race.None, "大生命药水", 3, "ReplaceableTextures\\CommandButtons\\BTNPotionGreen.blp", "R", "购买大生命药水(|cffffcc00R|r)", "\"能恢复500 点的生命值。\""));
			Items.Add(1885826401, new ItemItem(1885826401, Models.Enums.Race.None, "大魔法药水", 3, "ReplaceableTextures\\CommandButtons\\BTNPotionBlueBig.blp", "M", "购买大魔法药水(|cffffcc00M|r)", "\"恢复300点的魔法值。\""));
			Items.Add(1886287477, new ItemItem(1886287477, Models.Enums.Race.None, "无敌药水", 3, "ReplaceableTextures\\CommandButtons\\BTNGreaterInvulneralbility.blp", "I", "购买无敌药水(|cffffcc00I|r)", "\"在15秒内使得英雄无敌。任何魔法都不能攻击一个处于无敌状态的英雄。\""));
			Items.Add(1936879474, new ItemItem(1936879474, Models.Enums.Race.None, "野兽卷轴", 3, "ReplaceableTextures\\CommandButtons\\BTNSnazzyScrollGreen.blp", "", "购买野兽卷轴", "\"在45秒内提高附近友军单位25%的攻击力。\""));
			Items.Add(2003791219, new ItemItem(2003791219, Models.Enums.Race.None, "魔法盗取权杖", 3, "ReplaceableTextures\\CommandButtons\\BTNWandOfManaSteal.blp", "W", "购买魔法盗取权杖(|cffffcc00W|r)", "\"盗取目标单位身上的魔法值。|n一共可以使用2次。\""));
			Items.Add(1702261868, new ItemItem(1702261868, Models.Enums.Race.None, "闪避护符", 3, "ReplaceableTextures\\CommandButtons\\BTNTalisman.blp", "", "购买闪避护符", "\"能让英雄有15% 的概率躲避掉敌人的攻击。|n不能和闪避以及醉拳技能一起使用。\""));
			Items.Add(1885695602, new ItemItem(1885695602, Models.Enums.Race.None, "能量垂饰", 3, "ReplaceableTextures\\CommandButtons\\BTNPendantOfEnergy.blp", "", "购买能量垂饰", "\"增加英雄150点的魔法最大值。\""));
			Items.Add(1886549620, new ItemItem(1886549620, Models.Enums.Race.None, "生命护身符", 3, "ReplaceableTextures\\CommandButtons\\BTNPeriapt.blp", "V", "购买生命护身符(|cffffcc00V|r)", "\"增加英雄150点的生命值。\""));
			// Among the claws only +9 and +3 carry a sixth argument ("C" and "K"); +6, +12 and +15
			// have an empty one and a label without a wrapped character, so this field varies
			// within a single family.
			Items.Add(1918989369, new ItemItem(1918989369, Models.Enums.Race.None, "攻击之爪 +9", 3, "ReplaceableTextures\\CommandButtons\\BTNClawsOfAttack.blp", "C", "购买攻击之爪 +9(|cffffcc00C|r)", "\"增加英雄9点的攻击力。\""));
			Items.Add(1919182130, new ItemItem(1919182130, Models.Enums.Race.None, "守护指环 +3", 3, "ReplaceableTextures\\CommandButtons\\BTNRingGreen.blp", "3", "购买守护指环 +(|cffffcc003|r)", "\"增加英雄3点的护甲。\""));
			Items.Add(1919707494, new ItemItem(1919707494, Models.Enums.Race.None, "恢复指环", 3, "ReplaceableTextures\\CommandButtons\\BTNRingSkull.blp", "R", "购买恢复指环(|cffffcc00R|r)", "\"提高英雄每秒 2 点的生命值恢复速度。\""));
			Items.Add(1651732580, new ItemItem(1651732580, Models.Enums.Race.None, "速度之靴", 3, "ReplaceableTextures\\CommandButtons\\BTNBootsOfSpeed.blp", "S", "购买速度之靴(|cffffcc00S|r)", "\"能增加英雄的移动速度。\""));
			// The description opens with a second |c…|r span, |cff87ceeb…|r, before the first |n;
			// the label's span and this one are separate, and only the label's matches the sixth
			// argument "R".
			Items.Add(1919248947, new ItemItem(1919248947, Models.Enums.Race.None, "恢复药水", 2, "ReplaceableTextures\\CommandButtons\\BTNRejuvPotion.blp", "R", "购买恢复药水(|cffffcc00R|r)", "\"|cff87ceeb非战斗类一次性物品|r|n在30秒内恢复英雄200点的生命值和75点的魔法值。\""));
			Items.Add(2003397740, new ItemItem(2003397740, Models.Enums.Race.None, "幻象权杖", 2, "ReplaceableTextures\\CommandButtons\\BTNWand.blp", "I", "购买幻象权杖(|cffffcc00I|r)", "\"能制造目标单位的一个幻象。幻象不具备任何的攻击力，遭受敌人进攻的伤害值也会翻成原有的2 倍。在60秒之后或者生命值达到零之后幻象会自动消失。|n一共可以使用3 次。\""));
			Items.Add(2003596132, new ItemItem(2003596132, Models.Enums.Race.None, "闪电护盾权杖", 2, "ReplaceableTextures\\CommandButtons\\BTNStarWand.blp", "", "购买闪电护盾权杖", "\"使得英雄能在某个单位身上施放闪电护盾魔法，围绕在该单位身上的护盾能对周围的单位造成每秒20的伤害。|n一共可以使用2次。|n持续20秒。\""));
			Items.Add(2004055908, new ItemItem(2004055908, Models.Enums.Race.None, "岗哨守卫", 2, "ReplaceableTextures\\CommandButtons\\BTNSentryWard.blp", "", "购买岗哨守卫", "\"在300秒内放置一个哨兵守卫来监视一定的区域。|n一共可以使用2次。\" "));
			Items.Add(1668181858, new ItemItem(1668181858, Models.Enums.Race.None, "贵族圆环", 2, "ReplaceableTextures\\CommandButtons\\BTNCirclet.blp", "C", "购买贵族圆环(|cffffcc00C|r)", "\"增加英雄2点的智力，敏捷度和力量。\""));
			Items.Add(1734567276, new ItemItem(1734567276, Models.Enums.Race.None, "加速手套", 2, "ReplaceableTextures\\CommandButtons\\BTNGlove.blp", "", "购买加速手套", "\"增加英雄15%的攻击速度。\""));
			Items.Add(1918989366, new ItemItem(1918989366, Models.Enums.Race.None, "攻击之爪 +6", 2, "ReplaceableTextures\\CommandButtons\\BTNClawsOfAttack.blp", "", "购买攻击之爪 +6", "\"能增加英雄6点的攻击力。\""));
			// The ring values of the fourth argument are 0, 2, 3, 6 and 7 for +1 to +5, so that
			// number is not the bonus in the name and cannot be computed from it.
			Items.Add(1919182129, new ItemItem(1919182129, Models.Enums.Race.None, "守护指环 +2", 2, "ReplaceableTextures\\CommandButtons\\BTNRingGreen.blp", "2", "购买守护指环 +(|cffffcc002|r)", "\"增加英雄2点的护甲。\""));
			Items.Add(1952741426, new ItemItem(1952741426, Models.Enums.Race.None, "敏捷之书 +2", 2, "ReplaceableTextures\\CommandButtons\\BTNTome.blp", "", "购买敏捷之书+2", "\"能永久地增加英雄2点的敏捷度。\""));
			Items.Add(1952807024, new ItemItem(1952807024, Models.Enums.Race.None, "经验之书", 2, "ReplaceableTextures\\CommandButtons\\BTNTomeBrown.blp", "E", "购买经验之书(|cffffcc00E|r)", "\"给予英雄 150点的经验值。\""));
			Items.Add(1953066546, new ItemItem(1953066546, Models.Enums.Race.None, "智力之书 +2", 2, "ReplaceableTextures\\CommandButtons\\BTNTome.blp", "", "购买智力之书 +2", "\"能永久地增加英雄2点的智力。\""));
			// Shares BTNTomeRed.blp with the tome near the top whose fourth argument is 8, against
			// 2 here; icon files do not follow that value.
			Items.Add(1953525623, new ItemItem(1953525623, Models.Enums.Race.None, "知识之书", 2, "ReplaceableTextures\\CommandButtons\\BTNTomeRed.blp", "", "购买知识之书", "\"增加英雄1点的智力，敏捷度和力量。\""));
			Items.Add(1953723442, new ItemItem(1953723442, Models.Enums.Race.None, "力量之书 +2", 2, "ReplaceableTextures\\CommandButtons\\BTNTome.blp", "", "购买力量之书 +2", "\"增加2点的力量。\""));
			// Paired with the entry keyed 1886287477 above: keys nine apart, fourth arguments 2
			// and 3, sixth arguments N and I, and descriptions that differ only in the number of
			// seconds, 7 against 15.
			Items.Add(1886287468, new ItemItem(1886287468, Models.Enums.Race.None, "较小的无敌药水", 2, "ReplaceableTextures\\CommandButtons\\BTNLesserInvulneralbility.blp", "N", "购买较小的无敌药水(|cffffcc00N|r)", "\"在7秒内使得英雄无敌。任何魔法都不能攻击一个处于无敌状态的英雄。\""));
			Items.Add(1668051812, new ItemItem(1668051812, Models.Enums.Race.None, "影子风衣", 1, "ReplaceableTextures\\CommandButtons\\BTNCloak.blp", "C", "购买影子风衣( |cffffcc00C|r)", "\"能在夜间让英雄隐形， 但是当英雄移动，攻击或者使用某种技能的话，隐形效果就会消失。\""));
			Items.Add(1918986033, new ItemItem(1918986033, Models.Enums.Race.None, "敏捷便鞋  +3", 1, "ReplaceableTextures\\CommandButtons\\BTNSlippersOfAgility.blp", "A", "购买敏捷便鞋 +3(|cffffcc00A|r)", "\"增加英雄3点的敏捷度。\""));
			Items.Add(1919512113, new ItemItem(1919512113, Models.Enums.Race.None, "智力斗篷 +3", 1, "ReplaceableTextures\\CommandButtons\\BTNMantleOfIntelligence.blp", "I", "购买智力斗篷 +3(|cffffcc00I|r)", "\"增加英雄3点的智力。\""));
			Items.Add(1920169009, new ItemItem(1920169009, Models.Enums.Race.None, "食人鬼手套 +3", 1, "ReplaceableTextures\\CommandButtons\\BTNGauntletsOfOgrePower.blp", "S", "购买食人鬼手套 +3(|cffffcc00S|r)", "\"增加英雄3点的力量。\""));
			Items.Add(1835101800, new ItemItem(1835101800, Models.Enums.Race.None, "生命手册", 1, "ReplaceableTextures\\CommandButtons\\BTNManual.blp", "", "购买生命手册", "\"增加英雄50点的生命值。\""));
			// The three +1 tomes carry sixth arguments A, T and S with matching wrapped letters,
			// while the three +2 tomes above have empty ones; all six share BTNTome.blp. Their
			// keys pair up by attribute: 1952736632 with 1952741426, 1953066612 with 1953066546,
			// 1953723506 with 1953723442.
			Items.Add(1952736632, new ItemItem(1952736632, Models.Enums.Race.None, "敏捷之书", 1, "ReplaceableTextures\\CommandButtons\\BTNTome.blp", "A", "购买敏捷之书(|cffffcc00A|r)", "\"永久性地提高英雄1点的敏捷度。\""));
			Items.Add(1953066612, new ItemItem(1953066612, Models.Enums.Race.None, "智力之书", 1, "ReplaceableTextures\\CommandButtons\\BTNTome.blp", "T", "购买智力之书(|cffffcc00T|r)", "\"能永久地增加英雄1点的智力。\""));
			Items.Add(1953723506, new ItemItem(1953723506, Models.Enums.Race.None, "力量之书", 1, "ReplaceableTextures\\CommandButtons\\BTNTome.blp", "S", "购买力量之书(|cffffcc00S|r)", "\"能永久性地提高英雄1点的力量。\""));
			// First entry with fourth argument 0. Its description, token <Alrv,Dur1> included, is
			// repeated word for word by the entry keyed 1735355758 near the end, so that text is
			// not tied to one item.
			Items.Add(1886350702, new ItemItem(1886350702, Models.Enums.Race.None, "全知药水", 0, "ReplaceableTextures\\CommandButtons\\BTNPotionOfOmniscience.blp", "O", "购买全知药水(|cffffcc00O|r)", "\"使用后显示整个地图<Alrv,Dur1>秒。\""));
			Items.Add(2004052083, new ItemItem(2004052083, Models.Enums.Race.None, "影子权杖", 0, "ReplaceableTextures\\CommandButtons\\BTNWandOfShadowSight.blp", "W", "购买影子权杖(|cffffcc00W|r)", "\"能让玩家拥有敌方目标单位的视野直到该单位身上的魔法被驱逐。|n可使用2次。\""));
			// The fourth argument jumps from 0 back to 6 here, opening a second stretch that falls
			// again (6, 5, 4, …, 1) before a long tail of 0; the table as a whole is not sorted on
			// that value, and insertion order carries no ranking.
			Items.Add(1919248950, new ItemItem(1919248950, Models.Enums.Race.None, "大型恢复卷轴 ", 6, "ReplaceableTextures\\CommandButtons\\BTNGreaterRejuvScroll.blp", "R", "购买大型恢复卷轴(|cffffcc00R|r)", "\"|cff87ceeb非战斗类一次性物品|r|n在45秒内恢复英雄以及周围单位450点的生命值和150点的魔法值。\""));
			Items.Add(1919248949, new ItemItem(1919248949, Models.Enums.Race.None, "小型恢复卷轴 ", 5, "ReplaceableTextures\\CommandButtons\\BTNLesserRejuvScroll.blp", "R", "购买小型恢复卷轴(|cffffcc00R|r)", "\"|cff87ceeb非战斗类一次性物品|r|n在45秒内恢复英雄以及周围单位250点的生命值和100点的魔法值。\""));
			Items.Add(1919248948, new ItemItem(1919248948, Models.Enums.Race.None, "大型恢复药水", 4, "ReplaceableTextures\\CommandButtons\\BTNGreaterRejuvPotion.blp", "R", "购买大型恢复药水(|cffffcc00R|r)", "\"|cff87ceeb非战斗类一次性物品|r|n在30秒内恢复英雄400点的生命值和125点的魔法值。\""));
			// Four entries share this name and icon; keys 1918987572, …571, …570 and …569 carry
			// fourth arguments 4, 3, 2 and 1, so in this family key and value rise together one
			// for one. Only the …572 entry adds a sentence beyond the attribute bonus.
			Items.Add(1918987572, new ItemItem(1918987572, Models.Enums.Race.None, "大魔法师指环", 4, "ReplaceableTextures\\CommandButtons\\BTNRingJadeFalcon.blp", "R", "购买大魔法师指环(|cffffcc00R|r)", "\"一件强有力的宝物，上面还装饰有碎宝石。增加英雄3点的智力，敏捷度和力量。还能加快英雄周围单位的魔法恢复速度。\""));
			Items.Add(1685288301, new ItemItem(1685288301, Models.Enums.Race.None, "召唤钻石", 4, "ReplaceableTextures\\CommandButtons\\BTNDarkSummoning.blp", "D", "购买召唤钻石(|cffffcc00D|r)", "\"使用后传送目标区域内12个玩家的单位到英雄所在的位置。\""));
			Items.Add(1868982642, new ItemItem(1868982642, Models.Enums.Race.None, "火焰之球", 3, "ReplaceableTextures\\CommandButtons\\BTNOrbOfFire.blp", "F", "购买火焰之球(|cffffcc00F|r)", "\"能让英雄的攻击带有5点的火焰伤害，而且英雄的攻击在攻击空中单位的时候会变成远程攻击，还有一定的溅射效果。\""));
			// BTNOrbOfCorruption.blp is also the icon of the entry keyed 1936421492 in the
			// zero-valued tail, which has an empty sixth argument where this one has "B".
			Items.Add(1868787570, new ItemItem(1868787570, Models.Enums.Race.None, "腐蚀之球", 3, "ReplaceableTextures\\CommandButtons\\BTNOrbOfCorruption.blp", "B", "购买腐蚀之球(|cffffcc00B|r)", "\"增加英雄5点的攻击力。英雄的攻击在攻击空中单位的时候也变为远程，而且能在5秒内削弱敌人的护甲。\""));
			// Shares name, icon and sixth argument "L" with the entry keyed 1869375847 near the
			// end; the two differ in key, in fourth argument (3 against 0) and in a single number
			// of the description, 150 against 35.
			Items.Add(1869375794, new ItemItem(1869375794, Models.Enums.Race.None, "闪电之球", 3, "ReplaceableTextures\\CommandButtons\\BTNOrbOfLightning.blp", "L", "购买闪电之球(|cffffcc00L|r)", "\"能增加英雄6点的攻击力。也使得英雄的攻击在攻击空中单位的时候会变为远程攻击，还能驱逐魔法和在3秒内减慢敌人的移动速度。|n|cffffcc00对召唤出来的单位能造成 150点的伤害。\""));
			Items.Add(1870030190, new ItemItem(1870030190, Models.Enums.Race.None, "毒液之球", 3, "ReplaceableTextures\\CommandButtons\\BTNOrbOfVenom.blp", "V", "购买毒液之球(|cffffcc00V|r)", "\"增加英雄5点的攻击力。英雄的攻击也会在攻击空中单位的时候具有远程能力并能在10秒内对目标造成中毒效果。\""));
			Items.Add(1918987571, new ItemItem(1918987571, Models.Enums.Race.None, "大魔法师指环", 3, "ReplaceableTextures\\CommandButtons\\BTNRingJadeFalcon.blp", "R", "购买大魔法师指环(|cffffcc00R|r)", "\"一件强有力的宝物，上面还装饰有碎宝石。增加英雄3点的智力，敏捷度和力量。\""));
			Items.Add(1953654132, new ItemItem(1953654132, Models.Enums.Race.None, "再训练之书", 3, "ReplaceableTextures\\CommandButtons\\BTNTomeOfRetraining.blp", "O", "购买再训练之书(|cffffcc00O|r)", "\"取消英雄所学的所有魔法，让英雄能重新选择技能。\""));
			Items.Add(1952936552, new ItemItem(1952936552, Models.Enums.Race.None, "小型的大厅", 3, "ReplaceableTextures\\CommandButtons\\BTNGreathall.blp", "G", "购买小型的大厅(|cffffcc00G|r)", "\"在目标区域创建出一座大厅。对于人族， 暗夜精灵族和不死族来讲则分别会创建出城镇大厅，生命之树和大墓地。\""));
			// This name recurs on key 1919248945 further down. That key starts a run 1919248945 to
			// 1919248950, six consecutive keys whose fourth arguments are 1, 2, 2, 4, 5 and 6 in
			// key order; 1919248947 is the 恢复药水 entry whose name matches a different, earlier key.
			Items.Add(1919248946, new ItemItem(1919248946, Models.Enums.Race.None, "小型恢复药水", 2, "ReplaceableTextures\\CommandButtons\\BTNLesserRejuvPotion.blp", "R", "购买小型恢复药水(|cffffcc00R|r)", "\"|cff87ceeb非战斗类一次性物品|r|n在30秒内恢复英雄150点的生命值和50点的魔法值。\""));
			Items.Add(1734700404, new ItemItem(1734700404, Models.Enums.Race.None, "显形宝石", 2, "ReplaceableTextures\\CommandButtons\\BTNGem.blp", "G", "购买显形宝石(|cffffcc00G|r)", "\"能让英雄看到敌方的隐形单位。\""));
			Items.Add(1918987570, new ItemItem(1918987570, Models.Enums.Race.None, "大魔法师指环", 2, "ReplaceableTextures\\CommandButtons\\BTNRingJadeFalcon.blp", "R", "购买大魔法师指环(|cffffcc00R|r)", "\"一件强有力的宝物，上面还装饰有碎宝石。增加英雄2点的智力，敏捷度和力量。\""));
			Items.Add(1937007980, new ItemItem(1937007980, Models.Enums.Race.None, "传送权杖", 2, "ReplaceableTextures\\CommandButtons\\BTNStaffOfTeleportation.blp", "E", "购买传送权杖(|cffffcc00E|r)", "\"将英雄传送到目标地面单位或者建筑物。\""));
			Items.Add(1937012592, new ItemItem(1937012592, Models.Enums.Race.None, "回城卷轴", 2, "ReplaceableTextures\\CommandButtons\\BTNScrollUber.blp", "T", "购买回城卷轴(|cffffcc00T|r)", "\"将英雄和英雄周围的单位传送到指定的一个己方或者友军城镇。\""));
			// The next entry has the same name and sixth argument but key 1936614759, the icon
			// BTNStaffOfNegation.blp, and a description without the |n可使用3次 segment; both are kept
			// as separate items.
			Items.Add(2003723623, new ItemItem(2003723623, Models.Enums.Race.None, "否决权杖", 2, "ReplaceableTextures\\CommandButtons\\BTNWandSkull.blp", "N", "购买否决权杖(|cffffcc00N|r)", "\"能驱散一定范围内所有的魔法效果。|n可使用3次。|n|cffffcc00对召唤出来的单位能造成 200点的伤害。|r\""));
			Items.Add(1936614759, new ItemItem(1936614759, Models.Enums.Race.None, "否决权杖", 2, "ReplaceableTextures\\CommandButtons\\BTNStaffOfNegation.blp", "N", "购买否决权杖(|cffffcc00N|r)", "\"能驱散一定范围内所有的魔法效果。|n|cffffcc00对召唤出来的单位能造成200点的伤害。|r\""));
			Items.Add(2003723637, new ItemItem(2003723637, Models.Enums.Race.None, "中和权杖", 2, "ReplaceableTextures\\CommandButtons\\BTNWandOfNeutralization.blp", "N", "购买中和权杖(|cffffcc00N|r)", "\"投掷出一道魔法能量波，在不同的单位间跳跃8次从而驱散各类的魔法效果。|n可使用4次。\""));
			Items.Add(1936221537, new ItemItem(1936221537, Models.Enums.Race.None, "医疗卷轴", 2, "ReplaceableTextures\\CommandButtons\\BTNScrollOfTownPortal.blp", "H", "购买医疗卷轴(|cffffcc00H|r)", "\"能恢复英雄周围非机械单位150点的生命值。\""));
			Items.Add(1936548206, new ItemItem(1936548206, Models.Enums.Race.None, "魔法卷轴", 2, "ReplaceableTextures\\CommandButtons\\BTNScrollOfProtection.blp", "M", "购买魔法卷轴(|cffffcc00M|r)", "\"能恢复英雄周围单位 100点的魔法值。\""));
			Items.Add(1919248945, new ItemItem(1919248945, Models.Enums.Race.None, "小型恢复药水", 1, "ReplaceableTextures\\CommandButtons\\BTNMinorRejuvPotion.blp", "R", "购买微型恢复药水(|cffffcc00R|r)", "\"|cff87ceeb非战斗类一次性物品|r|n在30秒内恢复英雄100点的生命值和25点的魔法值。\""));
			Items.Add(1886613604, new ItemItem(1886613604, Models.Enums.Race.None, "速度药水", 1, "ReplaceableTextures\\CommandButtons\\BTNPotionRed.blp", "S", "购买速度药水(|cffffcc00S|r)", "\"在45秒内提高 60%的移动速度。\""));
			Items.Add(1685418868, new ItemItem(1685418868, Models.Enums.Race.None, "尘土之影", 1, "ReplaceableTextures\\CommandButtons\\BTNDustOfAppearance.blp", "D", "购买尘土之影(|cffffcc00D|r)", "\"显示英雄周围的隐形单位。|n一共可以使用2次。|n持续20秒。\""));
			Items.Add(1918987569, new ItemItem(1918987569, Models.Enums.Race.None, "大魔法师指环", 1, "ReplaceableTextures\\CommandButtons\\BTNRingJadeFalcon.blp", "R", "购买大魔法师指环(|cffffcc00R|r)", "\"一件强有力的宝物，上面还装饰有碎宝石。增加英雄1点的智力，敏捷度和力量。\""));
			Items.Add(1885957750, new ItemItem(1885957750, Models.Enums.Race.None, "隐形药水", 1, "ReplaceableTextures\\CommandButtons\\BTNLesserInvisibility.blp", "I", "购买隐形药水(|cffffcc00I|r)", "\"|cff87ceeb非战斗类一次性物品|r|n在120秒内使得英雄处于隐形状态，但是当英雄攻击或者使用某项技能和魔法的时候，隐形效果就会消失。\""));
			Items.Add(1885889889, new ItemItem(1885889889, Models.Enums.Race.None, "生命药水", 1, "ReplaceableTextures\\CommandButtons\\BTNPotionGreenSmall.blp", "P", "购买生命药水(|cffffcc00P|r)", "\"恢复250点的生命值。\""));
			Items.Add(1886216558, new ItemItem(1886216558, Models.Enums.Race.None, "魔法药水", 1, "ReplaceableTextures\\CommandButtons\\BTNPotionBlueSmall.blp", "M", "购买魔法药水(|cffffcc00M|r)", "\"恢复150点的魔法值。\""));
			Items.Add(1936749167, new ItemItem(1936749167, Models.Enums.Race.None, "守护卷轴", 1, "ReplaceableTextures\\CommandButtons\\BTNScroll.blp", "R", "购买守护卷轴(|cffffcc00R|r)", "\"在30秒内提高英雄周围单位2点的护甲。\""));
			Items.Add(1752394870, new ItemItem(1752394870, Models.Enums.Race.None, "医疗剂", 1, "ReplaceableTextures\\CommandButtons\\BTNHealingSalve.blp", "H", "购买医疗剂(|cffffcc00H|r)", "\"|cff87ceeb非战斗类消耗型物品|r|n使用后在45秒内恢复目标单位的生命值400点。|n可使用3次。\""));
			Items.Add(1836019566, new ItemItem(1836019566, Models.Enums.Race.None, "月亮石", 1, "ReplaceableTextures\\CommandButtons\\BTNMoonStone.blp", "N", "购买月亮石(|cffffcc00N|r)", "\"制造日蚀，阻挡阳光，以创造人造夜晚。|n持续30秒。\""));
			Items.Add(1936220531, new ItemItem(1936220531, Models.Enums.Race.None, "速度卷轴", 1, "ReplaceableTextures\\CommandButtons\\BTNScrollOfHaste.blp", "S", "购买速度卷轴(|cffffcc00S|r)", "\"让英雄和周围的单位拥有最快的移动速度。|n持续10秒。\""));
			Items.Add(1936422252, new ItemItem(1936422252, Models.Enums.Race.None, "献祭头骨", 1, "ReplaceableTextures\\CommandButtons\\BTNSacrificialSkull.blp", "K", "购买献祭头骨(|cffffcc00K|r)", "\"在指定的区域创造出一片荒芜之地来。\""));
			Items.Add(1835233897, new ItemItem(1835233897, Models.Enums.Race.None, "机械类的小玩艺", 1, "ReplaceableTextures\\CommandButtons\\BTNMechanicalCritter.blp", "E", "购买机械类的小玩艺(|cffffcc00E|r)", "\"能召唤出一个玩家所能控制的小玩艺来进行侦察。\""));
			Items.Add(1919837539, new ItemItem(1919837539, Models.Enums.Race.None, "巫术妖棍", 1, "ReplaceableTextures\\CommandButtons\\BTNRodOfNecromancy.blp", "R", "购买巫术妖棍(|cffffcc00R|r)", "\"从一具死尸中召唤出两个骷髅战士。|n可使用4次。\""));
			Items.Add(1953719156, new ItemItem(1953719156, Models.Enums.Race.None, "象牙塔", 1, "ReplaceableTextures\\CommandButtons\\BTNHumanWatchTower.blp", "V", "购买象牙塔(|cffffcc00V|r)", "\"能在指定的区域内创建出一座哨塔来。\""));
			// From here to the end every entry passes 0 as the fourth argument, so that value
			// gives no order to this tail; the keys are unsorted too, 1635412082 following
			// 1953719156.
			Items.Add(1635412082, new ItemItem(1635412082, Models.Enums.Race.None, "埃苏尼之心", 0, "ReplaceableTextures\\CommandButtons\\BTNHeartOfAszune.blp", "", "购买埃苏尼之心", "\"传说被囚禁的埃苏尼灵魂一直在寻找着她的这颗心。\""));
			// The two entries starting here have adjacent keys, 1652187749 and 1652187750, and
			// identical descriptions; name, icon and label are the only differences.
			Items.Add(1652187749, new ItemItem(1652187749, Models.Enums.Race.None, "空瓶", 0, "ReplaceableTextures\\CommandButtons\\BTNVialEmpty.blp", "", "购买空瓶", "\"能盛放生命之泉泉水的一个魔法容器。\""));
			Items.Add(1652187750, new ItemItem(1652187750, Models.Enums.Race.None, "盛满泉水的瓶子", 0, "ReplaceableTextures\\CommandButtons\\BTNVialFull.blp", "", "购买盛满泉水的瓶子", "\"能盛放生命之泉泉水的一个魔法容器。\""));
			Items.Add(1667786099, new ItemItem(1667786099, Models.Enums.Race.None, "奶酪", 0, "ReplaceableTextures\\CommandButtons\\BTNCheese.blp", "", "购买奶酪", "\"这只是奶酪而已!\""));
			Items.Add(1668180078, new ItemItem(1668180078, Models.Enums.Race.None, "赛纳留斯的号角", 0, "ReplaceableTextures\\CommandButtons\\BTNHornOfCenarius.blp", "", "购买赛纳留斯的号角", "\"这个暗夜精灵族的神器据说能召唤来所有暗夜精灵的灵魂，它能赋予英雄200点生命值和每秒2点的生命值恢复速度。\""));
			Items.Add(1735160683, new ItemItem(1735160683, Models.Enums.Race.None, "古尔丹之颅", 0, "ReplaceableTextures\\CommandButtons\\BTNGuldanSkull.blp", "", "购买古尔丹之颅", "\"古尔丹曾是一个恶魔魔法的使用者，不幸的是召唤出来的恶魔反而杀害了他。\""));
			Items.Add(1735356530, new ItemItem(1735356530, Models.Enums.Race.None, "净化浮雕", 0, "ReplaceableTextures\\CommandButtons\\BTNGlyph.blp", "", "购买净化浮雕", "\"由古代的德鲁伊所造，有着无穷的医疗力量。\""));
			// Three consecutive keys, 1798532401 to 1798532403, go with icons BTN3M1 to BTN3M3 in
			// the same order and all have empty sixth arguments.
			Items.Add(1798532401, new ItemItem(1798532401, Models.Enums.Race.None, "月亮水晶", 0, "ReplaceableTextures\\CommandButtons\\BTN3M1.blp", "", "购买月亮水晶", "\"来自杰那拉的翠绿眼睛，能打开大门守护者的心灵。\""));
			Items.Add(1798532402, new ItemItem(1798532402, Models.Enums.Race.None, "三月之钥的另外一个部分", 0, "ReplaceableTextures\\CommandButtons\\BTN3M2.blp", "", "购买三月之钥的另外一个部分", "\"来自哈尼尔的紫色岩石能打开大门守护者的心灵。\""));
			Items.Add(1798532403, new ItemItem(1798532403, Models.Enums.Race.None, "三月之钥", 0, "ReplaceableTextures\\CommandButtons\\BTN3M3.blp", "", "购买三月之钥", "\"来自艾奴莱的蓝色身躯，能打开大门守护者的心灵。\""));
			Items.Add(1802793581, new ItemItem(1802793581, Models.Enums.Race.None, "泰瑞纳斯国王的骨灰瓮", 0, "ReplaceableTextures\\CommandButtons\\BTNUrnOfKelThuzad.blp", "", "购买泰瑞纳斯国王的骨灰瓮", "\"里面盛放着泰瑞纳斯国王的骨灰，现在它却被恶魔提克迪奥斯挑选来存放克尔苏加德的残骸。\""));
			// These four keys ascend, 1803117164, 1803118440, 1803119982, 1803121518, by uneven
			// steps of 1276, 1542 and 1536, so even a run listed in key order is not evenly
			// spaced.
			Items.Add(1803117164, new ItemItem(1803117164, Models.Enums.Race.None, "鲜血钥匙", 0, "ReplaceableTextures\\CommandButtons\\BTNBloodKey.blp", "", "购买鲜血钥匙", "\"这钥匙沾满了鲜血。\""));
			Items.Add(1803118440, new ItemItem(1803118440, Models.Enums.Race.None, "魔鬼钥匙", 0, "ReplaceableTextures\\CommandButtons\\BTNGhostKey.blp", "", "购买魔鬼钥匙", "\"这钥匙带着一股神秘的色彩。\""));
			Items.Add(1803119982, new ItemItem(1803119982, Models.Enums.Race.None, "月之钥匙", 0, "ReplaceableTextures\\CommandButtons\\BTNMoonKey.blp", "", "购买月之钥匙", "\"这钥匙散发着一种昏暗的色彩。\""));
			Items.Add(1803121518, new ItemItem(1803121518, Models.Enums.Race.None, "太阳钥匙", 0, "ReplaceableTextures\\CommandButtons\\BTNSunKey.blp", "", "购买太阳钥匙", "\"这钥匙散发着炫耀的光芒。\""));
			Items.Add(1818584167, new ItemItem(1818584167, Models.Enums.Race.None, "吉拉德的帐本", 0, "ReplaceableTextures\\CommandButtons\\BTNSorceressMaster.blp", "", "购买吉拉德的帐本", "\"里面似乎充满着无聊的数字和事实记载。\""));
			Items.Add(1885891700, new ItemItem(1885891700, Models.Enums.Race.None, "李维特", 0, "ReplaceableTextures\\CommandButtons\\BTNUndeadShrine.blp", "", "购买李维特", "\"神秘的物品。\""));
			Items.Add(1936025714, new ItemItem(1936025714, Models.Enums.Race.None, "赛瑞诺克斯之心", 0, "ReplaceableTextures\\CommandButtons\\BTNHeartOfSearinox.blp", "", "购买赛瑞诺克斯之心", "\"赛瑞诺克斯之心能赋予圆球龙的力量。\""));
			Items.Add(1701734259, new ItemItem(1701734259, Models.Enums.Race.None, "魔法宝石", 0, "ReplaceableTextures\\CommandButtons\\BTNEnchantedGemstone.blp", "", "购买魔法宝石", "\"这件宝物据说有着凯尔爱尼的神秘力量，能给建筑物增加完美的防御。\""));
			// Shares sixth argument "O", and the wrapped "O" in its label, with the ten numbered
			// shadow orbs that follow later; the short string alone does not single out one entry.
			Items.Add(1936683622, new ItemItem(1936683622, Models.Enums.Race.None, "影子之球碎片", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfDarkness.blp", "O", "购买影子之球碎片(|cffffcc00O|r)", "\"一件宝物的碎片\""));
			Items.Add(1735222898, new ItemItem(1735222898, Models.Enums.Race.None, "宝石碎片", 0, "ReplaceableTextures\\CommandButtons\\BTNGem.blp", "G", "宝石碎片(|cffffcc00G|r)", "\"戒指宝石的碎片\""));
			Items.Add(1785753204, new ItemItem(1785753204, Models.Enums.Race.None, "给吉安娜?普罗德摩尔的便条", 0, "ReplaceableTextures\\CommandButtons\\BTNScrollOfProtection.blp", "J", "购买给吉安娜-普罗德摩尔的便条(|cffffcc00J|r)", "\"萨尔给吉安娜-普罗德摩尔的便条。\""));
			Items.Add(1936226148, new ItemItem(1936226148, Models.Enums.Race.None, "荧光草", 0, "ReplaceableTextures\\CommandButtons\\BTNShimmerWeed.blp", "S", "购买荧光草(|cffffcc00S|r)", "\"令人惊奇的植物，据说能够奇迹般地增强智力。\""));
			Items.Add(1936421492, new ItemItem(1936421492, Models.Enums.Race.None, "骸骨宝物", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfCorruption.blp", "", "购买骸骨宝物", "\"这件古老的人工制品能够诱陷那些死于暴力的不死族，迫使他们为了永恒的生命重新体验生命的最后瞬间。\""));
			Items.Add(1953000549, new ItemItem(1953000549, Models.Enums.Race.None, "雷霆蜥蜴之蛋", 0, "ReplaceableTextures\\CommandButtons\\BTNThunderLizardEgg.blp", "", "购买雷霆蜥蜴之蛋", "\"这只巨大的蛋如果没有母体的温度是不会孵化的。\""));
			Items.Add(1935895664, new ItemItem(1935895664, Models.Enums.Race.None, "秘密关卡激活", 0, "ReplaceableTextures\\CommandButtons\\BTNSelectHeroOn.blp", "", "购买秘密关卡激活", "\"开启一个秘密关卡！\""));
			Items.Add(2004118631, new ItemItem(2004118631, Models.Enums.Race.None, "怀特之腿", 0, "ReplaceableTextures\\CommandButtons\\BTNWirtsLeg.blp", "L", "购买怀特之腿(|cffffcc00L|r)", "\"是否这个打开的空间门释放我们在暗黑破坏神世界的亲爱的朋友们？如果是这样, 那是个玩家,还是个恶魔？燃烧军团到底征服了多少个世界？是否燃烧军团的恶魔们和那些避难所中的是同一类呢？思维已经混乱。\""));
			Items.Add(2003790951, new ItemItem(2003790951, Models.Enums.Race.None, "怀特的另一条腿", 0, "ReplaceableTextures\\CommandButtons\\BTNWirtsOtherLeg.blp", "O", "购买怀特的另一条腿(|cffffcc00O|r)", "\"也许过分热心的冒险者在他的旅途结束之前窥视到了这个，以为它能给予他在屠杀中的最后机会。但他并不知道这能将他领向何处。\""));
			// The icon file name contains &, which C# string literals treat as an ordinary
			// character, so the path is stored exactly as written.
			Items.Add(1835496555, new ItemItem(1835496555, Models.Enums.Race.None, "魔法钥匙串", 0, "ReplaceableTextures\\CommandButtons\\BTNBlood&GhostKey.blp", "K", "购买魔法钥匙串(|cffffcc00K|r)", "\"这串钥匙能打开所有的大门。\""));
			Items.Add(1836020340, new ItemItem(1836020340, Models.Enums.Race.None, "莫哥林的报告", 0, "ReplaceableTextures\\CommandButtons\\BTNSpy.blp", "M", "购买莫哥林的报告(|cffffcc00M|r)", "\"这信被魔法力量给封住了。信的前面潦草地写着萨尔这两个字。\""));
			Items.Add(1685088357, new ItemItem(1685088357, Models.Enums.Race.None, "雷霆凤凰蛋", 0, "ReplaceableTextures\\CommandButtons\\BTNThunderLizardEgg.blp", "H", "购买雷霆凤凰(|cffffcc00H|r)", "\"一个稀有的雷电之鹰蛋。\""));
			// Uses the same icon, BTNBarrel.blp, and sixth argument "K" as the entry keyed
			// 1801937260 later on, though their names and descriptions differ.
			Items.Add(1684760183, new ItemItem(1684760183, Models.Enums.Race.None, "雷霆水桶", 0, "ReplaceableTextures\\CommandButtons\\BTNBarrel.blp", "K", "购买雷霆水桶(|cffffcc00K|r)", "\"一个小桶，里面装着卡兹莫丹大陆上最烈性的酒。\""));
			Items.Add(1685350498, new ItemItem(1685350498, Models.Enums.Race.None, "雷电花芯", 0, "ReplaceableTextures\\CommandButtons\\BTNManaFlareOff.blp", "T", "购买雷电花芯(|cffffcc00T|r)", "\"一种奇异的植物，以其不稳定性和危险性而著称。\""));
			Items.Add(1718056302, new ItemItem(1718056302, Models.Enums.Race.None, "信号枪", 0, "ReplaceableTextures\\CommandButtons\\BTNFlare.blp", "F", "购买信号枪(|cffffcc00F|r)", "\"显示地图上的某块区域。|n可使用3次。\""));
			Items.Add(1819636325, new ItemItem(1819636325, Models.Enums.Race.None, "怪兽诱捕守卫", 0, "ReplaceableTextures\\CommandButtons\\BTNMonsterLure.blp", "L", "购买怪兽诱捕守卫(|cffffcc00L|r)", "\"召唤出一个能吸引中立单位的守卫。\""));
			// Counterpart of the earlier entry keyed 1869375794; the two keys are 53 apart even
			// though the names are identical.
			Items.Add(1869375847, new ItemItem(1869375847, Models.Enums.Race.None, "闪电之球", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfLightning.blp", "L", "购买闪电之球(|cffffcc00L|r)", "\"能增加英雄6点的攻击力。也使得英雄的攻击在攻击空中单位的时候会变为远程攻击，还能驱逐魔法和在3秒内减慢敌人的移动速度。|n|cffffcc00对召唤出来的单位能造成 35点的伤害。\""));
			Items.Add(1634562659, new ItemItem(1634562659, Models.Enums.Race.None, "召唤护身符", 0, "ReplaceableTextures\\CommandButtons\\BTNAmulet.blp", "R", "购买召唤护身符(|cffffcc00R|r)", "\"将目标区域内12个玩家的单位传送到英雄的旁边。\""));
			Items.Add(1667460452, new ItemItem(1667460452, Models.Enums.Race.None, "统治权杖   ", 0, "ReplaceableTextures\\CommandButtons\\BTNScepterOfMastery.blp", "C", "购买统治权杖(|cffffcc00C|r)", "\"能将敌方非英雄单位占为己有。这种控制权的改变而且是永久性的。|n不能被用在英雄和级别高于5的中立单位上。|n可使用3次。\""));
			// The four 旗帜 entries (keys 1718378855, 1852206183, 1868983399, 1969646695) share one
			// description word for word and all have an empty sixth argument; they are not
			// adjacent in the table.
			Items.Add(1718378855, new ItemItem(1718378855, Models.Enums.Race.None, "人族旗帜", 0, "ReplaceableTextures\\CommandButtons\\BTNHumanCaptureFlag.blp", "", "购买人族旗帜", "\"特殊的物品，常被用来当作某些场景内获胜的条件。\""));
			Items.Add(1735352941, new ItemItem(1735352941, Models.Enums.Race.None, "地精地雷", 0, "ReplaceableTextures\\CommandButtons\\BTNGoblinLandMine.blp", "L", "购买地精地雷(|cffffcc00L|r)", "\"在地上放置一个地精地雷以后，如果有敌人靠近地雷，则地雷就会自动爆炸从而对一定范围内的单位都造成伤害。|n可使用3次。\""));
			Items.Add(1735618421, new ItemItem(1735618421, Models.Enums.Race.None, "灵魂宝石", 0, "ReplaceableTextures\\CommandButtons\\BTNSoulGem.blp", "G", "购买灵魂宝石(|cffffcc00G|r)", "\"能俘获敌人英雄的灵魂，但是你自己拥有宝石的英雄被杀死之后，宝石里的敌方英雄灵魂就会重新被释放出来。而且，当你的英雄用灵魂宝石俘获了敌方英雄之后，你的这个英雄就会处于敌人的视野之下。\""));
			Items.Add(1852206183, new ItemItem(1852206183, Models.Enums.Race.None, "暗夜精灵族旗帜", 0, "ReplaceableTextures\\CommandButtons\\BTNNightElfCaptureFlag.blp", "", "购买暗夜精灵族旗帜", "\"特殊的物品，常被用来当作某些场景内获胜的条件。\""));
			Items.Add(1853059177, new ItemItem(1853059177, Models.Enums.Race.None, "魔法免疫项链", 0, "ReplaceableTextures\\CommandButtons\\BTNNecklace.blp", "", "购买魔法免疫项链", "\"让英雄对魔法免疫。\""));
			Items.Add(1868983399, new ItemItem(1868983399, Models.Enums.Race.None, "兽族旗帜", 0, "ReplaceableTextures\\CommandButtons\\BTNOrcCaptureFlag.blp", "", "购买兽族旗帜", "\"特殊的物品，常被用来当作某些场景内获胜的条件。\""));
			Items.Add(1885433203, new ItemItem(1885433203, Models.Enums.Race.None, "抗体药水", 0, "ReplaceableTextures\\CommandButtons\\BTNSnazzyPotion.blp", "A", "购买抗体药水(|cffffcc00A|r)", "\"使英雄在15秒内对所有的魔法免疫。\""));
			// Matches the entry keyed 1885957750 in sixth argument "I" and in description except
			// for the seconds, 180 against 120; fourth arguments are 0 and 1.
			Items.Add(1885825390, new ItemItem(1885825390, Models.Enums.Race.None, "大隐形药水", 0, "ReplaceableTextures\\CommandButtons\\BTNGreaterInvisibility.blp", "I", "购买大隐形药水(|cffffcc00I|r)", "\"|cff87ceeb非战斗类一次性物品|r|n在180秒内使得英雄处于隐形状态，但是当英雄攻击或者使用某项技能和魔法的时候，隐形效果就会消失。\""));
			Items.Add(1918989363, new ItemItem(1918989363, Models.Enums.Race.None, "攻击之爪 +3", 0, "ReplaceableTextures\\CommandButtons\\BTNClawsOfAttack.blp", "K", "购买攻击之爪 +3(|cffffcc00K|r)", "\"增加英雄3点的攻击力。\""));
			Items.Add(1919182128, new ItemItem(1919182128, Models.Enums.Race.None, "守护指环 +1", 0, "ReplaceableTextures\\CommandButtons\\BTNRingGreen.blp", "1", "购买守护指环 +(|cffffcc001|r)", "\"增加英雄1点的护甲。\""));
			Items.Add(1919841136, new ItemItem(1919841136, Models.Enums.Race.None, "优越之戒", 0, "ReplaceableTextures\\CommandButtons\\BTNGoldRing.blp", "", "购买优越之戒", "\"增加英雄1点的智力，敏捷度和力量。\""));
			Items.Add(1936684396, new ItemItem(1936684396, Models.Enums.Race.None, "灵魂", 0, "ReplaceableTextures\\CommandButtons\\BTNUsedSoulGem.blp", "", "购买灵魂", "\"一个被灵魂宝石所俘获的灵魂。\""));
			Items.Add(1952803955, new ItemItem(1952803955, Models.Enums.Race.None, "地精夜视镜", 0, "ReplaceableTextures\\CommandButtons\\BTNTelescope.blp", "T", "购买地精夜视镜(|cffffcc00T|r)", "\"能提高英雄在夜间的视野范围。\""));
			Items.Add(1952938096, new ItemItem(1952938096, Models.Enums.Race.None, "超级经验之书", 0, "ReplaceableTextures\\CommandButtons\\BTNManual3.blp", "", "购买超级经验之书", "\"给予英雄500点的经验值。\""));
			Items.Add(1969646695, new ItemItem(1969646695, Models.Enums.Race.None, "不死族旗帜", 0, "ReplaceableTextures\\CommandButtons\\BTNUndeadCaptureFlag.blp", "", "购买不死族旗帜", "\"特殊的物品，常被用来当作某些场景内获胜的条件。\""));
			// Entries from here through the key 1986290796 mostly repeat one of three one-line
			// descriptions word for word, each with an empty sixth argument; the entries keyed
			// 1869835375 and 1935830891 break that pattern.
			Items.Add(1634625127, new ItemItem(1634625127, Models.Enums.Race.None, "远古雕像", 0, "ReplaceableTextures\\CommandButtons\\BTNClayFigurine.blp", "", "购买远古雕像", "\"增加英雄1点的智力。\""));
			Items.Add(1651663207, new ItemItem(1651663207, Models.Enums.Race.None, "敏捷腰带", 0, "ReplaceableTextures\\CommandButtons\\BTNRingPurple.blp", "", "购买敏捷腰带", "\"增加英雄1点的敏捷度。\""));
			Items.Add(1685221480, new ItemItem(1685221480, Models.Enums.Race.None, "德鲁伊布袋", 0, "ReplaceableTextures\\CommandButtons\\BTNDust.blp", "", "购买德鲁伊布袋", "\"增加英雄1点的智力。\""));
			Items.Add(1769431666, new ItemItem(1769431666, Models.Enums.Race.None, "铁树枝干", 0, "ReplaceableTextures\\CommandButtons\\BTNNatureTouchGrow.blp", "", "购买铁树枝干", "\"增加英雄1点的力量。\""));
			Items.Add(1784967790, new ItemItem(1784967790, Models.Enums.Race.None, "灵巧指环", 0, "ReplaceableTextures\\CommandButtons\\BTNRingJadeFalcon.blp", "", "购买灵巧指环", "\"增加英雄1点的敏捷度。\""));
			Items.Add(1819177582, new ItemItem(1819177582, Models.Enums.Race.None, "雄狮之戒", 0, "ReplaceableTextures\\CommandButtons\\BTNRingLionHead.blp", "", "购买雄狮之戒", "\"增加英雄1点的敏捷度。\""));
			Items.Add(1835823988, new ItemItem(1835823988, Models.Enums.Race.None, "力量之锤", 0, "ReplaceableTextures\\CommandButtons\\BTNHammer.blp", "", "购买力量之锤", "\"增加英雄1点的力量。\""));
			Items.Add(1869835375, new ItemItem(1869835375, Models.Enums.Race.None, "减速之球", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbofSlowness.blp", "S", "购买减速之球(|cffffcc00S|r)", "\"增加英雄6点的攻击力。英雄的攻击在攻击空中单位的时候也变为远程攻击并能在60秒内减慢敌方单位 60%的攻击速度和25%的移动速度。\""));
			Items.Add(1935830891, new ItemItem(1935830891, Models.Enums.Race.None, "魔法书", 0, "ReplaceableTextures\\CommandButtons\\BTNSpellBookBLS.blp", "B", "购买魔法书(|cffffcc00B|r)", "\"书中所包含的魔法技能是随机出现的。\""));
			Items.Add(1936421736, new ItemItem(1936421736, Models.Enums.Race.None, "防护面具", 0, "ReplaceableTextures\\CommandButtons\\BTNGrimWard.blp", "", "购买防护面具", "\"增加英雄1点的力量。\""));
			Items.Add(1936749166, new ItemItem(1936749166, Models.Enums.Race.None, "蜘蛛戒指", 0, "ReplaceableTextures\\CommandButtons\\BTNRingVioletSpider.blp", "", "购买蜘蛛戒指", "\"增加英雄1点的敏捷度。\""));
			Items.Add(1953328500, new ItemItem(1953328500, Models.Enums.Race.None, "力量图腾", 0, "ReplaceableTextures\\CommandButtons\\BTNEntrapmentWard.blp", "", "购买力量图腾", "\"增加英雄1点的力量。\""));
			Items.Add(1986290796, new ItemItem(1986290796, Models.Enums.Race.None, "巫毒玩偶", 0, "ReplaceableTextures\\CommandButtons\\BTNShadowPact.blp", "", "购买巫毒玩偶", "\"增加英雄1点的智力。\""));
			Items.Add(1936749157, new ItemItem(1936749157, Models.Enums.Race.None, "保存权杖", 0, "ReplaceableTextures\\CommandButtons\\BTNStaffOfPreservation.blp", "E", "购买保存权杖(|cffffcc00E|r)", "\"将一个目标单位传送到最高等级的主基地。\""));
			Items.Add(1936093031, new ItemItem(1936093031, Models.Enums.Race.None, "乌云号角", 0, "ReplaceableTextures\\CommandButtons\\BTNHornOfFog.blp", "C", "购买乌云号角(|cffffcc00C|r)", "\"能让英雄施放乌云技能，从而可以使得一定范围内敌人所有的防御塔在30秒内都失去攻击能力。\""));
			// The ten numbered shadow orbs share icon, sixth argument "O" and the identical label
			// 购买影子之球(|cffffcc00O|r), so the label cannot tell them apart; keys run 1936683569 to
			// 1936683577 for +1 to +9, then jump by 40 to 1936683617 for +10.
			Items.Add(1936683569, new ItemItem(1936683569, Models.Enums.Race.None, "影子之球 +1", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfDarkness.blp", "O", "购买影子之球(|cffffcc00O|r)", "\"这个宝物被注入了兽族古代影子议会的力量，从而能增加你1点的攻击力。\""));
			Items.Add(1936683570, new ItemItem(1936683570, Models.Enums.Race.None, "影子之球 +2", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfDarkness.blp", "O", "购买影子之球(|cffffcc00O|r)", "\"这个宝物被注入了兽族古代影子议会的力量，从而能增加你2点的攻击力。\""));
			Items.Add(1936683571, new ItemItem(1936683571, Models.Enums.Race.None, "影子之球 +3", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfDarkness.blp", "O", "购买影子之球(|cffffcc00O|r)", "\"这个宝物被注入了兽族古代影子议会的力量，从而能增加你3点的攻击力。\""));
			Items.Add(1936683572, new ItemItem(1936683572, Models.Enums.Race.None, "影子之球 +4", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfDarkness.blp", "O", "购买影子之球(|cffffcc00O|r)", "\"这个宝物被注入了兽族古代影子议会的力量，从而能增加你4点的攻击力和1点的护甲。\""));
			Items.Add(1936683573, new ItemItem(1936683573, Models.Enums.Race.None, "影子之球 +5", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfDarkness.blp", "O", "购买影子之球(|cffffcc00O|r)", "\"这个宝物被注入了兽族古代影子议会的力量，从而能增加你5点的攻击力和1点的护甲。\""));
			Items.Add(1936683574, new ItemItem(1936683574, Models.Enums.Race.None, "影子之球 +6", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfDarkness.blp", "O", "购买影子之球(|cffffcc00O|r)", "\"这个宝物被注入了兽族古代影子议会的力量，从而能增加你6点的攻击力和1点的护甲。\""));
			Items.Add(1936683575, new ItemItem(1936683575, Models.Enums.Race.None, "影子之球 +7", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfDarkness.blp", "O", "购买影子之球(|cffffcc00O|r)", "\"这个宝物被注入了兽族古代影子议会的力量，从而能增加你7点的攻击力和2点的护甲。\""));
			Items.Add(1936683576, new ItemItem(1936683576, Models.Enums.Race.None, "影子之球 +8", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfDarkness.blp", "O", "购买影子之球(|cffffcc00O|r)", "\"这个宝物被注入了兽族古代影子议会的力量，从而能增加你8点的攻击力和2点的护甲。\""));
			Items.Add(1936683577, new ItemItem(1936683577, Models.Enums.Race.None, "影子之球 +9", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfDarkness.blp", "O", "购买影子之球(|cffffcc00O|r)", "\"这个宝物被注入了兽族古代影子议会的力量，从而能增加你9点的攻击力和2点的护甲，并能加快生命值恢复速度。\""));
			Items.Add(1936683617, new ItemItem(1936683617, Models.Enums.Race.None, "影子之球 +10", 0, "ReplaceableTextures\\CommandButtons\\BTNOrbOfDarkness.blp", "O", "购买影子之球(|cffffcc00O|r)", "\"这个宝物被注入了兽族古代影子议会的力量，从而能增加你10点的攻击力和3点的护甲，并能加快生命值恢复速度。\""));
			// BTNGrimWard.blp is also the icon of the entry keyed 1936421736 a little above, whose
			// sixth argument is empty where this one has "F".
			Items.Add(1719104371, new ItemItem(1719104371, Models.Enums.Race.None, "冰霜巨龙头骨护盾", 0, "ReplaceableTextures\\CommandButtons\\BTNGrimWard.blp", "F", "购买冰霜巨龙头骨护盾(|cffffcc00F|r)", "\"这个冰霜巨龙的头骨已经被改装成了一块坚固的护盾。能增加英雄2点的护甲并减少33%英雄所受到的魔法攻击。\""));
			// Likewise shares BTNEntrapmentWard.blp with the entry keyed 1953328500, again with an
			// empty sixth argument there and "H" here.
			Items.Add(1936225389, new ItemItem(1936225389, Models.Enums.Race.None, "萨满图腾", 0, "ReplaceableTextures\\CommandButtons\\BTNEntrapmentWard.blp", "H", "购买萨满图腾(|cffffcc00H|r)", "\"萨满图腾中蕴含着萨满祭司强大的魔法力量。能让携带者施放净化魔法。\""));
			Items.Add(1702060410, new ItemItem(1702060410, Models.Enums.Race.None, "埃苏尼之精髓", 0, "ReplaceableTextures\\CommandButtons\\BTNHeartOfAszune.blp", "E", "购买埃苏尼之精髓(|cffffcc00E|r)", "\"传说中有一个兽族发现了神奇的埃苏尼之心。现在这个就是埃苏尼之心的一部分。它具有医疗英雄的能力。这是一个永久性的物品。\""));
			Items.Add(1651798900, new ItemItem(1651798900, Models.Enums.Race.None, "战斗标准", 0, "ReplaceableTextures\\CommandButtons\\BTNOrcBattleStandard.blp", "", "购买战斗标准", "\"萨尔兽族氏族的战斗标准，骄傲地带上它吧。\""));
			// The five entries starting here have keys 1952609133, 1952866674, 1953265005,
			// 1952604530 and 1952604523 in table order, neither sorted nor evenly spaced; two of
			// them use the same sixth argument, "B".
			Items.Add(1952609133, new ItemItem(1952609133, Models.Enums.Race.None, "微型铁匠铺", 0, "ReplaceableTextures\\CommandButtons\\BTNBlacksmith.blp", "B", "购买微型铁匠铺(|cffffcc00B|r)", "\"在目标地点建造一个铁匠铺。\""));
			Items.Add(1952866674, new ItemItem(1952866674, Models.Enums.Race.None, "微型农场", 0, "ReplaceableTextures\\CommandButtons\\BTNFarm.blp", "F", "购买微型农场(|cffffcc00F|r)", "\"在目标地点建造一个农场。\""));
			Items.Add(1953265005, new ItemItem(1953265005, Models.Enums.Race.None, "微型伐木场", 0, "ReplaceableTextures\\CommandButtons\\BTNHumanLumberMill.blp", "R", "购买微型伐木场(|cffffcc00R|r)", "\"在目标地点建造一座伐木场。\""));
			Items.Add(1952604530, new ItemItem(1952604530, Models.Enums.Race.None, "微型兵营", 0, "ReplaceableTextures\\CommandButtons\\BTNHumanBarracks.blp", "B", "购买微型兵营(|cffffcc00B|r)", "\"在目标地点建造一个兵营。\""));
			Items.Add(1952604523, new ItemItem(1952604523, Models.Enums.Race.None, "微型国王祭坛", 0, "ReplaceableTextures\\CommandButtons\\BTNAltarOfKings.blp", "K", "购买微型国王祭坛(|cffffcc00K|r)", "\"在目标地点建造一个国王祭坛。\""));
			// BTNUsedSoulGem.blp is the icon for three entries, this one and those keyed
			// 1936684396 and 1668248428, whose sixth arguments are "K" here, empty and "C".
			Items.Add(1735156847, new ItemItem(1735156847, Models.Enums.Race.None, "基尔加丹之球", 0, "ReplaceableTextures\\CommandButtons\\BTNUsedSoulGem.blp", "K", "购买基尔加丹之球(|cffffcc00K|r)", "\"让英雄的攻击带有6点的火焰伤害。而且英雄在攻击空中单位的时候会变成远程攻击，还有一定的溅射效果。\""));
			Items.Add(1937011301, new ItemItem(1937011301, Models.Enums.Race.None, "鼓舞权杖", 0, "ReplaceableTextures\\CommandButtons\\BTNWandSkull.blp", "R", "购买鼓舞权杖(|cffffcc00R|r)", "\"复活附近几个尸体来为你战斗。持续60秒。\""));
			Items.Add(1752134252, new ItemItem(1752134252, Models.Enums.Race.None, "稀有神器", 0, "ReplaceableTextures\\CommandButtons\\BTNGlyph.blp", "S", "购买稀有神器(|cffffcc00S|r)", "\"一种威力巨大的神器，由古代的兽族萨满祭司所造。|n提高英雄和周围单位的进攻速度和移动速度。|n不能和耐久光环一起使用。\""));
			// The |c…|r span before the first |n is |cff8b00ff here; other descriptions use
			// |cff87ceeb, |cffff8c00 or |cff32cd32 in that position, and none of it is parsed in
			// this method.
			Items.Add(1751282792, new ItemItem(1751282792, Models.Enums.Race.None, "战舰之舵", 0, "ReplaceableTextures\\CommandButtons\\BTNUnholyAura.blp", "B", "购买战舰之舵(|cffffcc00B|r)", "\"|cff8b00ff特有的|r|n让英雄处于狂暴愤怒的状态，从而增加其50%的攻击速度。但是同时也会对自身造成每秒0.5点的伤害。还能增加其4点的力量和敏捷度属性。\""));
			Items.Add(1651270241, new ItemItem(1651270241, Models.Enums.Race.None, "剑刃护甲", 0, "ReplaceableTextures\\CommandButtons\\BTNArmorGolem.blp", "A", "购买剑刃护甲(|cffffcc00A|r)", "\"提高周围单位1点的防御。增加英雄7点的护甲。\""));
			Items.Add(1920296820, new ItemItem(1920296820, Models.Enums.Race.None, "神秘手套", 0, "ReplaceableTextures\\CommandButtons\\BTNImprovedUnholyStrength.blp", "R", "购买神秘手套(|cffffcc00R|r)", "\"当携带的时候增加英雄3点的力量和护甲。\""));
			Items.Add(1718773863, new ItemItem(1718773863, Models.Enums.Race.None, "火焰手套", 0, "ReplaceableTextures\\CommandButtons\\BTNAdvancedUnholyStrength.blp", "F", "购买火焰手套(|cffffcc00F|r)", "\"增加英雄5点的护甲和20%的进攻速度。\""));
			Items.Add(1735816045, new ItemItem(1735816045, Models.Enums.Race.None, "法术大师手套", 0, "ReplaceableTextures\\CommandButtons\\BTNSpellSteal.blp", "S", "购买法术大师手套(|cffffcc00S|r)", "\"|cff8b00ff特有的|r|n能控制召唤出来的单位。同时能增加英雄6点的智力。\""));
			// This description has three |c…|r spans separated by |n, yet is one literal, so
			// changing any section means editing this single string.
			Items.Add(1668441204, new ItemItem(1668441204, Models.Enums.Race.None, "死亡领主皇冠", 0, "ReplaceableTextures\\CommandButtons\\BTNRevenant.blp", "D", "购买死亡领主皇冠(|cffffcc00D|r)", "\"|cffff8c00神器|r|n使得能射出痛苦之箭来对敌人造成250点的伤害。同时能增加150点的生命值和100点的魔法值。|n|cffffcc00历史|r|n|cffffdead据说死亡领主曾经是一个光荣的圣骑士。在他弃明投暗之后残忍地杀害了自己的家人。|r\""));
			Items.Add(1634890595, new ItemItem(1634890595, Models.Enums.Race.None, "神秘卷轴", 0, "ReplaceableTextures\\CommandButtons\\BTNBansheeAdept.blp", "A", "购买神秘卷轴(|cffffcc00A|r)", "\"一种强大的卷轴。能恢复150点的生命值，100点的魔法值。并能增加周围单位2点的护甲。\""));
			Items.Add(1935897964, new ItemItem(1935897964, Models.Enums.Race.None, "邪恶军团卷轴", 0, "ReplaceableTextures\\CommandButtons\\BTNBansheeMaster.blp", "I", "购买邪恶军团卷轴(|cffffcc00I|r)", "\"复活附近6具尸体来为你战斗。持续40秒。\""));
			Items.Add(1953330019, new ItemItem(1953330019, Models.Enums.Race.None, "牺牲之书", 0, "ReplaceableTextures\\CommandButtons\\BTNNecromancerAdept.blp", "T", "购买牺牲之书(|cffffcc00T|r)", "\"|cff8b00ff特有的|r|n牺牲附近的一个非英雄单位来补充英雄的生命值。在装备之后也能增加英雄100点的魔法值。\""));
			Items.Add(1685353314, new ItemItem(1685353314, Models.Enums.Race.None, "德雷克萨尔魔法书", 0, "ReplaceableTextures\\CommandButtons\\BTNSorceressMaster.blp", "D", "购买德雷克萨尔魔法书(|cffffcc00D|r)", "\"|cffff8c00神器|r|n能让你传送回自己的基地。并能减少33%受到的魔法伤害和增加英雄75点的魔法值。|n|cffffcc00历史|r|n|cffffdead这本魔法书里面很多页都是来自肯瑞托魔法师的作品。他们都阵亡在了古代的战场上。|r\""));
			Items.Add(1735553900, new ItemItem(1735553900, Models.Enums.Race.None, "灵魂宝物", 0, "ReplaceableTextures\\CommandButtons\\BTNNecromancerMaster.blp", "G", "购买灵魂宝物(|cffffcc00G|r)", "\"|cff87ceeb特有的消耗性物品|r|n这本强有力的书在使用一次之后能永久地增加英雄20点的生命值。|n包含10次使用次数。\""));
			Items.Add(1634890600, new ItemItem(1634890600, Models.Enums.Race.None, "芒硝护盾", 0, "ReplaceableTextures\\CommandButtons\\BTNArcaniteArmor.blp", "A", "购买芒硝护盾(|cffffcc00A|r)", "\"减少70%受到的远程攻击伤害。并增加英雄5点的护甲。\""));
			// The description embeds the token <AIpi,DataA1> mid-sentence, kept literally like the
			// other <…> tokens.
			Items.Add(1936221300, new ItemItem(1936221300, Models.Enums.Race.None, "死亡领主护盾", 0, "ReplaceableTextures\\CommandButtons\\BTNLightningShield.blp", "D", "购买死亡领主护盾(|cffffcc00D|r)", "\"|cffff8c00神器|r|n使得英雄陷于火焰的包围之中，对周围的单位造成每秒<AIpi,DataA1>的伤害。同时增加英雄10点的护甲，150点的生命值，100点的魔法值。|n|cffffcc00历史|r|n|cffffdead当阿尔塞斯开始屠杀自己的子民的时候，死亡领主在洛旦伦大陆许多其他的地方也实行着同样的罪行。|r\""));
			Items.Add(1936222318, new ItemItem(1936222318, Models.Enums.Race.None, "荣誉护盾", 0, "ReplaceableTextures\\CommandButtons\\BTNHumanArmorUpThree.blp", "H", "购买荣誉护盾(|cffffcc00H|r)", "\"|cff8b00ff特有的|r|n增加周围单位10%的攻击力。同时增加英雄8点的护甲。\""));
			Items.Add(1936221550, new ItemItem(1936221550, Models.Enums.Race.None, "施魔护盾", 0, "ReplaceableTextures\\CommandButtons\\BTNThoriumArmor.blp", "E", "购买施魔护盾(|cffffcc00E|r)", "\"增加英雄2点的护甲和50点的生命值。\""));
			Items.Add(1952998509, new ItemItem(1952998509, Models.Enums.Race.None, "雷霆蜥蜴钻石", 0, "ReplaceableTextures\\CommandButtons\\BTNEnchantedGemstone.blp", "T", "购买雷霆蜥蜴钻石(|cffffcc00T|r)", "\"|cff32cd32特有的|r|n能射出闪电之箭对多个敌人造成伤害。\""));
			Items.Add(1937010791, new ItemItem(1937010791, Models.Enums.Race.None, "时钟企鹅", 0, "ReplaceableTextures\\CommandButtons\\BTNPenguin.blp", "P", "购买时钟企鹅(|cffffcc0P|r)", "\"这个可爱的企鹅玩具最初由地精工人萨拉哈尔为半人马所造。由于半人马从来都没有见过企鹅的样子，所以他们对其充满着敬畏之情并将它们放在祭坛里进行膜拜。\""));
			Items.Add(1936224883, new ItemItem(1936224883, Models.Enums.Race.None, "烤肉", 0, "ReplaceableTextures\\CommandButtons\\BTNMonsterLure.blp", "S", "购买烤肉(|cffffcc00S|r)", "\"一块散发着微光的烤肉。在吃了之后能恢复50点的生命值 。|n包含6次使用次数。\""));
			Items.Add(1650878578, new ItemItem(1650878578, Models.Enums.Race.None, "血羽之心", 0, "ReplaceableTextures\\CommandButtons\\BTNPhilosophersStone.blp", "B", "购买血羽之心(|cffffcc00B|r)", "\"|cff8b00ff特有的|r|n当携带的时候增加英雄10点的敏捷度。\""));
			Items.Add(1668248428, new ItemItem(1668248428, Models.Enums.Race.None, "灵魂之球", 0, "ReplaceableTextures\\CommandButtons\\BTNUsedSoulGem.blp", "C", "购买灵魂之球(|cffffcc00C|r)", "\"|cffff8c00神器|r|n能将阵亡的6个非英雄单位复活。|n|cffffcc00历史|r|n|cffffdead这个神器由古代的泰坦巨人所造。神灵的灵魂之球从上天带来了伟大的力量来复活那些在战场上英雄牺牲的勇士。|r\""));
			Items.Add(1936221047, new ItemItem(1936221047, Models.Enums.Race.None, "萨满利爪", 0, "ReplaceableTextures\\CommandButtons\\BTNShamanMaster.blp", "S", "购买萨满利爪(|cffffcc00S|r)", "\"|cff8b00ff特有的|r|n这装备是在萨满学完所有技能之后得到的。能增加12点的攻击力。并使得英雄有一定的概率来驱散魔法和在 15 秒内减慢敌人的移动速度。\""));
			Items.Add(1936876132, new ItemItem(1936876132, Models.Enums.Race.None, "灼热之刀", 0, "ReplaceableTextures\\CommandButtons\\BTNArcaniteMelee.blp", "B", "购买灼热之刀(|cffffcc00B|r)", "\"增加英雄10点的火焰攻击力。英雄的攻击也带有溅射效果，能对目标周围的单位同时造成伤害。同时英雄有20%的概率能对目标造成2倍于普通攻击的伤害。\""));
			Items.Add(1718773604, new ItemItem(1718773604, Models.Enums.Race.None, "霜冻守卫", 0, "ReplaceableTextures\\CommandButtons\\BTNThoriumMelee.blp", "F", "购买霜冻守卫(|cffffcc00F|r)", "\"携带的时候增加英雄5点的霜冻攻击伤害和5点的护甲。英雄的攻击也能减慢敌人的移动和攻击速度。\""));
			// Shares BTNVialFull.blp with the entry keyed 1652187750, with "E" as sixth argument
			// where that entry's is empty.
			Items.Add(1701738092, new ItemItem(1701738092, Models.Enums.Race.None, "魔法小瓶", 0, "ReplaceableTextures\\CommandButtons\\BTNVialFull.blp", "E", "购买魔法小瓶(|cffffcc00E|r)", "\"恢复200点的生命值和75点的魔法值。持续30秒。|n包含5次使用次数。\""));
			Items.Add(1920298352, new ItemItem(1920298352, Models.Enums.Race.None, "生锈的矿铲", 0, "ReplaceableTextures\\CommandButtons\\BTNGatherGold.blp", "R", "购买生锈的矿铲(|cffffcc00R|r)", "\"这把笨重的铲子有着巨大的力量。增加英雄1点的攻击力并给予其15%的概率来击晕对手。\""));
			Items.Add(1936880748, new ItemItem(1936880748, Models.Enums.Race.None, "瑟拉思尔", 0, "ReplaceableTextures\\CommandButtons\\BTNOrcMeleeUpThree.blp", "S", "购买瑟拉思尔(|cffffcc00S|r)", "\"|cffff8c00神器|r|n增加英雄15%的攻击速度和15点的攻击力。|n|cffffcc00历史|r|n|cffffdead这把巨大的战斧是为了卡斯德拉克所造。并在血河战争中被是使用。随着黑疤部落的灭亡，这把战斧也最终不知了去向。那滋盖尔是卡斯德拉克唯一一个还健在的亲戚。|r\""));
			Items.Add(1937012577, new ItemItem(1937012577, Models.Enums.Race.None, "战斧", 0, "ReplaceableTextures\\CommandButtons\\BTNOrcMeleeUpOne.blp", "W", "购买战斧(|cffffcc00W|r)", "\"增加英雄5点的攻击力。\""));
			Items.Add(1802268013, new ItemItem(1802268013, Models.Enums.Race.None, "远古战斧", 0, "ReplaceableTextures\\CommandButtons\\BTNSpiritWalkerAdeptTraining.blp", "K", "购买远古战斧(|cffffcc00K|r)", "\"|cffff8c00神器|r|n增加英雄20点的攻击力。并使英雄的攻击能汲取生命值。|n|cffffcc00历史|r|n|cffffdead当德瑟林发现他的爱人阿鲁娜投进了别人的怀抱。他前去荒地好好地痛苦了一场。结果从沙子里面飞出了一把巨大的战斧。德瑟林拿着这把从天而降的斧子杀了阿鲁娜和她的情人。随后他用自己最大的力气把这把神奇的战斧投向了大海的最深处。|r\""));
			Items.Add(1919906931, new ItemItem(1919906931, Models.Enums.Race.None, "海之权杖", 0, "ReplaceableTextures\\CommandButtons\\BTNWitchDoctorAdept.blp", "R", "购买海之权杖(|cffffcc00R|r)", "\"|cff87ceeb特有的消耗性物品|r|n能召唤2个两栖鱼人人来为你战斗。同时能增加英雄2点的智力，力量和敏捷度。|n包含5次使用次数。\""));
			Items.Add(1635279219, new ItemItem(1635279219, Models.Enums.Race.None, "先祖权杖", 0, "ReplaceableTextures\\CommandButtons\\BTNWitchDoctorMaster.blp", "A", "购买先祖权杖(|cffffcc00A|r)", "\"|cffff8c00神器|r|n召唤出2个巨魔狂暴战士来为你战斗。并且使得英雄和其周围的单位加快攻击和移动速度。|n|cffffcc00历史|r|n|cffffdead巫医几代人的名字都被刻在了这个做工精细的权杖上。持有这个权杖的人能在危急的时刻求助于来自他们的伟大魔法力量。|r\""));
			Items.Add(1835955046, new ItemItem(1835955046, Models.Enums.Race.None, "心灵权杖", 0, "ReplaceableTextures\\CommandButtons\\BTNBrilliance.blp", "M", "购买心灵权杖(|cffffcc00M|r)", "\"增加英雄200点的魔法值。并给予英雄和其周围的单位更快的魔法恢复速度。\""));
			Items.Add(1935894636, new ItemItem(1935894636, Models.Enums.Race.None, "医疗权杖", 0, "ReplaceableTextures\\CommandButtons\\BTNPriestAdept.blp", "H", "购买医疗权杖(|cffffcc00H|r)", "\"能治愈一个友军单位。同时也能加快英雄和周围单位02%的生命值恢复速度。\""));
			Items.Add(1634951788, new ItemItem(1634951788, Models.Enums.Race.None, "刺客佩刀", 0, "ReplaceableTextures\\CommandButtons\\BTNDaggerOfEscape.blp", "A", "购买刺客佩刀(|cffffcc00A|r)", "\"当携带的时候，提高英雄5点的攻击力。英雄的攻击在一定的时间内也能对敌人造成持续性的伤害，每秒4点。还能减慢敌人的移动和攻击速度。\""));
			Items.Add(1801937260, new ItemItem(1801937260, Models.Enums.Race.None, "麦酒桶", 0, "ReplaceableTextures\\CommandButtons\\BTNBarrel.blp", "K", "购买麦酒桶(|cffffcc00K|r)", "\"提高生命值和魔法值恢复速度。\""));
			// Both this entry and the next have an empty sixth argument and labels that are 购买
			// plus the name; their descriptions differ only in the last noun.
			Items.Add(1735355492, new ItemItem(1735355492, Models.Enums.Race.None, "金币", 0, "ReplaceableTextures\\CommandButtons\\BTNChestOfGold.blp", "", "购买金币", "\"给予玩家250个单位的黄金。\""));
			Items.Add(1819107954, new ItemItem(1819107954, Models.Enums.Race.None, "木材堆", 0, "ReplaceableTextures\\CommandButtons\\BTNBundleOfLumber.blp", "", "购买木材堆", "\"给予玩家250个单位的木材。\""));
			Items.Add(1734766450, new ItemItem(1734766450, Models.Enums.Race.None, "防御浮雕", 0, "ReplaceableTextures\\CommandButtons\\BTNGlyph.blp", "F", "购买防御浮雕(|cffffcc00F|r)", "\"增强你的建筑物的装甲和耐久度。\""));
			// BTNGlyph.blp is shared by five entries, this one and those keyed 1735356530,
			// 1752134252, 1734766450 and 1735355758.
			Items.Add(1735751273, new ItemItem(1735751273, Models.Enums.Race.None, "夜视浮雕", 0, "ReplaceableTextures\\CommandButtons\\BTNGlyph.blp", "U", "购买夜视浮雕(|cffffcc00U|r)", "\"给予你所有的单位有和白天视野等同的夜间视力。\""));
			// BTNRune.blp is the icon of fourteen of the fifteen entries from here to the one
			// keyed 1920426356; the two entries that follow this one have identical descriptions,
			// so for them only name, key and label differ.
			Items.Add(1920168044, new ItemItem(1920168044, Models.Enums.Race.None, "灵魂锁链神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "", "购买灵魂锁链神符", "\"将几个单位的灵魂联系在一起，使得50%某个单位受到的伤害被分配到其他灵魂连在一起的单位身上。\""));
			Items.Add(1920099633, new ItemItem(1920099633, Models.Enums.Race.None, "小型复活神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "", "购买小型复活神符", "\"恢复你附近死亡的单位1点生命值。\""));
			Items.Add(1920099634, new ItemItem(1920099634, Models.Enums.Race.None, "大型复活神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "", "购买大型复活神符", "\"恢复你附近死亡的单位1点生命值。\""));
			Items.Add(1735355758, new ItemItem(1735355758, Models.Enums.Race.None, "全知浮雕", 0, "ReplaceableTextures\\CommandButtons\\BTNGlyph.blp", "O", "购买全知浮雕(|cffffcc00O|r)", "\"使用后显示整个地图<Alrv,Dur1>秒。\""));
			Items.Add(1920168051, new ItemItem(1920168051, Models.Enums.Race.None, "护盾神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "S", "购买护盾神符(|cffffcc00S|r)", "\"给附近友军单位一个魔法护盾，能够抵御下一次敌人施在他们身上的负面魔法。\""));
			Items.Add(1920168036, new ItemItem(1920168036, Models.Enums.Race.None, "速度神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "D", "购买速度神符(|cffffcc00D|r)", "\"增加附近所有联盟单位移动速度到最大移动速度。|n持续 60秒。\""));
			// Another literal token, <Apmr,DataA1>; the next entry, keyed 1919770930, is 60 below
			// this one's 1919770990 although it is listed after it.
			Items.Add(1919770990, new ItemItem(1919770990, Models.Enums.Race.None, "魔法神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "M", "购买魔法神符(|cffffcc00M|r)", "\"周围的友军单位恢复<Apmr,DataA1>点魔法值。\""));
			Items.Add(1919770930, new ItemItem(1919770930, Models.Enums.Race.None, "大型魔法神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "M", "购买大型魔法神符(|cffffcc00M|r)", "\"给附近所有友军单位恢复300点魔法值。\""));
			Items.Add(1920099699, new ItemItem(1920099699, Models.Enums.Race.None, "恢复神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "R", "购买恢复神符(|cffffcc00R|r)", "\"恢复英雄周围区域内非机械单位 300 点生命值和150 魔法值。\""));
			Items.Add(1920099682, new ItemItem(1920099682, Models.Enums.Race.None, "重生神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "B", "购买重生神符(|cffffcc00B|r)", "\"把拥有这个神符的怪物置于控制之下。\""));
			// Three entries with consecutive keys 1919444273 to 1919444275, all with sixth
			// argument "H"; here consecutive keys do match a family, unlike 1936220530 and
			// 1936220531.
			Items.Add(1919444273, new ItemItem(1919444273, Models.Enums.Race.None, "小型治疗神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "H", "购买小型治疗神符(|cffffcc00H|r)", "\"治疗所有附近友方非机械单位125点生命值。\""));
			Items.Add(1919444274, new ItemItem(1919444274, Models.Enums.Race.None, "治疗神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "H", "购买治疗神符(|cffffcc00H|r)", "\"治疗所有附近友方非机械单位-点生命值。\""));
			Items.Add(1919444275, new ItemItem(1919444275, Models.Enums.Race.None, "大型治疗神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "H", "购买大型治疗神符(|cffffcc00H|r)", "\"给附近所有非机械友军单位治疗400点生命值。\""));
			Items.Add(1919183219, new ItemItem(1919183219, Models.Enums.Race.None, "驱魔神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "D", "购买驱魔神符(|cffffcc00D|r)", "\"驱散所有附近的魔法效果。|n|cffffcc00给召唤单位造成250的伤害。|r\""));
			Items.Add(1920426356, new ItemItem(1920426356, Models.Enums.Race.None, "岗哨神符", 0, "ReplaceableTextures\\CommandButtons\\BTNRune.blp", "W", "购买岗哨神符(|cffffcc00W|r)", "\"在激活后建立一个无敌的岗哨守卫。\""));
			// This description and the next differ only in seconds (45 against 30) and amount (200
			// against 100), while their keys 1885564018 and 1886151532 are far apart.
			Items.Add(1885564018, new ItemItem(1885564018, Models.Enums.Race.None, "净化药水", 0, "ReplaceableTextures\\CommandButtons\\BTNPotionOfClarity.blp", "Y", "购买净化药水(|cffffcc00Y|r)", "\"|cff87ceeb非战斗类一次性物品|r|n在45秒内恢复英雄200点的魔法值。\""));
			Items.Add(1886151532, new ItemItem(1886151532, Models.Enums.Race.None, "小净化药水", 0, "ReplaceableTextures\\CommandButtons\\BTNLesserClarityPotion.blp", "C", "购买小净化药水(|cffffcc00C|r)", "\"|cff87ceeb非战斗类一次性物品|r|n在30秒内恢复英雄100点的魔法值。\""));
			Items.Add(1936288875, new ItemItem(1936288875, Models.Enums.Race.None, "蜘蛛丝饰针", 0, "ReplaceableTextures\\CommandButtons\\BTNSpiderSilkBroach.blp", "S", "购买蜘蛛丝饰针(|cffffcc00S|r)", "\"将敌人的空中单位捕获到地面，被捕获到地面的空中单位能被地面单位攻击。|n可使用4次。\""));
			// The token here is written <AIpv,dur1> with a lower-case d, unlike the Dur1 tokens
			// elsewhere; since nothing here interprets the tokens, the case is carried through as
			// is.
			Items.Add(1986096496, new ItemItem(1986096496, Models.Enums.Race.None, "吸血药水", 0, "ReplaceableTextures\\CommandButtons\\BTNPotionOfVampirism.blp", "V", "购买吸血药水(|cffffcc00V|r)", "\"增加英雄12点的攻击力，且让英雄在攻击的同时能增加自己的生命值。|n持续<AIpv,dur1>秒。\""));
			// Second 恢复卷轴 in the table; the earlier one keyed 1936876915 differs from this
			// 1936876903 by 12 and has fourth argument 5.
			Items.Add(1936876903, new ItemItem(1936876903, Models.Enums.Race.None, "恢复卷轴", 0, "ReplaceableTextures\\CommandButtons\\BTNScrollOfRegenerationGreen.blp", "R", "购买恢复卷轴(|cffffcc00R|r)", "\"|cff87ceeb非战斗类一次性物品|r|n在45秒内恢复英雄周围所有非机械单位225点的生命值。\""));
			Items.Add(1936941422, new ItemItem(1936941422, Models.Enums.Race.None, "避难权杖", 0, "ReplaceableTextures\\CommandButtons\\BTNStaffOfSanctuary.blp", "N", "购买避难权杖(|cffffcc00N|r)", "\"T将目标单位传送到你最高等级的主基地,让其处于昏晕状态并以每秒15点的速度来恢复其生命值直到该单位补满生命值为止。\""));
			// The 272nd and last Add; the method then returns with nothing further done, so the
			// size and order of the table are fixed in this source and change only by editing
			// these calls.
			Items.Add(1952670067, new ItemItem(1952670067, Models.Enums.Race.None, "小城堡", 0, "ReplaceableTextures\\CommandButtons\\BTNTinyCastle.blp", "A", "购买小城堡(|cffffcc00A|r)", "\"能在目标区域内创建出一座城堡来。\""));
		}
	}
}
