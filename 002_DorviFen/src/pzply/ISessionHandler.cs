/*
 * Declares a contract whose single Handle call returns a vuaou result.
 */
namespace pzply;

public interface ISessionHandler
{
    vuaou Handle();
}
