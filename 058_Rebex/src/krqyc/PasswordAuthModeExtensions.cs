namespace krqyc
{
    using Rebex.SftpServer.Users;

    /// <summary>
    /// Extension method for <see cref="PasswordAuthMode"/>.
    /// </summary>
    public static class PasswordAuthModeExtensions
    {
        /// <summary>
        /// Determines whether or not the <see cref="PasswordAuthMode"/> represents Windows authentication method.
        /// </summary>
        /// <param name="mode">Authentication mode.</param>
        /// <returns>
        ///   <c>true</c> if the <see cref="PasswordAuthMode"/> represents Windows authentication method, <c>false</c> otherwise.
        /// </returns>
        public static bool IsWindowsAuthentication(this PasswordAuthMode mode) => mode == PasswordAuthMode.WindowsInteractive || mode == PasswordAuthMode.WindowsNetwork;
    }
}
