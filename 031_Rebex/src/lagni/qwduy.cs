// Written from its callers (TimeBase.GetTime and TimeBase.SynchronizeSystemClock, which it marks); nothing reads it.
using System;

namespace lagni
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class qwduy : Attribute
	{
	}
}
