/*
 * Equality for flags goes through the abstract CompareTo, so two distinct instances that compare
 * as 0 count as ==. A null equals only null.
 */
using System;
namespace DevExpress.XtraSpellChecker {
	#region Flag
	public abstract class Flag : IComparable<Flag> {
		#region IComparable<Flag> Members
		public abstract int CompareTo(Flag other);
		#endregion
		protected Flag() {
		}
		public override bool Equals(object obj) {
			// Equals goes through operator ==, so it agrees with CompareTo whenever obj is a
			// non-null Flag.
			return obj is Flag && ((Flag)obj) == this;
		}
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		#region Operators
		public static bool operator ==(Flag flag1, Flag flag2) {
			if (Object.ReferenceEquals(flag1, flag2))
				return true;
			if (Object.ReferenceEquals(flag1, null) || Object.ReferenceEquals(flag2, null))
				return false;
			return flag1.CompareTo(flag2) == 0;
		}
		public static bool operator !=(Flag flag1, Flag flag2) {
			return !(flag1 == flag2);
		}
		#endregion
	}
	#endregion
}
