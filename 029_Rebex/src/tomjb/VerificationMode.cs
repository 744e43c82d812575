/*
 * Int verification policy: None 0, Required 1, Optional 2, so numeric order does not follow
 * strictness.
 */
namespace tomjb;

internal enum VerificationMode : int
{
    None = 0,
    Required = 1,
    Optional = 2
}
