namespace qdhhk;

/// <summary>
/// Console implementation of progress dialog.
/// </summary>
/// <seealso cref="yrgiz" />
public class ConsoleErrorHandler : yrgiz
{
    /// <summary>
    /// Gets or sets a value indicating whether the user may choose to ignore recoverable errors.
    /// </summary>
    protected bool AllowContinue { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ConsoleErrorHandler"/> class.
    /// </summary>
    /// <param name="allowContinue">If set to <c>false</c>, recoverable errors reported by <see cref="ShowRecoverableError(string)"/> are treated as fatal.</param>
    public ConsoleErrorHandler(bool allowContinue = true) => AllowContinue = allowContinue;   

    /// <summary>
    ///  Shows the error.
    /// </summary>
    /// <param name="caption">Error message.</param>
    /// <returns>False if the program is bound to exit.</returns>
    public bool ShowError(string caption)
    {
        // A plain error never offers a choice and always reports false.
        Console.WriteLine($"ERROR: {caption}");

        return false;
    }

    /// <summary>
    /// Shows the recoverable error.
    /// </summary>
    /// <param name="caption">The caption.</param>
    /// <returns>True to ignore the errors, False to exit the program.</returns>
    public bool ShowRecoverableError(string caption)
    {
        Console.WriteLine($"ERROR: {caption}");

        // When continuing is disallowed, the user is not prompted and a recoverable error behaves
        // like a fatal one.
        if (!this.AllowContinue)
        {
            return false;
        }

        // The outcome depends on the user's answer to the prompt.
        return qdhhk.bkrhj.cawtt("Continue execution?");
    }
}
