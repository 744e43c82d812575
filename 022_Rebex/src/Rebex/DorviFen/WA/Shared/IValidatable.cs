using Microsoft.FSharp.Core;

namespace Rebex.DorviFen.WA.Shared
{
    /// <summary>
    /// Objects that can validate themselves.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public interface IValidatable
    {
        /// Returns true iff the object has a correct state.
        bool isOk { get; }
    }
}
