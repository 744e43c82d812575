using Rebex.Common;

namespace algut;

/// <summary>
/// properties is returned through an out parameter together with the callback. The callback
/// yields a nullable bool.
/// </summary>
internal interface IAuthenticationCallbackProvider
{
	System.Func<string, System.Threading.Tasks.Task<System.Nullable<bool>>> GetCallback(out System.Collections.Generic.IDictionary<string, object> properties);
}
