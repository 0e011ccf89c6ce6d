using System;

namespace ObvaLin.Components.Parsers
{
	/// <summary>
	/// Accepts a game-mode string at most once; later calls return false and keep the first
	/// accepted mode.
	/// </summary>
	internal class DotaGameMode
	{
		private string mode;
		private string temp;

		internal bool Try(string s) {
			// Once a mode is stored, every further attempt is refused without checking.
			if (mode == null)
			{
				// The candidate is stored first because every Is* check reads it; it stays here
				// even when rejected, but ToString only returns an accepted mode.
				this.temp = s;
				//ARAP
				if ((IsAR() && (IsAP() || IsTR() || IsLM() || IsMR())) ||
				    //APTR
				    (IsAP() && (IsTR() || IsMR())) ||
				    //TRLM
				    (IsTR() && (IsLM() || IsMR())) ||
				    //LMMR
				    (IsLM() && IsMR()) ||
				    //MMSH
				    (IsMM() && IsSH()))
					return false;
				// These code pairs conflict with each other.
				if ((IsAA() && (IsAI() || IsAS() || IsDM()))
				    || (IsAS() && (IsAI() || IsDM()))
				    || (IsAI() && IsDM()))
					return false;
				//DM**
				if ((IsDM() && (IsTR() || IsLM() || IsMR() || IsSH()))
				   || (IsMM() && IsDM())
				   || (IsSH() && IsDM()))
					return false;
				// A string containing "lm" is rejected if it also holds any of these other codes.
				if (IsLM() && (IsAR() || IsMM() || IsTR() || IsDM() || IsMR()
				              || IsAA() || IsAI() || IsAS()
				              || IsID() || IsNP() || IsSC() || IsEM()
				              || IsDU() || IsSH()))
					return false;

				// A string containing "vr" is rejected alongside any of these codes.
				if (IsVR() && (IsLM() || IsAR() || IsMM() || IsTR() ||
				            IsDM() || IsMR() || IsAA() || IsAI() ||
				              IsAS() || IsSH()))
					return false;
				// A string with none of the known two-letter codes is rejected.
				if (!IsAR() && !IsAP() && !IsTR() && !IsMR() && !IsLM() && !IsMM() && !IsSH() &&
				    !IsAA() && !IsAI() && !IsAS() && !IsDM() &&
				    !IsID() && !IsNP() && !IsSC() && !IsVR() && !IsEM() &&
				    !IsDU() && !IsRD() && !IsXL())
					return false;
				this.mode = temp;
				return true;
			} else {
				return false;
			}
		}

		public override string ToString()
		{
			return this.mode;
		}
		
		/// <summary>
		/// Matches by substring, so codes are found anywhere and case-sensitively; "arap" holds
		/// both "ar" and "ap".
		/// </summary>
		private bool IsAR()
		{
			return this.temp.Contains("ar");
		}

		private bool IsAP()
		{
			return this.temp.Contains("ap");
		}
		
		private bool IsTR()
		{
			return this.temp.Contains("tr");
		}

		private bool IsMR()
		{
			return this.temp.Contains("mr");
		}
		
		private bool IsLM()
		{
			return this.temp.Contains("lm");
		}

		private bool IsMM()
		{
			return this.temp.Contains("mm");
		}

		private bool IsSH()
		{
			return this.temp.Contains("sh");
		}

		private bool IsAA()
		{
			return this.temp.Contains("aa");
		}
		
		private bool IsAI()
		{
			return this.temp.Contains("ai");
		}

		private bool IsAS()
		{
			return this.temp.Contains("as");
		}

		private bool IsDM()
		{
			return this.temp.Contains("dm");
		}

		private bool IsID()
		{
			return this.temp.Contains("id");
		}
		private bool IsNP()
		{
			return this.temp.Contains("np");
		}
		
		private bool IsSC()
		{
			return this.temp.Contains("sc");
		}

		private bool IsVR()
		{
			return this.temp.Contains("vr");
		}

		private bool IsEM()
		{
			return this.temp.Contains("em");
		}

		private bool IsDU()
		{
			return this.temp.Contains("du");
		}
		
		private bool IsRD()
		{
			return this.temp.Contains("rd");
		}
		
		private bool IsXL()
		{
			return this.temp.Contains("xl");
		}
	}
}
