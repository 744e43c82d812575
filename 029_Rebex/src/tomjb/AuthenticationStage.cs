/*
 * Int enum tracking an authentication attempt; its default value is None (0).
 */
namespace tomjb;

internal enum AuthenticationStage : int
{
    None = 0,
    Started = 1,
    InProgress = 2,
    Succeeded = 3,
    Failed = 4
}
