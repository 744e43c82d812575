namespace Rebex.CmdParse {
    /// <summary>
    /// Describes the type of error which occurred.
    /// </summary>
    public enum ParseErrorType {
        /// <summary>
        /// A parameter approximation failed.
        /// </summary>
        ApproximationFailed = 0,
        /// <summary>
        /// Too many arguments were matched to the object.
        /// </summary>
        TooManyArguments = 1,
        /// <summary>
        /// Wrong command was found.
        /// </summary>
        WrongCommand = 2
    }
}
