/*
 * Fills the class's Heroes collection with a fixed table of hero entries; no input is read. Each
 * entry is keyed by an integer that is repeated as the first argument of its HeroItem, so a lookup
 * by key returns an item carrying that same key. The remaining arguments give the race, display
 * name, icon path, hotkey letter, tooltip and description, in that order. Everything is added in
 * one pass, with no checks or branching.
 */
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Components.Parsers
{
    public partial class MeleeMapItemData : MapItemData
    {
        /// <summary>
        /// Adds the entries in a fixed order, grouped by race: Human, then Orc, NightElf, Undead,
        /// and finally Race.None. The Add call is made once per line, so running the method a
        /// second time would add every key again.
        /// </summary>
        private void LoadHeroes() {
            // The icon path is a verbatim string, so its backslashes are kept as written. The
            // tooltip repeats the hotkey letter inside a |c…|r span. The description begins and
            // ends with an escaped quote character, so those quotes are part of the stored text.
            Heroes.Add(1214344551, new HeroItem(1214344551, ObvaLin.Components.Models.Enums.Race.Human, "大魔法师", @"ReplaceableTextures\CommandButtons\BTNHeroArchMage.blp", "A", "召唤大魔法师(|cffffcc00A|r)", "\"一位神秘的英雄，特别擅长于远程攻击。他能学到暴风雪，召唤水元素，辉煌光环和群体传送魔法。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Heroes.Add(1214409837, new HeroItem(1214409837, ObvaLin.Components.Models.Enums.Race.Human, "血魔法师", @"ReplaceableTextures\CommandButtons\BTNHeroBloodElfPrince.blp", "B", "召唤血魔法师(|cffffcc00B|r)", "\"一位神秘的英雄，擅长于控制魔法能量和远程攻击。能学习到烈焰风暴、驱散、吸魔和火凤凰这四项技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Heroes.Add(1215130471, new HeroItem(1215130471, ObvaLin.Components.Models.Enums.Race.Human, "山丘之王", @"ReplaceableTextures\CommandButtons\BTNHeroMountainKing.blp", "M", "召唤山丘之王(|cffffcc00M|r)", "\"战士型英雄，特别擅长于冲锋陷阵。能学习到风暴之锤、雷霆一击、重击和天神下凡。|n|n|cffffcc00能攻击地面单位。|r\""));
            Heroes.Add(1215324524, new HeroItem(1215324524, ObvaLin.Components.Models.Enums.Race.Human, "圣骑士", @"ReplaceableTextures\CommandButtons\BTNHeroPaladin.blp", "L", "召唤圣骑士(|cffffcc00L|r)", "\"战士型英雄，特别擅长于保护自己周围的部队，能学习到神圣之光，神圣护甲，专注光环和复活这四项技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            // Hotkey letters only need to differ within a race. "B" is used here for an Orc hero
            // and above for a Human hero, and "D" and "L" are likewise used in more than one race.
            Heroes.Add(1331850337, new HeroItem(1331850337, ObvaLin.Components.Models.Enums.Race.Orc, "剑圣", @"ReplaceableTextures\CommandButtons\BTNHeroBlademaster.blp", "B", "召唤剑圣(|cffffcc00B|r)", "\"一种较为灵活的英雄，特别擅长于一对一。能学习到镜像，疾步风，致命一击和剑刃风暴这四种技能。|n|n|cffffcc00能攻击地面单位。\""));
            Heroes.Add(1332109682, new HeroItem(1332109682, ObvaLin.Components.Models.Enums.Race.Orc, "先知", @"ReplaceableTextures\CommandButtons\BTNHeroFarseer.blp", "F", "召唤先知(|cffffcc00F|r)", "\"一种神秘的英雄，特别擅长于远程攻击和侦察。能学习到闪电链，透视，野兽幽魂和地震这四种技能。|n|n|cffffcc00能攻击地面单位和空中单位。\""));
            Heroes.Add(1332963428, new HeroItem(1332963428, ObvaLin.Components.Models.Enums.Race.Orc, "暗影猎手", @"ReplaceableTextures\CommandButtons\BTNShadowHunter.blp", "H", "召唤暗影猎手(|cffffcc00H|r)", "\"灵巧型的英雄，擅长于医疗和巫毒魔法。能学习到医疗波，妖术，毒蛇守卫和巫毒技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Heroes.Add(1333027688, new HeroItem(1333027688, ObvaLin.Components.Models.Enums.Race.Orc, "牛头人酋长", @"ReplaceableTextures\CommandButtons\BTNHeroTaurenChieftain.blp", "T", "召唤牛头人酋长(|cffffcc00T|r)", "\"一种战士型英雄，特别擅长于近战和吸收伤害。能学习到震荡波，战争践踏，耐久光环和重生这四种技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            // This entry and the next share the same name, hotkey, tooltip and description. They
            // differ only in their key and icon path, so the same hero can be found under either
            // key.
            Heroes.Add(1164207469, new HeroItem(1164207469, ObvaLin.Components.Models.Enums.Race.NightElf, "恶魔猎手", @"ReplaceableTextures\CommandButtons\BTNHeroDemonHunter.blp", "D", "召唤恶魔猎手(|cffffcc00D|r)", "\"一种灵活的英雄，能学习到献祭，闪避法力燃烧和变身这四项技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            // Uses the alternate icon path; every other field is copied from the previous entry.
            // Changing the text of one of the two entries leaves the other unchanged, so edit both
            // together.
            Heroes.Add(1164209517, new HeroItem(1164209517, ObvaLin.Components.Models.Enums.Race.NightElf, "恶魔猎手", @"ReplaceableTextures\CommandButtons\BTNMetamorphosis.blp", "D", "召唤恶魔猎手(|cffffcc00D|r)", "\"一种灵活的英雄，能学习到献祭，闪避法力燃烧和变身这四项技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Heroes.Add(1164666213, new HeroItem(1164666213, ObvaLin.Components.Models.Enums.Race.NightElf, "丛林守护者", @"ReplaceableTextures\CommandButtons\BTNKeeperOfTheGrove.blp", "K", "召唤丛林守护者(|cffffcc00K|r)", "\"一种神秘的英雄，特别擅长于自然类的魔法。能学习到纠缠根须，自然之力，荆刺光环和宁静这四项技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Heroes.Add(1164799855, new HeroItem(1164799855, ObvaLin.Components.Models.Enums.Race.NightElf, "月之女祭司", @"ReplaceableTextures\CommandButtons\BTNPriestessOfTheMoon.blp", "P", "召唤月之女祭司(|cffffcc00P|r)", "\"战士型英雄，擅长于远程攻击。能学习到侦察，灼热之箭，强击光环和群星坠落这四项技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Heroes.Add(1165451634, new HeroItem(1165451634, ObvaLin.Components.Models.Enums.Race.NightElf, "守望者", @"ReplaceableTextures\CommandButtons\BTNHeroWarden.blp", "W", "召唤守望者(|cffffcc00W|r)", "\"灵巧型英雄，能在战场上来去自如，能学习到闪烁, 刀阵旋风, 暗影突袭和复仇之魂这四项技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            // The Undead block follows the same layout. The description lists the hero's four
            // abilities, with inline colour markup around the final attack-target line.
            Heroes.Add(1432580716, new HeroItem(1432580716, ObvaLin.Components.Models.Enums.Race.Undead, "地穴领主", @"ReplaceableTextures\CommandButtons\BTNHeroCryptLord.blp", "C", "召唤地穴领主(|cffffcc00C|r)", "\"战士型英雄，擅长于控制昆虫进行攻击。能学习到穿刺，尖刺外壳, 腐尸甲虫和蝗虫群这四个技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Heroes.Add(1432642913, new HeroItem(1432642913, ObvaLin.Components.Models.Enums.Race.Undead, "死亡骑士", @"ReplaceableTextures\CommandButtons\BTNHeroDeathKnight.blp", "D", "召唤死亡骑士(|cffffcc00D|r)", "\"是人族圣骑士的邪恶对手。能学习到死亡缠绕，死亡契约，邪恶光环和操纵死尸这四种技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Heroes.Add(1432646245, new HeroItem(1432646245, ObvaLin.Components.Models.Enums.Race.Undead, "恐惧魔王", @"ReplaceableTextures\CommandButtons\BTNHeroDreadLord.blp", "E", "召唤恐惧魔王(|cffffcc00E|r)", "\"一种狡猾的英雄，能学习到腐臭蜂群，睡眠，吸血光环和地狱火技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Heroes.Add(1433168227, new HeroItem(1433168227, ObvaLin.Components.Models.Enums.Race.Undead, "巫妖", @"ReplaceableTextures\CommandButtons\BTNLichVersion2.blp", "L", "召唤巫妖(|cffffcc00L|r)", "\"一种神秘的英雄，能学习到霜冻护甲，霜冻新星，黑暗仪式和死亡凋零技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            // Entries from here to the end use Race.None instead of one of the four named races.
            // Each still has its own key and hotkey letter.
            Heroes.Add(1315074670, new HeroItem(1315074670, ObvaLin.Components.Models.Enums.Race.None, "黑暗游侠", @"ReplaceableTextures\CommandButtons\BTNBansheeRanger.blp", "R", "召唤黑暗游侠(|cffffcc00R|r)", "\"灵巧型的英雄，擅长于与对手周旋。能学习到沉默魔法，黑暗之箭，生命汲取和符咒这四项技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Heroes.Add(1315074932, new HeroItem(1315074932, ObvaLin.Components.Models.Enums.Race.None, "驯兽师", @"ReplaceableTextures\CommandButtons\BTNBeastMaster.blp", "S", "召唤驯兽师(|cffffcc00S|r)", "\"战斗型英雄，善于在战场上召唤野兽来加入战斗。可以学习召唤灰熊，召唤豪猪，召唤战鹰和惊吓四个技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Heroes.Add(1315858291, new HeroItem(1315858291, ObvaLin.Components.Models.Enums.Race.None, "娜迦女海巫", @"ReplaceableTextures\CommandButtons\BTNNagaSeaWitch.blp", "G", "召唤娜迦女海巫(|cffffcc00G|r)", "\"一位神秘的英雄，擅长于远距离战斗。能学习到叉状闪电、霜冻之箭、魔法护盾和龙卷风。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Heroes.Add(1315988077, new HeroItem(1315988077, ObvaLin.Components.Models.Enums.Race.None, "熊猫酒仙", @"ReplaceableTextures\CommandButtons\BTNPandarenBrewmaster.blp", "N", "召唤熊猫酒仙(|cffffcc00N|r)", "\"战士型英雄，特别擅长于近战。能学习火焰呼吸、醉酒云雾、醉拳和火土风暴这四个技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            // In this tooltip the highlighted hotkey comes before the hero name and is preceded by
            // a leading space, unlike the earlier entries. The next entry uses the same order.
            Heroes.Add(1315007587, new HeroItem(1315007587, ObvaLin.Components.Models.Enums.Race.None, "炼金术士", @"ReplaceableTextures\CommandButtons\BTNHeroAlchemist.blp", "X", " (|cffffcc00X|r)召唤炼金术士", "\"战斗型英雄，有着出色的防御和进攻能力。能学习到医疗烟雾、药剂之怒、酸性炸弹和变形技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
            Heroes.Add(1316252014, new HeroItem(1316252014, ObvaLin.Components.Models.Enums.Race.None, "修补匠", @"ReplaceableTextures\CommandButtons\BTNHeroTinker.blp", "Z", " (|cffffcc00Z|r)召唤修补匠", "\"敏捷性的英雄，特别擅长于战斗和承受攻击。能学习到火箭群、口袋工厂、工程升级和机器人地精技能。|n|n|cffffcc00能攻击地面单位。|r\""));
            Heroes.Add(1315990632, new HeroItem(1315990632, ObvaLin.Components.Models.Enums.Race.None, "深渊魔王", @"ReplaceableTextures\CommandButtons\BTNPitLord.blp", "I", "召唤深渊魔王(|cffffcc00I|r)", "\"战士型英雄，善于恐吓敌人。可以学习火焰雨、恐怖嚎叫、分裂攻击和魔鬼缠身。|n|n|cffffcc00攻击地面单位。|r\""));
            // This is the last entry. Its tooltip starts directly with the highlighted hotkey,
            // with no leading space, so tooltip formats differ across entries and should not be
            // parsed by position.
            Heroes.Add(1315334514, new HeroItem(1315334514, ObvaLin.Components.Models.Enums.Race.None, "火焰巨魔", @"ReplaceableTextures\CommandButtons\BTNHeroAvatarOfFlame.blp", "O", "(|cffffcc00o|r)召唤火焰巨魔", "\"神秘型英雄，擅长于破坏魔法并施放出巨大的火焰攻击力。能学习到燃灰、灵魂燃烧、召唤炎魔和火山爆发技能。|n|n|cffffcc00能攻击地面和空中单位。|r\""));
        }
    }
}
