/*
 * Single-method contract that takes one pepks value and returns nothing.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface souyo
	{
		void iloci(pepks value);
	}
}
