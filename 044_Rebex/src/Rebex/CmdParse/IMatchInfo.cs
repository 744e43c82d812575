namespace Rebex.CmdParse {
    /// <summary>
    /// Represents the match information.
    /// </summary>
    public interface IMatchInfo {
        /// <summary>
        /// The match score.
        /// </summary>
        int Score { get; }

        /// <summary>
        /// Applies the value on the target object. Throws if the value cannot be assigned to the target property.
        /// </summary>
        void Apply(object target);
    }
}
