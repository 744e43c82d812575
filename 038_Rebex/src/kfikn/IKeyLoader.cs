/*
 * Loads three kinds of objects by name from a source with shared options; the third returns the
 * source's own type.
 */
using Rebex.Security.Cryptography;
using kfikn;
using Rebex;

namespace kfikn
{
	internal interface IKeyLoader
	{
		phpls LoadFirst( string name, rlpld source, ytieo options );
		fgsrr LoadSecond( string name, rlpld source, ytieo options );
		rlpld LoadThird( string name, rlpld source, ytieo options );
	}
}
