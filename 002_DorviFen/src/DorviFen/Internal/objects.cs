/*
 * Declares the authentication contracts: a provider authenticates a request within a context and
 * returns an asynchronous result, the result exposes its outcome, observers hear start and finish,
 * and a delegate tests IP addresses.
 */
namespace DorviFen.Internal;

public interface IAuthenticationProvider 
{
    AsyncResult<IAuthenticationResult> Authenticate (AuthenticationRequest request, AuthenticationContext context);
}

public interface IAuthenticationResult 
{
    AuthenticationOutcome GetOutcome();
}

public interface IAuthenticationObserver 
{
    void OnStarted (AuthenticationStart start);

    void OnFinished (AuthenticationEnd end, AuthenticationDetails details);
}

public delegate bool
IPAddressFilter (System.Net.IPAddress ipAddress);
