/*
 * Holds the pseudorandom key bytes that xscww returns and ipjcb consumes. A default instance has
 * isValid false, and mrrrp throws in that case. Equality and hashing delegate to the wrapped
 * bytes, and the struct converts implicitly to those bytes.
 */
using System;
namespace swhhl {
internal struct kokkr : IEquatable<kokkr> {
	private const string InvalidObjectMessage = @"Object is not valid (PseudoRandomKey).";
	[tzqds]
	private urpyx<byte> keyMaterial;
	[tzqds]
	private bool isValid;
	public kokkr(urpyx<byte> key):this() {
		if(key.yoipz) {
			throw new ArgumentException("key");
		}
		this.keyMaterial = key;
		this.isValid = true;
	}
	public urpyx<byte> mtiig {
		get {
			return this.keyMaterial;
		}
	}
	public bool muapv {
		get {
			return this.isValid;
		}
	}
	public void mrrrp() {
		if(!muapv) {
			throw new InvalidOperationException(InvalidObjectMessage);
		}
	}
	public bool Equals(kokkr other) {
		return this.mtiig.Equals(other.mtiig);
	}
	public override bool Equals(object obj) {
		if(object.ReferenceEquals(null,obj)) {
			return false;
		}
		return obj is kokkr && Equals((kokkr)obj);
	}
	public override int GetHashCode() {
		return this.mtiig.GetHashCode();
	}
	public static implicit operator urpyx<byte>(kokkr prk) {
		return prk.mtiig;
	}
}}
