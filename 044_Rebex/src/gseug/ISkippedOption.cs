namespace gseug
{
    /// <summary>
    /// Represents an option for the <see cref="CommandLineParser"/> that was not assigned as part of the parse.
    /// </summary>
    public interface ISkippedOption
    {
        /// <summary>
        /// Gets the score used to decide after a parse what the most successful parse was.
        /// </summary>
        int Score { get; }

        /// <summary>
        /// Reassigns the value to the property after a parse has completed.
        /// </summary>
        /// <param name="options">The options.</param>
        void ReassignValue(object options);
    }
}
