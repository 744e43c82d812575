using JetBrains.Annotations;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Represents validator of username.
    /// </summary>
    [PublicAPI]
    public interface IUserNameValidator
    {
        /// <summary>
        /// Validates that the <paramref name="username"/> is a valid slug,
        /// it does not contain illegal characters and is reasonable length.
        /// </summary>
        /// <param name="username">Username.</param>
        /// <returns>Whether validation was successfull.</returns>
        bool IsValid(string username);

        /// <summary>
        /// Throws exception if the username is not valid. 
        /// </summary>
        /// <param name="username">Username.</param>
        void ThrowIfInvalid(string username);

        /// <summary>
        /// Throws exception if the username is valid. 
        /// </summary>
        /// <param name="username">Username.</param>
        void ThrowIfValid(string username);
    }
}
