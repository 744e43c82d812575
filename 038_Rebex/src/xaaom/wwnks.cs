using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	/// <summary>
	/// Values are consecutive from 0, so a default value maps to pfhrc.
	/// </summary>
	internal enum wwnks
	{
		pfhrc = 0,
		mzdmq = 1,
		hdwru = 2,
		dbcqo = 3
	}
}
