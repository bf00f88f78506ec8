/*
 * Declares a callback type that takes no arguments and returns a bool.
 */
namespace DevExpress.XtraSpellChecker {
	public delegate bool GetStopStatus();
}
