using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Client
{
	class ActionTypeString
	{
		/// <summary>
		/// Maps an action type to its display label.
		/// </summary>
		internal static string GetActionType(ActionType type)
		{
			switch (type)
			{
				case ActionType.CastAbility:
					return "技能";
				case ActionType.CreateGroup:
					return "创建编队";
				case ActionType.BasicCommand:
					return "基本命令";
				case ActionType.EnterBuildMenu:
					return "建造菜单";
				case ActionType.EnterTrainMenu:
					return "训练单位";
				case ActionType.ESCBuildMenu:
					return "退出菜单";
				case ActionType.LearnSkill:
					return "技能加点";
				case ActionType.UseItem:
					return "使用物品";
				// This type is labelled as cancelling training even though its name refers to the
				// ability menu.
				case ActionType.ESCAbilityMenu:
					return "取消训练";
				case ActionType.RightClickHit:
					return "右键点击";
				case ActionType.SelectUnit:
					return "选择单位";
				case ActionType.SelectGroup:
					return "选择编队";
				case ActionType.SelectSubGroup:
					return "选择子组";
				// Types without a label give null, so callers must handle a missing label.
				default:
					return null;
			}
		}
	}
}
