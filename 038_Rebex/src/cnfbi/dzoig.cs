/*
 * Factory helpers: eidqq wraps a non-null value into a present arnqg via crbje and throws
 * ArgumentNullException on null; upedx returns the empty instance.
 */
namespace cnfbi;

[System.Diagnostics.DebuggerStepThrough]
abstract class dzoig {
	public const string gxutn = "<None>";
	public const string btixy = "Some {0}";
	public const string jnlbq = "Optional is empty (none).";
	public static arnqg<T> eidqq<T> (T value) {
		if ((value) == (null)) {
			throw new System.ArgumentNullException();
		}
		return new crbje<T>(value);
	}
	public static arnqg<T> upedx<T> () {
		return ((arnqg<T>)(arnqg<T>.qfbks));
	}
}
