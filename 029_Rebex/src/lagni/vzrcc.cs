/*
 * Returns an asynchronous string predicate with a nullable bool result and fills a property
 * dictionary through an out parameter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace lagni
{
	internal interface vzrcc
	{
		Func<string, Task<bool?>> collectTrackDictionary(out IDictionary<string, object> properties);
	}
}
