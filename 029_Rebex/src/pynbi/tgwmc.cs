/*
 * Delegate that checks a username and password and returns the verdict wrapped as vzrcg<bool>.
 */
namespace pynbi
{
    internal delegate vzrcg<bool> CredentialsValidator(
        string username,
        string password);
}
