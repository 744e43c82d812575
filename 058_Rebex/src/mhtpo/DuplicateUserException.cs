/*
 * Exception type for a duplicate user; UserManager.AddUser catches it from the store and rethrows
 * it as a validation error.
 */
using System;

namespace mhtpo
{
    public class DuplicateUserException : ApplicationException
    {
        /// <summary>
        /// Carries no message or inner exception, so the catching code supplies the user-facing
        /// text.
        /// </summary>
        public DuplicateUserException() { }
    }
}
