/*
 * Authentication stages in ascending order, from None (0) to Finished (3).
 */
namespace snsrg
{
internal enum AuthenticationStage
{
None = 0,

Started = 1,

InProgress = 2,

Finished = 3
}
}
