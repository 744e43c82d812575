/*
 * kllpn extends fseki, so anything that implements it accepts Action callbacks through both ilruv
 * and juoaf.
 */
using System;

namespace idwzl {
internal interface fseki {
	void ilruv(Action action);
}

internal interface kllpn : fseki {
	void juoaf(Action action);
}
}
