/*
 * Authentication results, where Partial is 5, which leaves a gap after Failure at 2.
 */
namespace tvxml
{
    public enum AuthenticationOutcome
    {
        None = 0,
        Success = 1,
        Failure = 2,
        Partial = 5,
    }
}
