/*
 * Extends roqaz with a string, a DateTime, two longs and an aonmg, all read-only.
 */
using Rebex.Common;

namespace algut;

internal interface ifazw : roqaz
{
	string vrtia {get;}

	System.DateTime kqlis {get;}

	long pohcr {get;}

	long ueytf {get;}

	aonmg nitbk {get;}
}
