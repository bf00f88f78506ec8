namespace DevExpress.XtraSpellChecker.Algorithms {
	/// <summary>
	/// A sound-alike code; two codes with the same text are equal, so it serves as a key.
	/// </summary>
	public class Metaphone {
		readonly string code;
		public Metaphone(string code) {
			this.code = code;
		}
		public override bool Equals(object obj) {
			Metaphone other = obj as Metaphone;
			return other != null && other.code == code;
		}
		public override int GetHashCode() {
			return code.GetHashCode();
		}
	}
}
