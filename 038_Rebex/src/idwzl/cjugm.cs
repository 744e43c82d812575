using System;
using uasit = System.Threading.Tasks.Task;

namespace idwzl {
/// <summary>
/// The callback receives a segment of data plus the state object and returns an uasit.
/// </summary>
internal interface cjugm<T0> {
	uasit yuhrx(Func<ArraySegment<T0>, object, uasit> callback, object state);
}
}
