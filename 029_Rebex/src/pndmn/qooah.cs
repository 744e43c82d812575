/*
 * Checks a user name and password and returns a pndmn.cyqgu<bool>.
 */
namespace pndmn {
    internal delegate pndmn.cyqgu<bool> PasswordValidator(string username , string password );
}
