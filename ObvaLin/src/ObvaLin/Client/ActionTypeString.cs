/*
 * Maps each ActionType value to a fixed Chinese display label by a switch, one case per handled
 * member; a value without a case yields null, so callers must allow for a missing label.
 */
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Client
{
	class ActionTypeString
	{
		internal static string GetActionType(ActionType type)
		{
			switch (type)
			{
				case ActionType.Ability:
					return "技能";
				case ActionType.AssignHotKey:
					return "创建编队";
				case ActionType.Basic:
					return "基本命令";
				case ActionType.BuildMenu:
					return "建造菜单";
				case ActionType.BuildTrain:
					return "训练单位";
				case ActionType.Esc:
					return "退出菜单";
				case ActionType.HeroMenu:
					return "技能加点";
				case ActionType.Item:
					return "使用物品";
				case ActionType.RemoveUnit:
					return "取消训练";
				case ActionType.RightClick:
					return "右键点击";
				case ActionType.Select:
					return "选择单位";
				case ActionType.SelectHotKey:
					return "选择编队";
				case ActionType.SubGroup:
					return "选择子组";
				// Reached by enum members without a case here and by integers cast to ActionType
				// outside its members.
				default:
					return null;
			}
		}
	}
}
