/*
 * Wraps the input key material that xscww HMACs with the salt. The constructor rejects yoipz
 * input, and equality delegates to the bytes.
 */
using System;
namespace swhhl {
internal struct xsyek : IEquatable<xsyek> {
	[tzqds]
	private bool initialized;
	[tzqds]
	private urpyx<byte> keyMaterial;
	public xsyek(urpyx<byte> key):this() {
		if(key.yoipz) {
			throw new ArgumentNullException("key");
		}
		keyMaterial = key;
		this.initialized = true;
	}
	/// <summary>
	/// False only for a default instance that was built without the constructor.
	/// </summary>
	public bool rqvdm {
		get {
			return this.initialized;
		}
	}
	public urpyx<byte> izwku {
		get {
			return this.keyMaterial;
		}
	}
	public bool Equals(xsyek other) {
		return this.izwku.Equals(other.izwku);
	}
	public override bool Equals(object obj) {
		if(object.ReferenceEquals(null,obj)) {
			return false;
		}
		return obj is xsyek && Equals((xsyek)obj);
	}
	public override int GetHashCode() {
		return this.izwku.GetHashCode();
	}
	public static implicit operator urpyx<byte>(xsyek ikm) {
		return ikm.izwku;
	}
}}
