/*
 * Declares a contract that exposes a buuov, a lwuvk, a turyq, a string map and three Stream
 * sources; buuov.ojbex and rstwj.pdkrk both receive it.
 */
using System.Collections.Generic;
using System.IO;

namespace lwble {
	internal interface jbfvz {
		string rtdwz { get; }

		buuov akkqu { get; }

		lwuvk fevje { get; }

		turyq zikpg { get; }

		string vyxhb { get; set; }

		Dictionary<string, string> kglem { get; }
		bool tbpjo { get; }

		zpndr duclk { get; }

		/// <summary>
		/// Takes a kvacg, the type that rstwj.pdkrk builds from a jbfvz, and returns an int.
		/// </summary>
		int gmhkw(kvacg prop);

		bool yaigj(string file);
		Stream igqej();
		Stream wnzso();
		
		Stream ygxys();
	}
}
