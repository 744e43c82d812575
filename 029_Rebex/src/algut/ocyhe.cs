using Rebex.Common;

namespace algut;

/// <summary>
/// p0 is returned through an out parameter together with the callback. The callback yields a
/// nullable bool.
/// </summary>
internal interface ocyhe
{
	System.Func<string, System.Threading.Tasks.Task<System.Nullable<bool>>> bwjls(out System.Collections.Generic.IDictionary<string, object> p0);
}
