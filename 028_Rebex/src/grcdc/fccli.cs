/*
 * Interface exposing a settable string, a string-to-string dictionary, several interface-typed
 * properties, an int-returning jqtnp that takes an sssou, and three parameterless methods that
 * each return a Stream.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;

namespace grcdc
{
	internal interface fccli
	{
		string lhuxh { get; }

		mpmla vtvdr { get; }

		pgsvb rqlzm { get; }

		phvhi stxqn { get; }

		string zxlpt { get; set; }

		Dictionary<string, string> fdzjm { get; }

		bool foxmj { get; }

		cftuq mkbqg { get; }

		int jqtnp(sssou item);

		bool ibqfn(string name);

		Stream iwnqy();

		Stream hhnzs();

		Stream ybzce();
	}
}
