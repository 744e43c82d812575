/*
 * Delegate that takes an ArraySegment of T0 and yields an int asynchronously through a Task.
 */
using System;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal delegate Task<int> xeotn<T0>(ArraySegment<T0> segment);
}
