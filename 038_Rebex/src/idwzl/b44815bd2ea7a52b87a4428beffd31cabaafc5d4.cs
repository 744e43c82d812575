/*
 * cvvhw<T0> is an indexed read-only view with an int property. iuvmt<T0> extends the collection
 * interfaces with a call taking an array and an index, two bool item calls and an array snapshot.
 */
using System.Collections;
using System.Collections.Generic;

namespace idwzl {
internal interface cvvhw<T0> {
	T0 this[int index] {
		get;
	}
	int gecka {
		get;
	}
}
internal interface iuvmt<T0> : IEnumerable<T0>, ICollection, IEnumerable {
	void ijtns(T0[] array, int index);
	bool xnjzp(T0 item);
	bool jftln(out T0 item);
	T0[] flflz();
}
}
