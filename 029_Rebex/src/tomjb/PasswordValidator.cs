/*
 * Async delegate that checks a username and password and returns a bool task.
 */
using System.Threading.Tasks;

namespace tomjb;

internal delegate Task<bool> PasswordValidator(string username, string password);
