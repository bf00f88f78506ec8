// Stand-in for the maker's shared utility library, which cannot be had here: only the member
// this library calls.
using System;

namespace DevExpress.Utils {
	public static class Guard {
		public static void ArgumentNotNull(object value, string name) {
			if (value == null)
				throw new ArgumentNullException(name);
		}
	}
}
