using System;
using System.Threading.Tasks;

namespace idwzl {
/// <summary>
/// The callback receives a segment of data plus the state object and returns a Task.
/// </summary>
internal interface cjugm<T0> {
	Task yuhrx(Func<ArraySegment<T0>, object, Task> callback, object state);
}
}
