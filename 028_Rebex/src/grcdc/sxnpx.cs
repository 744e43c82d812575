/*
 * Extends pgsvb with a string, a DateTime, two long properties and a ydmtz.
 */
using System;

namespace grcdc
{
    internal interface sxnpx : pgsvb
	{
		string yacld { get; }

        DateTime bjxef { get; }

        long ztlsx { get; }

        long gauge { get; }

        ydmtz uozae { get; }
    }
}
