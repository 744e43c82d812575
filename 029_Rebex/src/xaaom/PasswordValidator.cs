/*
 * Asynchronous check of a username and password, resolving to true or false.
 */
using xaaom;

namespace xaaom
{
    internal delegate System.Threading.Tasks.Task<bool> PasswordValidator(string username, string password);
}
