/*
 * Pairs an allow flag with a message; converting from bool gives an empty message, and converting
 * back to bool drops it.
 */
namespace przdo
{
    internal struct PathCheckResult
    {
        public bool IsAllowed; public string Message;
        public static implicit operator PathCheckResult(bool result) { return new PathCheckResult { IsAllowed = result, Message = string.Empty }; }
        public static implicit operator bool(PathCheckResult pathCheckResult) { return pathCheckResult.IsAllowed; }
    }
}
