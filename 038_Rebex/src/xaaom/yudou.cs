/*
 * Generic one-argument delegate from T0 to T1, shaped like Func<T0, T1>.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal delegate T1 yudou<T0, T1>(T0 ta1);
}
