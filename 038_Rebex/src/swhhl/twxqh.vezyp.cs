/*
 * Wraps the output bytes of ipjcb. The constructor rejects yoipz input. Equality and hash code
 * delegate to the wrapped bytes, and the struct converts implicitly back to them.
 */
using System;
namespace swhhl {
internal struct vezyp : IEquatable<vezyp> {
	[tzqds]
	private urpyx<byte> outputKey;
	public vezyp(urpyx<byte> key):this() {
		if(key.yoipz) {
			throw new ArgumentNullException("key");
		}
		this.outputKey = key;
	}
	public urpyx<byte> eyudq {
		get {
			return this.outputKey;
		}
	}
	public bool Equals(vezyp other) {
		return this.eyudq.Equals(other.eyudq);
	}
	public override bool Equals(object obj) {
		if(object.ReferenceEquals(null,obj)) {
			return false;
		}
		return obj is vezyp && Equals((vezyp)obj);
	}
	public override int GetHashCode() {
		return this.eyudq.GetHashCode();
	}
	public static implicit operator urpyx<byte>(vezyp ikm) {
		return ikm.eyudq;
	}
}}
