/*
 * Combines four base interfaces and adds a ConcurrentDictionary that maps Guid keys to ijpwu
 * values and permits concurrent access.
 */
using Rebex.Common;

namespace algut;

internal interface ikklq : ernmp, rgboa, System.IDisposable, fsdlv
{
	System.Collections.Concurrent.ConcurrentDictionary<System.Guid, ijpwu> lrutv {get;}
}
