namespace przdo
{
    /// <summary>
    /// Represents a user interface.
    /// </summary>
    public interface IUser
    {
        /// <summary>
        /// Gets the first name of the user.
        /// </summary>
        string FirstName { get; }

        /// <summary>
        /// Gets the last name of the user.
        /// </summary>
        string LastName { get; }

        /// <summary>
        /// Gets the name of the company the user belongs to.
        /// </summary>
        string CompanyName { get; }

        /// <summary>
        /// Gets the users e-mail address.
        /// </summary>
        string Email { get; }

        /// <summary>
        /// Gets the user'sdisplay name. 
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Gets the user identity using the specified key or null if unable to do so. 
        /// </summary>
        /// <param name="key">key</param>
        /// <returns>Unique user ID or null if unable to issue user ID with this sub key</returns>
        string Issue(byte[] key);
    }
}
