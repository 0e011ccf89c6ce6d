/*
 * Creates the keyboard manager only after PostOffice reports that the main form has loaded, after
 * Init has subscribed to that event; the null check keeps a repeated notification from creating a
 * second manager.
 */
using System.Windows.Forms;
using ObvaLin.Client.KeyboardFilters;

namespace ObvaLin.Client.Controllers
{
	/// <summary> 按键过滤组件。
	/// 原本的KeyboardFilter在某些情况下无法触发down事件
	/// </summary>
	[Controller]
    class KeyboardFilterController : IObvaLinController
    {
		KeyboardManager manager;
		public void Init()
		{
			PostOffice.MainFormLoaded += this.PostOffice_MainFormLoaded;
		}

		void PostOffice_MainFormLoaded(object sender, SimpleEventArgs<System.Windows.Forms.Form> e)
		{
			if (manager == null)
			{
				manager = new KeyboardManager();
			}
		}

		public string Name
		{
			get { return "按键过滤组件"; }
		}
    }
}
