/*
 * Single generic method returning a TInterface. Because TInterface must be a reference type, null
 * is a possible result.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface wrcfg
	{
		TInterface zqyvy<TInterface>() where TInterface : class;
	}
}
