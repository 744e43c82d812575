/*
 * Read-only state made of two bools and a long, plus emyoc, which returns a whdjp<byte>.
 */
using Rebex.Common;

namespace algut;

internal interface qsfyq
{
	whdjp<byte> emyoc();

	bool lebya {get;}

	long hogaf {get;}

	bool szdnd {get;}
}
