namespace kdvxj
{
    /// <summary>
    /// Base class for commands.
    /// </summary>
    internal abstract class CommandBase : syvgv
    {
        /// <summary>
        /// Creates a new command.
        /// </summary>
        /// <param name="context">Session context.</param>
        /// <param name="platform">Shared settings.</param>
        public CommandBase(tscir context, bgsnk platform)
            : base(context, platform)
        {
        }

        /// <summary>
        /// Gets the command to be sent.
        /// </summary>
        public abstract mbjad GetCommand();
    }
}
