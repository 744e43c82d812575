/*
 * A delegate that checks a password string for an lfjbk user and returns a bool.
 */
namespace przdo;

public delegate bool PasswordValidator(lfjbk user, string password);
