/*
 * Lookup outcomes; 0 has no name, so default(ResolutionResult) matches none.
 */
namespace gejbz
{
    internal enum ResolutionResult
    {
        Failed = -1,
        Found = 1,
        NotFound = 2,
    }
}
