using System.Collections.Generic;

namespace Rebex.Net
{
	/// <summary>
	/// A set of header attributes.
	/// </summary>
	internal class HttpHeaderValues : List<KeyValuePair<string, string>> {}
}
