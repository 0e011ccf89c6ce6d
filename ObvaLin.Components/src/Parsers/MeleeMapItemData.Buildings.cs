/*
 * LoadBuildings fills the Buildings collection with one BuildingItem per melee building of the
 * Human, Night Elf, Orc and Undead races. Each entry passes the numeric id, race, display name,
 * command-button icon path, hotkey, tip and ubertip, in that order, all fixed in the code. The
 * method is private, so only code within the MeleeMapItemData partial class can run it. It only
 * adds entries and makes no checks of its own.
 */
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Components.Parsers {
    public partial class MeleeMapItemData : MapItemData {
        #region Buildings

        /// <summary>
        /// 初始化建筑物
        /// </summary>
        private void LoadBuildings() {
            // Each entry's dictionary key repeats the id passed as the BuildingItem's first
            // argument. Keep the two equal when adding or editing an entry, so a lookup by key
            // returns the item with that same id.
            Buildings.Add(1751343475, new BuildingItem(1751343475, Models.Enums.Race.Human, "城堡", "ReplaceableTextures\\CommandButtons\\BTNCastle.blp", "U", "升级到城堡(|cffffcc00U|r)", "\"升级到城堡之后能使玩家建造许多新的建筑物和单位。\""));
            // The ubertip opens and closes with an escaped quote, so, like its neighbours, the
            // stored text itself starts and ends with a double-quote character.
            Buildings.Add(1751348343, new BuildingItem(1751348343, Models.Enums.Race.Human, "炮塔", "ReplaceableTextures\\CommandButtons\\BTNCannonTower.blp", "C", "升级到炮塔(|cffffcc00C|r)", "\"重型的防御性建筑物，对付成群结队的敌人尤为有效。还能学到魔法岗哨技能。|n|n|cffffcc00能攻击地面单位和树木。|r\""));
            // Hotkey G is also used by the Human gryphon aviary entry further down.
            Buildings.Add(1751610487, new BuildingItem(1751610487, Models.Enums.Race.Human, "防御塔", "ReplaceableTextures\\CommandButtons\\BTNGuardTower.blp", "G", "升级到防御塔(|cffffcc00G|r)", "\"基本的防守型建筑物，能学习到魔法岗哨技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The doubled backslashes are C# escapes, so each stored icon path holds single
            // backslashes between its folders.
            Buildings.Add(1751217271, new BuildingItem(1751217271, Models.Enums.Race.Human, "神秘之塔", "ReplaceableTextures\\CommandButtons\\BTNHumanArcaneTower.blp", "N", "升级神秘之塔(|cffffcc00N|r)", "\"魔法防御塔。对于敌人的英雄和魔法施放者特别有效。有魔法回应技能，使它的攻击能够破坏魔法值，破坏的量与攻击的伤害相同。可以学习魔法哨兵技能。|n|n|cffffcc00攻击地面和空中单位。\""));
            // The keep and the castle both use hotkey U, and their ubertips differ only in the
            // tier name. Neither field tells the two upgrade stages apart; the id and name do.
            Buildings.Add(1751868773, new BuildingItem(1751868773, Models.Enums.Race.Human, "主城", "ReplaceableTextures\\CommandButtons\\BTNKeep.blp", "U", "升级到主城(|cffffcc00U|r)", "\"升级到主城之后能使玩家建造许多新的建筑物和单位。\""));
            // This is the only entry whose hotkey argument is an empty string. Code that reads the
            // hotkey should allow an empty value here.
            Buildings.Add(1701277548, new BuildingItem(1701277548, Models.Enums.Race.NightElf, "被缠绕的金矿", "ReplaceableTextures\\CommandButtons\\BTNGoldMine.blp", "", "缠绕金矿( |cffffcc00G|r)", "\"冒出一些根须缠绕在金矿上，使得小精灵能采集资源。\""));
            // The tip repeats the hotkey letter inside a |cffffcc00 ... |r span in parentheses,
            // while the separate hotkey argument holds the bare letter.
            Buildings.Add(1702129505, new BuildingItem(1702129505, Models.Enums.Race.NightElf, "远古之树", "ReplaceableTextures\\CommandButtons\\BTNTreeOfAges.blp", "U", "升级到远古之树(|cffffcc00U|r)", "\"升级到了远古之树之后能让玩家建造许多新的建筑物和单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            // This entry shares its hotkey and its ground-attack note with the entry above; the
            // two differ in id, name, icon path and the tier named in tip and ubertip.
            Buildings.Add(1702129509, new BuildingItem(1702129509, Models.Enums.Race.NightElf, "永恒之树", "ReplaceableTextures\\CommandButtons\\BTNTreeOfEternity.blp", "U", "升级到永恒之树(|cffffcc00U|r)", "\"升级到了永恒之树之后能让玩家建造许多新的建筑物和单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            // Orc upgrades are listed here, while the Orc base hall comes later in the method.
            // Entries are grouped by role rather than by race, so don't rely on the order of the
            // Add calls to find a race's buildings.
            Buildings.Add(1868984948, new BuildingItem(1868984948, Models.Enums.Race.Orc, "堡垒", "ReplaceableTextures\\CommandButtons\\BTNFortress.blp", "U", "升级到堡垒(|cffffcc00U|r)", "\"升级到了堡垒之后能让玩家建造许多新的建筑物和单位。\""));
            // This tip and the fortress tip start with 升级到, while the base buildings further down
            // mostly use 建造.
            Buildings.Add(1869837426, new BuildingItem(1869837426, Models.Enums.Race.Orc, "要塞", "ReplaceableTextures\\CommandButtons\\BTNStronghold.blp", "U", "升级到要塞(|cffffcc00U|r)", "\"在升级到要塞以后能使玩家建造许多新的建筑物和单位。\""));
            // The two Undead hall upgrades note in their ubertips that they can attack ground and
            // air units, which the Human keep and castle texts do not.
            Buildings.Add(1970171953, new BuildingItem(1970171953, Models.Enums.Race.Undead, "亡者大厅", "ReplaceableTextures\\CommandButtons\\BTNHallOfTheDead.blp", "U", "升级到亡者大厅(|cffffcc00U|r)", "\"升级到了亡者大厅之后能让玩家建造许多新的建筑物和单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Buildings.Add(1970171954, new BuildingItem(1970171954, Models.Enums.Race.Undead, "黑色城堡", "ReplaceableTextures\\CommandButtons\\BTNBlackCitadel.blp", "U", "黑色城堡(|cffffcc00U|r)", "\"升级到了黑色城堡之后能让玩家建造许多新的建筑物和单位。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // The icon path BTNZigguratUpgrade differs from the plain BTNZiggurat icon of the base
            // entry further down, so the two stay distinguishable by art.
            Buildings.Add(1970956081, new BuildingItem(1970956081, Models.Enums.Race.Undead, "幽魂之塔", "ReplaceableTextures\\CommandButtons\\BTNZigguratUpgrade.blp", "T", "升级到幽魂之塔(|cffffcc00T|r)", "\"防御性建筑物。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // N is also the hotkey of the Undead necropolis entry, so this is another repeat
            // within one race.
            Buildings.Add(1970956082, new BuildingItem(1970956082, Models.Enums.Race.Undead, "蛛网怪塔", "ReplaceableTextures\\CommandButtons\\BTNFrostTower.blp", "N", "升级蛛网怪塔(|cffffcc00N|r)", "\"升级到防御建筑，造成冰冻伤害，减慢敌人单位速度。|n|n|cffffcc00攻击地面和空中单位|r\""));
            // From this point the base and constructible buildings follow the upgrade entries
            // above. Each race's main hall comes first within its group.
            Buildings.Add(1752461175, new BuildingItem(1752461175, Models.Enums.Race.Human, "城镇大厅", "ReplaceableTextures\\CommandButtons\\BTNTownHall.blp", "H", "建造城镇大厅(|cffffcc00H|r)", "\"基本建筑物，用来训练农民和存贮搜集到的资源，在升级到了主城和城堡之后能让玩家建造许多新的建筑物和单位。\""));
            // The farm, moon well, both burrows and ziggurat ubertips all say they provide
            // population (提供人口).
            Buildings.Add(1751674741, new BuildingItem(1751674741, Models.Enums.Race.Human, "农场", "ReplaceableTextures\\CommandButtons\\BTNFarm.blp", "F", "建造农场(|cffffcc00F|r)", "\"提供人口，增加可造单位数量的最大值。\""));
            // The Orc barracks entry uses the same name 兵营. Names, like hotkeys, cannot identify a
            // building; the id does.
            Buildings.Add(1751277938, new BuildingItem(1751277938, Models.Enums.Race.Human, "兵营", "ReplaceableTextures\\CommandButtons\\BTNHumanBarracks.blp", "B", "建造兵营(|cffffcc00B|r)", "\"最基本的产兵建筑物。能训练出人族的步兵，矮人火枪手和骑士。|n步兵的防御模式，矮人火枪手的长管火枪以及训兽术也都是在这里进行研究的。\""));
            // Each icon path here is a single path with no comma, so GameItem.GetFirstArtPath
            // returns it whole.
            Buildings.Add(1751280737, new BuildingItem(1751280737, Models.Enums.Race.Human, "铁匠铺", "ReplaceableTextures\\CommandButtons\\BTNBlacksmith.blp", "S", "建造铁匠铺(|cffffcc00S|r)", "\"能对护甲，武器和火药进行升级。\""));
            Buildings.Add(1752659063, new BuildingItem(1752659063, Models.Enums.Race.Human, "哨塔", "ReplaceableTextures\\CommandButtons\\BTNHumanWatchTower.blp", "T", "哨塔(|cffffcc00T|r)", "\"基本的侦察型建筑物，能升级到炮塔或者防御塔，还能学习到魔法岗哨技能。\""));
            // Each race has one altar entry. All four use hotkey A and an ubertip about summoning
            // new heroes and reviving fallen ones.
            Buildings.Add(1751215220, new BuildingItem(1751215220, Models.Enums.Race.Human, "国王祭坛", "ReplaceableTextures\\CommandButtons\\BTNAltarOfKings.blp", "A", "建造国王祭坛(|cffffcc00A|r)", "\"召唤新的英雄或者复活死去的英雄。\""));
            // The |n in the ubertip is kept in the string as written, so the text holds markup
            // rather than real line breaks.
            Buildings.Add(1751216749, new BuildingItem(1751216749, Models.Enums.Race.Human, "车间", "ReplaceableTextures\\CommandButtons\\BTNWorkshop.blp", "W", "建造车间(|cffffcc00W|r)", "\"能生产出蒸汽机车、迫击炮小队和飞行机器。|n并且包括对照明弹、碎片攻击、弹幕攻击、飞行机器炸弹和高射炮火的升级。\""));
            Buildings.Add(1751216755, new BuildingItem(1751216755, Models.Enums.Race.Human, "神秘圣地", "ReplaceableTextures\\CommandButtons\\BTNArcaneSanctum.blp", "R", "神秘圣地(|cffffcc00R|r)", "\"能训练出牧师，女巫，魔法破坏者。|n还包括对牧师，女巫的魔法技能升级，控制魔法的技能升级。使得人族的防御塔具有探测隐形单位能力的魔法岗哨也是在这里进行研究的。\""));
            Buildings.Add(1751938413, new BuildingItem(1751938413, Models.Enums.Race.Human, "伐木场", "ReplaceableTextures\\CommandButtons\\BTNHumanLumberMill.blp", "L", "建造伐木场(|cffffcc00L|r)", "\"能储存采集到的木材。|n还包括对伐木效率和石工技术的研究。\""));
            Buildings.Add(1751609953, new BuildingItem(1751609953, Models.Enums.Race.Human, "狮鹫笼", "ReplaceableTextures\\CommandButtons\\BTNGryphonAviary.blp", "G", "建造狮鹫笼(|cffffcc00G|r)", "\"能训练出狮鹫骑士和龙鹰骑士。|n还包括对风暴战锤和乌云技能的研究。\""));
            // There are four shop entries: this one and those with icons BTNAncientOfWonders,
            // BTNVoodooLounge and BTNTombOfRelics. Each ubertip says the goods depend on the hall
            // tier and the buildings owned.
            Buildings.Add(1752591476, new BuildingItem(1752591476, Models.Enums.Race.Human, "神秘藏宝室", "ReplaceableTextures\\CommandButtons\\BTNArcaneVault.blp", "V", "建造神秘藏宝室(|cffffcc00V|r)", "\"建造一个出售物品的商店。可供购买的物品的种类取决于你的城镇大厅的升级情况(城镇大厅，主城或者城堡)以及你所拥有的建筑物种类。\""));
            // This ubertip names both of its upgrades, which match the two Night Elf upgrade
            // entries near the top of the method.
            Buildings.Add(1702129516, new BuildingItem(1702129516, Models.Enums.Race.NightElf, "生命之树", "ReplaceableTextures\\CommandButtons\\BTNTreeOfLife.blp", "T", "建造生命之树(|cffffcc00T|r)", "\"暗夜精灵族的基本建筑物。能训练小精灵和缠绕金矿。在升级到了远古之树和永恒之树之后能让玩家建造许多新的建筑物和单位。|n|n|cffffcc00能攻击地面单位。|r\""));
            Buildings.Add(1701670775, new BuildingItem(1701670775, Models.Enums.Race.NightElf, "月亮井", "ReplaceableTextures\\CommandButtons\\BTNMoonWell.blp", "M", "建造月亮井(|cffffcc00M|r)", "\"提供人口，从而增加可造单位数量的最大值。还能补充暗夜精灵族单位的魔法值和生命值。在夜间它也能自我恢复魔法能量。还能得到月井之春技能的升级。\""));
            Buildings.Add(1701080947, new BuildingItem(1701080947, Models.Enums.Race.NightElf, "奇美拉栖木", "ReplaceableTextures\\CommandButtons\\BTNChimaeraRoost.blp", "C", "建造奇美拉栖木(|cffffcc00C|r)", "\"能训练出奇美拉怪兽。|n还包括对腐蚀喷吐的研究。\""));
            // Several Night Elf ancients close their ubertip with a coloured note that they can
            // attack ground units.
            Buildings.Add(1700884333, new BuildingItem(1700884333, Models.Enums.Race.NightElf, "战争古树", "ReplaceableTextures\\CommandButtons\\BTNAncientOfTheEarth.blp", "R", "建造战争古树(|cffffcc00R|r)", "\"能生产出：弓箭手，女猎手和投刃车。|n还包括对弓箭手，女猎手和投刃车的各类升级。|n|n|cffffcc00能攻击地面单位。|r\""));
            Buildings.Add(1700885605, new BuildingItem(1700885605, Models.Enums.Race.NightElf, "长者祭坛", "ReplaceableTextures\\CommandButtons\\BTNAltarOfElders.blp", "A", "建造长者祭坛(|cffffcc00A|r)", "\"能召唤新的英雄和复活阵亡的英雄。\""));
            Buildings.Add(1700884343, new BuildingItem(1700884343, Models.Enums.Race.NightElf, "风之古树", "ReplaceableTextures\\CommandButtons\\BTNAncientOfTheMoon.blp", "W", "建造风之古树(|cffffcc00W|r)", "\"能生产出：角鹰兽，猛禽德鲁伊和精灵龙。|n还包括对角鹰兽和猛禽德鲁伊的各类升级。比如猛禽之痕和训练角鹰兽。|n|n|cffffcc00能攻击地面单位。|r\""));
            Buildings.Add(1700884325, new BuildingItem(1700884325, Models.Enums.Race.NightElf, "知识古树", "ReplaceableTextures\\CommandButtons\\BTNAncientOfLore.blp", "L", "建造知识古树(|cffffcc00L|r)", "\"能生产出暗夜精灵族的地面魔法单位：利爪德鲁伊，山岭巨人和树妖。|n还包括对利爪德鲁伊，驱魔技能，利爪之痕，硬化皮肤和抗性皮肤的升级。|n|n|cffffcc00能攻击地面单位。|r\""));
            Buildings.Add(1701080930, new BuildingItem(1701080930, Models.Enums.Race.NightElf, "猎手大厅", "ReplaceableTextures\\CommandButtons\\BTNHuntersHall.blp", "H", "建造猎手大厅(|cffffcc00H|r)", "\"能对所有单位的攻防进行升级，还包括对夜视能力的升级。\""));
            Buildings.Add(1702130288, new BuildingItem(1702130288, Models.Enums.Race.NightElf, "远古守护者", "ReplaceableTextures\\CommandButtons\\BTNTreant.blp", "P", "建造远古保护者(|cffffcc00P|r)", "\"防御性古树。在扎根以后，会向空中投掷大量的石块以对来犯的敌人进行反击。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Buildings.Add(1701078382, new BuildingItem(1701078382, Models.Enums.Race.NightElf, "奇迹古树", "ReplaceableTextures\\CommandButtons\\BTNAncientOfWonders.blp", "D", "建造奇迹古树(|cffffcc00d|r)", "\"建造一个可以出售物品的商店。物品的类型取决于你的生命之树的升级情况(生命之树,远古之树,永恒之树)以及你当前所拥有的建筑物种类。|n|n|cffffcc00能攻击地面单位。|r\""));
            // The ubertip of this Orc main hall names the stronghold and fortress upgrades listed
            // near the top.
            Buildings.Add(1869050469, new BuildingItem(1869050469, Models.Enums.Race.Orc, "大厅", "ReplaceableTextures\\CommandButtons\\BTNGreathall.blp", "H", "建造大厅(|cffffcc00H|r)", "\"兽族的基本建筑物。能训练出苦工，在升级到了要塞和堡垒之后能让玩家建造许多新的建筑物和单位。\""));
            Buildings.Add(1869902434, new BuildingItem(1869902434, Models.Enums.Race.Orc, "兽族地洞", "ReplaceableTextures\\CommandButtons\\BTNTrollBurrow.blp", "O", "建造兽族地洞(|cffffcc00O|r)", "\"能提供人口，从而增加可造单位数量的最大值。苦工在进入其中以后还能对来犯的敌人进行反击。能进行加强型防御升级。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // This entry reuses hotkey "O" from the entry above. A hotkey is not unique within a
            // race, so it cannot serve as a lookup key.
            Buildings.Add(1869767282, new BuildingItem(1869767282, Models.Enums.Race.Orc, "加强型地洞", "ReplaceableTextures\\CommandButtons\\BTNReinforcedBurrows.blp", "O", "建造加强型地洞(|cffffcc00O|r)", "\"提供人口，从而增加你可造单位的数量。苦工还可以钻入地洞从而对来犯的敌人进行反击。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Buildings.Add(1868718450, new BuildingItem(1868718450, Models.Enums.Race.Orc, "兵营", "ReplaceableTextures\\CommandButtons\\BTNBarracks.blp", "B", "建造兵营(|cffffcc00B|r)", "\"主要部队生产建筑。训练步兵，猎头者和粉碎者。|n同时包括狂暴力量，狂暴愤怒，巨魔再生和燃烧汽油的升级。\""));
            // This ubertip mentions storing lumber, as do those of the Human lumber mill, the
            // necropolis and the graveyard.
            Buildings.Add(1868984178, new BuildingItem(1868984178, Models.Enums.Race.Orc, "战争磨坊", "ReplaceableTextures\\CommandButtons\\BTNForge.blp", "M", "建造战争磨坊(|cffffcc00M|r)", "\"能存储采集到的木材。|n这里还包括对兽族各种单位的攻防升级，尖刺障碍和加强型防御也是在这里进行研究的。\""));
            Buildings.Add(1868655732, new BuildingItem(1868655732, Models.Enums.Race.Orc, "风暴祭坛", "ReplaceableTextures\\CommandButtons\\BTNAltarOfStorms.blp", "A", "建造风暴祭坛(|cffffcc00A|r)", "\"能召唤新的英雄和复活阵亡的英雄。\""));
            // The ubertip lists four units and then four upgrades, separated by a single |n.
            Buildings.Add(1868719457, new BuildingItem(1868719457, Models.Enums.Race.Orc, "兽栏", "ReplaceableTextures\\CommandButtons\\BTNBeastiary.blp", "E", "建造兽栏(|cffffcc00E|r)", "\"能训练出掠夺者，科多兽，风骑士和巨魔蝙蝠骑士。|n这里还包括诱捕，浸毒武器，战鼓和液体炸弹的升级。\""));
            Buildings.Add(1869835364, new BuildingItem(1869835364, Models.Enums.Race.Orc, "灵魂归宿", "ReplaceableTextures\\CommandButtons\\BTNSpiritLodge.blp", "S", "建造灵魂归宿(|cffffcc00S|r)", "\"能生产出兽族的魔法单位：萨满祭司，巨魔巫医和灵魂行者。|n这里也可以进行对萨满祭司，巨魔巫医和灵魂行者的各种魔法升级。\""));
            Buildings.Add(1869902959, new BuildingItem(1869902959, Models.Enums.Race.Orc, "牛头人图腾", "ReplaceableTextures\\CommandButtons\\BTNTaurenTotem.blp", "T", "建造牛头人图腾(|cffffcc00T|r)", "\"能训练出牛头人来。|n还包括对粉碎技能的研究。\""));
            // The towers of each race mark in their ubertip which targets they can hit: ground,
            // air, both, or ground and trees.
            Buildings.Add(1870099575, new BuildingItem(1870099575, Models.Enums.Race.Orc, "了望塔", "ReplaceableTextures\\CommandButtons\\BTNOrcTower.blp", "W", "建造了望塔(|cffffcc00W|r)", "\"防御性建筑，能得到到加强型防御升级。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Buildings.Add(1870031982, new BuildingItem(1870031982, Models.Enums.Race.Orc, "巫毒商店", "ReplaceableTextures\\CommandButtons\\BTNVoodooLounge.blp", "V", "建造巫毒商店(|cffffcc00V|r)", "\"建造出一个能出售物品的商店。可以购买的物品种类取决于你的大厅升级情况(大厅, 要塞, 堡垒)和你所拥有的建筑物种类。\""));
            // From here the Undead tips start with 召唤 rather than the 建造 used for the other races'
            // base buildings.
            Buildings.Add(1970172012, new BuildingItem(1970172012, Models.Enums.Race.Undead, "大墓地", "ReplaceableTextures\\CommandButtons\\BTNNecropolis.blp", "N", "召唤大墓地(|cffffcc00N|r)", "\"不死族的基本建筑物。能训练出侍僧和存贮采集到木材资源。在升级到了亡者大厅和黑色城堡之后能让玩家建造许多新的建筑物和单位。\""));
            // This ubertip refers to the upgrade that the BTNZigguratUpgrade entry near the top
            // stands for.
            Buildings.Add(1970956647, new BuildingItem(1970956647, Models.Enums.Race.Undead, "通灵塔", "ReplaceableTextures\\CommandButtons\\BTNZiggurat.blp", "Z", "召唤通灵塔(|cffffcc00Z|r)", "\"能提供人口，从而增加可造单位数量的最大值。在经过升级以后能变成一个可以攻击地面单位和空中单位的建筑物。\""));
            Buildings.Add(1970496880, new BuildingItem(1970496880, Models.Enums.Race.Undead, "地穴", "ReplaceableTextures\\CommandButtons\\BTNCrypt.blp", "C", "召唤地穴(|cffffcc00C|r)", "\"主要的产兵建筑物，能训练出食尸鬼，穴居恶魔和石像鬼。还包括对食尸鬼狂热，吞食尸体，石像形态，蛛网和钻地的研究。\""));
            // One ubertip sentence covers upgrades, corpse production and lumber storage, with no
            // |n breaks.
            Buildings.Add(1969713782, new BuildingItem(1969713782, Models.Enums.Race.Undead, "坟场", "ReplaceableTextures\\CommandButtons\\BTNGraveyard.blp", "V", "召唤坟场(|cffffcc00V|r)", "\"能对不死族单位的攻防进行升级。也能产生尸体和存放收集到木材资源。\""));
            Buildings.Add(1969319780, new BuildingItem(1969319780, Models.Enums.Race.Undead, "黑暗祭坛", "ReplaceableTextures\\CommandButtons\\BTNAltarOfDarkness.blp", "A", "召唤黑暗祭坛(|cffffcc00A|r)", "\"能召唤新的英雄和复活阵亡的英雄。\""));
            Buildings.Add(1970564964, new BuildingItem(1970564964, Models.Enums.Race.Undead, "诅咒神庙", "ReplaceableTextures\\CommandButtons\\BTNTempleOfTheDamned.blp", "T", "召唤诅咒神庙(|cffffcc00T|r)", "\"能训练出不死族巫师和女妖。|n还包括对不死族巫师和女妖的升级，骨质增强术和骷髅法术也是在这里研究的。\""));
            Buildings.Add(1970498664, new BuildingItem(1970498664, Models.Enums.Race.Undead, "屠宰场", "ReplaceableTextures\\CommandButtons\\BTNSlaughterhouse.blp", "H", "召唤屠宰场(|cffffcc00H|r)", "\"能生产出憎恶、绞肉车和十胜石雕像。还包括对疾病云雾，破坏者形态的研究。\""));
            Buildings.Add(1969385326, new BuildingItem(1969385326, Models.Enums.Race.Undead, "埋骨地", "ReplaceableTextures\\CommandButtons\\BTNBoneyard.blp", "B", "召唤埋骨地(|cffffcc00B|r)", "\"能生产出霜冻巨龙。还包括对冰冻喷吐的研究。\""));
            // The ubertip says shades cannot attack, so, unlike the towers, this entry carries no
            // coloured attack note.
            Buildings.Add(1970495856, new BuildingItem(1970495856, Models.Enums.Race.Undead, "牺牲深渊", "ReplaceableTextures\\CommandButtons\\BTNSacrificialPit.blp", "S", "召唤牺牲深渊(|cffffcc00S|r)", "\"能将侍僧转化成阴影。阴影是一种能看见敌方隐形单位的隐形单位。自己本身也不能攻击敌人。\""));
            // This entry uses the same icon path as the Night Elf gold mine entry. An icon path is
            // not unique across entries either.
            Buildings.Add(1969713004, new BuildingItem(1969713004, Models.Enums.Race.Undead, "闹鬼金矿", "ReplaceableTextures\\CommandButtons\\BTNGoldMine.blp", "G", "闹鬼金矿(|cffffcc00G|r)", "\"在金矿被闹鬼了之后侍僧才可以从中采集黄金资源。\""));
            // The three tiers this ubertip names match the necropolis entry and the two Undead
            // hall upgrade entries near the top.
            Buildings.Add(1970564973, new BuildingItem(1970564973, Models.Enums.Race.Undead, "古墓废墟", "ReplaceableTextures\\CommandButtons\\BTNTombOfRelics.blp", "R", "召唤古墓废墟(|cffffcc00R|r)", "\"建造出一个能出售物品的商店。商店内的物品种类取决于你的大墓地的升级情况(大墓地, 亡者大厅, 黑色城堡)以及你所拥有的建筑物种类。\""));
        }

        #endregion
    }
}
