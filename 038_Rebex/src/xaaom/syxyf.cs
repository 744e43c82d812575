/*
 * Pairs methods that produce an nvdgu<T0> or a T0[] from a size with methods that accept those
 * same types.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface syxyf<T0>
	{
		nvdgu<T0> khdhb(int size);

		void wrmcz(nvdgu<T0> item);

		T0[] zgqyd(int size);

		void cqisu(T0[] array);
	}
}
