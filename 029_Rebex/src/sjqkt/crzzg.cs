using System.Collections.Generic;
using System.Threading.Tasks;

namespace sjqkt;

/// <summary>
/// Returns a callback that yields a nullable bool, and outputs a property dictionary through p0.
/// </summary>
internal interface crzzg
{
	System.Func<string, Task<bool?>> yenit(out IDictionary<string, object> p0);
}
