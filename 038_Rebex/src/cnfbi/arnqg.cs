/*
 * Optional-value struct: a flag records whether a value is held, and default(arnqg) is the empty
 * case, so the static none field needs no initialiser. vbjqd is the single match that pxgdz and
 * dmhoh both route through, and rgjfk is the checked read that throws when empty. Values enter
 * through the constructor or the implicit conversions from T0, crbje and ragif. Equality and
 * hashing treat all empty instances as equal.
 */
namespace cnfbi;

struct arnqg<T0> {
	/// <summary>
	/// Left at its default, so it is the empty instance that qfbks hands out.
	/// </summary>
	[rxvii]
	static arnqg<T0> none;
	[rxvii]
	private bool hasValue;
	[rxvii]
	private T0 value;
	public bool obltz {
		get {
			return !(this.hasValue);
		}
	}
	public bool alhrk {
		get {
			return this.hasValue;
		}
	}
	public arnqg (T0 value) {
		hasValue = true;
		this.value = value;
	}
	public static arnqg<T0> qfbks {
		get {
			return arnqg<T0>.none;
		}
	}
	/// <summary>
	/// Checked read: throws InvalidOperationException when empty, so callers test alhrk first or go
	/// through vbjqd.
	/// </summary>
	public T0 rgjfk () {
		if ((this.obltz) == (true)) {
			throw new System.InvalidOperationException(ax.ca(579));
		}
		return this.value;
	}
	public arnqg<T0> pxgdz (System.Func<arnqg<T0>> fallback) {
		if ((fallback) == (null)) {
			throw new System.ArgumentNullException(ax.ca(617));
		}
		// A lambda inside a struct cannot capture this, so the instance is copied into a local;
		// the some branch returns that copy unchanged, and only an empty instance reaches
		// fallback.
		arnqg<T0> self = this;
		return this.vbjqd<arnqg<T0>>(((ycytg<T0, arnqg<T0>>)((item) => self)), fallback);
	}
	public arnqg<T0> xmcmg (arnqg<T0> alternative) {
		if ((this.alhrk) == (false)) {
			return alternative;
		}
		// Goes back through the implicit conversion from T0, so a held null comes back empty.
		return ((arnqg<T0>)(this.value));
	}
	public void wjqom (System.Action<T0> some, System.Action none) {
		if ((some) == (null)) {
			throw new System.ArgumentNullException(ax.ca(524));
		}
		if ((none) == (null)) {
			throw new System.ArgumentNullException(ax.ca(515));
		}
		if ((this.alhrk) == (true)) {
			some.Invoke(this.rgjfk());
		} else {
			none.Invoke();
		}
	}
	public T0 dmhoh (System.Func<T0> fallback) {
		if ((fallback) == (null)) {
			throw new System.ArgumentNullException(ax.ca(617));
		}
		// The identity delegate is built on first use and cached in IdentityHolder, so later calls
		// reuse it; a present value is returned as is, and fallback runs only when empty.
		return this.vbjqd<T0>(arnqg<T0>.IdentityHolder.identity ?? (arnqg<T0>.IdentityHolder.identity = new ycytg<T0, T0>(arnqg<T0>.IdentityHolder.instance.Identity)), fallback);
	}
	public T0 aetvf (T0 fallback) {
		if ((this.alhrk) == (false)) {
			return fallback;
		}
		return this.value;
	}
	/// <summary>
	/// Matches on presence: none runs when empty, otherwise some gets the value; both delegates are
	/// checked for null even when one of them will not be called.
	/// </summary>
	public TReturn vbjqd<TReturn> (ycytg<T0, TReturn> some, System.Func<TReturn> none) {
		if ((some) == (null)) {
			throw new System.ArgumentNullException(ax.ca(542));
		}
		if ((none) == (null)) {
			throw new System.ArgumentNullException(ax.ca(535));
		}
		if ((this.alhrk) == (false)) {
			return none.Invoke();
		}
		return some.Invoke(this.rgjfk());
	}
	/// <summary>
	/// Empty hashes to 0, which agrees with apyvg treating every pair of empties as equal.
	/// </summary>
	public override int GetHashCode () {
		if ((this.obltz) == (false)) {
			return System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.value);
		}
		return 0;
	}
	public static bool operator == (arnqg<T0> left, arnqg<T0> right) {
		return left.apyvg(right);
	}
	public static bool operator != (arnqg<T0> left, arnqg<T0> right) {
		return !(left.apyvg(right));
	}
	/// <summary>
	/// A null argument yields the empty instance rather than a held null; for example, assigning a
	/// null string gives alhrk false.
	/// </summary>
	public static implicit operator arnqg<T0>(T0 value) {
		if ((value) != (null)) {
			return new arnqg<T0>(value);
		}
		return arnqg<T0>.qfbks;
	}
	/// <summary>
	/// sprhg throws if the crbje was default-constructed, so an uninitialised crbje cannot become a
	/// present value.
	/// </summary>
	public static implicit operator arnqg<T0>(crbje<T0> some) {
		return ((arnqg<T0>)(new arnqg<T0>(some.sprhg)));
	}
	public static implicit operator arnqg<T0>(ragif none) {
		return arnqg<T0>.qfbks;
	}
	/// <summary>
	/// Empty equals empty, empty never equals present, and two present values are compared with the
	/// default comparer for T0.
	/// </summary>
	public bool apyvg (arnqg<T0> other) {
		if ((this.obltz) && (other.obltz)) {
			return true;
		}
		if ((this.obltz) || (other.obltz)) {
			return false;
		}
		return System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.value, other.value);
	}
	public override bool Equals (object obj) {
		if ((obj) == (null)) {
			return false;
		}
		// Requires the exact same runtime type, so a boxed arnqg of another T0, or any other type,
		// is reported unequal before the cast could fail.
		if ((obj.GetType()) != (((System.Object)(this)).GetType())) {
			return false;
		}
		return this.apyvg(((arnqg<T0>)(obj)));
	}
	public override string ToString () {
		if ((this.alhrk) == (false)) {
			return ax.ca(566);
		}
		return mwyfk.htmgh(ax.ca(561), this.rgjfk());
	}
	static arnqg () {
	}
	/// <summary>
	/// Holds the lazily created identity delegate used by dmhoh, with one copy for each T0.
	/// </summary>
	[System.Serializable]
	sealed class IdentityHolder {
		public static ycytg<T0, T0> identity;
		public static readonly arnqg<T0>.IdentityHolder instance = new arnqg<T0>.IdentityHolder();
		internal T0 Identity (T0 item) {
			return item;
		}
	}
}
