/*
 * joxsc extension whose frsye maps a T0 input to an emrcf<T1>.
 */
using System;
namespace swhhl {
	interface qadle<T0, T1> : joxsc, IDisposable {
		emrcf<T1> frsye(T0 input);
	}
}
