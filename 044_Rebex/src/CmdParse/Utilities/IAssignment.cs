namespace CmdParse.Utilities;

/// <summary>
/// Represents a possible assignment of a value to a <see cref="CmdOptions"/> property.
/// </summary>
public interface IAssignment
{
    /// <summary>
    /// Assigns the value to the specified <see cref="CmdOptions"/> object.
    /// </summary>
    /// <param name="options">The <see cref="CmdOptions"/> object.</param>
    void Assign(object options);

    /// <summary>
    /// Gets the confidence score.
    /// </summary>
    /// <seealso cref="int"/>
    int Score { get; }
}
