namespace Rebex.Common {

    // Synthesized native exceptions for assembly Rebex.Common.

    /// <summary>
    /// Rebex Security for .NET operation exception.
    /// </summary>
    internal class SecurityOperationException: System.Exception {
        public SecurityOperationException( string message) : base(message) {}
        /// <summary>
        /// Keeps the original failure reachable through InnerException, so callers can see why the
        /// security operation failed.
        /// </summary>
        public SecurityOperationException( string message, System.Exception inner) : base( message, inner) {}
    }

    /// <summary>
    /// Rebex Security for .NET internal code error exception.
    /// </summary>
    internal class InternalCodeErrorException: System.Exception {
        /// <summary>
        /// InnerException stays null with this overload; use the two-argument form when wrapping a
        /// caught exception.
        /// </summary>
        public InternalCodeErrorException( string message) : base(message) {}
        public InternalCodeErrorException( string message, System.Exception inner) : base( message, inner) {}
    }
}
