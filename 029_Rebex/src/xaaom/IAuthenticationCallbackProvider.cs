/*
 * Supplies a callback from a string to a nullable bool task, plus a properties dictionary through
 * an out parameter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using xaaom;

namespace xaaom
{
	internal interface IAuthenticationCallbackProvider
	{
		Func<string, Task<bool?>> GetCallback(out IDictionary<string, object> properties);
	}
}
