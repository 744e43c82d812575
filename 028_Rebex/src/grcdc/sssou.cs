using System;

namespace grcdc
{
    /// <summary>
    /// njchi is raised without event data.
    /// </summary>
    internal interface sssou
	{
		int nnqpm { get; }

		bool vlheg { get; }

		void ugmgc();

		bool quiyv(int value);

		void qtydj();

		void cmwmd();

		event EventHandler njchi;
    }
}
