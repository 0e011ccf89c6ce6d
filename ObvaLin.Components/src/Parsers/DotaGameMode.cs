/*
 * Validates a short code string by checking which two-letter substrings it contains. It rejects
 * listed pairs that may not appear together, and strings with no known pair, then keeps the first
 * string that passes. Each IsXX helper reads the candidate field, so Try must store the candidate
 * before any check runs. Once a mode is accepted the object is fixed, and ToString returns it.
 */
using System;

namespace ObvaLin.Components.Parsers
{
	internal class DotaGameMode
	{
		private string mode;
		private string candidate;

		internal bool Try(string s) {
			if (mode == null)
			{
				// Stored first because every IsXX helper reads this field, and it stays set even
				// when the string is rejected. Matching uses string.Contains, which is
				// case-sensitive and unanchored: 'aptr' fails the first block on AP with TR, and a
				// pair spanning two codes, like 'rd' inside 'ardm', also counts. A null s throws
				// on the first Contains call.
				this.candidate = s;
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
				if ((IsAA() && (IsAI() || IsAS() || IsDM()))
				    || (IsAS() && (IsAI() || IsDM()))
				    || (IsAI() && IsDM()))
					return false;
				//DM**
				if ((IsDM() && (IsTR() || IsLM() || IsMR() || IsSH()))
				   || (IsMM() && IsDM())
				   || (IsSH() && IsDM()))
					return false;
				if (IsLM() && (IsAR() || IsMM() || IsTR() || IsDM() || IsMR()
				              || IsAA() || IsAI() || IsAS()
				              || IsID() || IsNP() || IsSC() || IsEM()
				              || IsDU() || IsSH()))
					return false;

				if (IsVR() && (IsLM() || IsAR() || IsMM() || IsTR() ||
				            IsDM() || IsMR() || IsAA() || IsAI() ||
				              IsAS() || IsSH()))
					return false;
				// Requires at least one listed pair. For example 'apsh' passes every exclusion
				// above and is accepted here, while an empty string or 'xyz' matches nothing and
				// is rejected.
				if (!IsAR() && !IsAP() && !IsTR() && !IsMR() && !IsLM() && !IsMM() && !IsSH() &&
				    !IsAA() && !IsAI() && !IsAS() && !IsDM() &&
				    !IsID() && !IsNP() && !IsSC() && !IsVR() && !IsEM() &&
				    !IsDU() && !IsRD() && !IsXL())
					return false;
				this.mode = candidate;
				return true;
			} else {
				// After the first accepted string, every call is refused without looking at s.
				return false;
			}
		}

		/// <summary>
		/// Returns null until Try has accepted a string.
		/// </summary>
		public override string ToString()
		{
			return this.mode;
		}
		
		private bool IsAR()
		{
			return this.candidate.Contains("ar");
		}

		private bool IsAP()
		{
			return this.candidate.Contains("ap");
		}
		
		private bool IsTR()
		{
			return this.candidate.Contains("tr");
		}

		private bool IsMR()
		{
			return this.candidate.Contains("mr");
		}
		
		private bool IsLM()
		{
			return this.candidate.Contains("lm");
		}

		private bool IsMM()
		{
			return this.candidate.Contains("mm");
		}

		private bool IsSH()
		{
			return this.candidate.Contains("sh");
		}

		private bool IsAA()
		{
			return this.candidate.Contains("aa");
		}
		
		private bool IsAI()
		{
			return this.candidate.Contains("ai");
		}

		private bool IsAS()
		{
			return this.candidate.Contains("as");
		}

		private bool IsDM()
		{
			return this.candidate.Contains("dm");
		}

		private bool IsID()
		{
			return this.candidate.Contains("id");
		}
		private bool IsNP()
		{
			return this.candidate.Contains("np");
		}
		
		private bool IsSC()
		{
			return this.candidate.Contains("sc");
		}

		private bool IsVR()
		{
			return this.candidate.Contains("vr");
		}

		private bool IsEM()
		{
			return this.candidate.Contains("em");
		}

		private bool IsDU()
		{
			return this.candidate.Contains("du");
		}
		
		private bool IsRD()
		{
			return this.candidate.Contains("rd");
		}
		
		private bool IsXL()
		{
			return this.candidate.Contains("xl");
		}
	}
}
