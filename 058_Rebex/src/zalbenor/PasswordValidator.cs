/*
 * A delegate that checks a password against a user account.
 */
namespace zalbenor;

public delegate bool PasswordValidator(UserAccount user, string password);
