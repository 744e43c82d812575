using System;

namespace CmdParse
{
    /// <summary>
    /// Destination of command line switch.
    /// </summary>
    public interface IOptionDestination
    {
        /// <summary>
        /// Sets the switch value to the specified object.
        /// </summary>
        /// <param name="obj">Object to set command switch target to.</param>
        void SetValue(object obj);

        /// <summary>
        /// Gets the score of the destination. It determines how relevant the destination is necessary (used to solve ambiguities).
        /// </summary>
        int Score { get; }
    }
}
