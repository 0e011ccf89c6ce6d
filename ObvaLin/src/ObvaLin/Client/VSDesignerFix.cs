/*
 * Walks from the control up through its Parent chain and returns true at the first sited control
 * whose Site reports DesignMode; controls without a Site are skipped, and a null argument throws.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObvaLin.Client {
	static class VSDesignerFix {
		public static bool IsInDesignMode(Control control) {
			if (control == null) {
				throw new ArgumentNullException("control");
			}
			bool designMode = false;
			Control current = control;
			while (current != null) {
				ISite site = current.Site;
				if (site != null) {
					designMode = site.DesignMode;
					if (designMode) {
						break;
					}
				}
				current = current.Parent;
			}
			return designMode;
		}
	}
}
