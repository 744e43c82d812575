/*
 * Mapping, filtering, flattening, binding and sequence conversion over arnqg. All but ifidv go
 * through vbjqd, directly or via cbufe, so an empty source yields an empty result without calling
 * the user delegate. Delegates for the empty path come from dzoig.upedx or are cached in
 * FlattenHolder.
 */
namespace cnfbi;

[System.Diagnostics.DebuggerStepThrough]
static class jqmzv {
	public static arnqg<TR> fotmz<TA1, TR> (this arnqg<TA1> source, ycytg<TA1, TR> selector) {
		if ((selector) == (null)) {
			throw new System.ArgumentNullException(ax.ca(11272));
		}
		// The selector result passes through the implicit conversion from TR, so a null result
		// becomes empty; for example, mapping to a null string gives empty.
		return source.vbjqd<arnqg<TR>>(((ycytg<TA1, arnqg<TR>>)((item) => ((arnqg<TR>)(selector.Invoke(item))))), new System.Func<arnqg<TR>>(dzoig.upedx<TR>));
	}
	public static arnqg<TA> delaq<TA> (this arnqg<TA> source, ycytg<TA, bool> predicate) {
		if ((predicate) == (null)) {
			throw new System.ArgumentNullException(ax.ca(12071));
		}
		// A present value that fails the predicate becomes empty; a passing value is rewrapped
		// through the implicit conversion.
		return source.vbjqd<arnqg<TA>>(((ycytg<TA, arnqg<TA>>)((item) => (!(predicate.Invoke(item))) ? dzoig.upedx<TA>() : ((arnqg<TA>)(item)))), new System.Func<arnqg<TA>>(dzoig.upedx<TA>));
	}
	public static arnqg<TR> clfvu<TR> (this arnqg<arnqg<TR>> source) {
		// Unwrap returns the inner optional itself, so a present optional holding an empty one
		// flattens to empty; both delegates are created on the first call and cached for each TR.
		return source.vbjqd<arnqg<TR>>(jqmzv.FlattenHolder<TR>.unwrap ?? (jqmzv.FlattenHolder<TR>.unwrap = new ycytg<arnqg<TR>, arnqg<TR>>(jqmzv.FlattenHolder<TR>.instance.Unwrap)), jqmzv.FlattenHolder<TR>.empty ?? (jqmzv.FlattenHolder<TR>.empty = new System.Func<arnqg<TR>>(jqmzv.FlattenHolder<TR>.instance.Empty)));
	}
	public static arnqg<TR> cbufe<TA1, TR> (this arnqg<TA1> source, ycytg<TA1, arnqg<TR>> binder) {
		if ((binder) == (null)) {
			throw new System.ArgumentNullException(ax.ca(550));
		}
		// The binder's own optional is returned directly, so the binder decides whether the result
		// is empty.
		return source.vbjqd<arnqg<TR>>(binder, new System.Func<arnqg<TR>>(dzoig.upedx<TR>));
	}
	public static arnqg<TR> lxpup<TA1, TR> (this arnqg<TA1> source, ycytg<TA1, arnqg<TR>> binder) {
		return jqmzv.cbufe<TA1, TR>(source, binder);
	}
	public static arnqg<TR2> dvkuq<TA1, TR1, TR2> (this arnqg<TA1> source, ycytg<TA1, arnqg<TR1>> binder, System.Func<TA1, TR1, TR2> projector) {
		if ((binder) == (null)) {
			throw new System.ArgumentNullException(ax.ca(550));
		}
		if ((projector) == (null)) {
			throw new System.ArgumentNullException(ax.ca(11381));
		}
		// Example: with a source holding 2 and a binder giving a present "a", the projector builds
		// the result from (2, "a"); if the binder gives empty, the projector never runs. The
		// projection goes through the constructor, so a null projection stays present, unlike in
		// fotmz.
		return source.vbjqd<arnqg<TR2>>(((ycytg<TA1, arnqg<TR2>>)((item) => {
			System.Func<TA1, TR1, TR2> project = projector;
			return jqmzv.cbufe<TR1, TR2>(binder(item), ((ycytg<TR1, arnqg<TR2>>)((inner) => new arnqg<TR2>(project(item, inner)))));
		})), new System.Func<arnqg<TR2>>(dzoig.upedx<TR2>));
	}
	/// <summary>
	/// Iterator: the check and the read run on enumeration, not at the call; a present value yields
	/// one item, and empty yields none.
	/// </summary>
	public static System.Collections.Generic.IEnumerable<T> ifidv<T> (this arnqg<T> source) {
		arnqg<T> option = source;
		if ((option.obltz) == (false)) {
			yield return source.rgjfk();
		}
	}
	/// <summary>
	/// Per-TR holder of the cached delegates used by clfvu.
	/// </summary>
	[System.Serializable]
	sealed class FlattenHolder<T0> {
		public static ycytg<arnqg<T0>, arnqg<T0>> unwrap;
		public static System.Func<arnqg<T0>> empty;
		public static readonly jqmzv.FlattenHolder<T0> instance = new jqmzv.FlattenHolder<T0>();
		internal arnqg<T0> Unwrap (arnqg<T0> item) {
			return item;
		}
		internal arnqg<T0> Empty () {
			return arnqg<T0>.qfbks;
		}
	}
}
