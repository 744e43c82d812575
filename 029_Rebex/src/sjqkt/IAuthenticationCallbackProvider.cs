using System.Collections.Generic;
using System.Threading.Tasks;

namespace sjqkt;

/// <summary>
/// Returns a callback that yields a nullable bool, and outputs a property dictionary through
/// properties.
/// </summary>
internal interface IAuthenticationCallbackProvider
{
	System.Func<string, Task<bool?>> GetCallback(out IDictionary<string, object> properties);
}
