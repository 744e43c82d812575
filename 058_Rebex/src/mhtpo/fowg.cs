/*
 * Delegate that decides whether a password is valid for the given user.
 */
namespace mhtpo {
    public delegate bool PasswordValidator(eaoeg user, string password);
}
