/*
 * Asynchronously checks a username and password, yielding true or false.
 */
namespace cybas;

using System.Threading.Tasks;

internal delegate Task<bool> PasswordValidator(string username, string password);
