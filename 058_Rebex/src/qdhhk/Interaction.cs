/*
 * Two singleton implementations of the console interaction interfaces. Interaction forwards each
 * call to ConsolePrompt. LoggedInteraction runs pwndz through Interaction.Instance and also writes
 * the outcome to the Serilog log.
 */
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.Diagnostics;
using Serilog;
using Spectre.Console;
using JetBrains.Annotations;

namespace qdhhk;

public class Interaction : qibob, ggvbj
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly Interaction instance = new Interaction();

    /// <summary>
    /// The constructor is private, so the static Instance is the only object created here.
    /// </summary>
    private Interaction()
    {}

    public static Interaction Instance { get; } = instance;

    public T pwndz<T> (string title, Func<T> function, Func<T, string> stringSelector) => ConsolePrompt.Run(title, function, stringSelector);

    public bool spdjn (string title, bool? defaultValue = null) => ConsolePrompt.Confirm(title, defaultValue);

    [CanBeNull]
    public string tozjl (string title) => ConsolePrompt.ReadSecret(title);

    [CanBeNull]
    public string tkhbg (bool allowEmpty, string title1 = "Enter password:", string title2 = "Retype password:", string mismatchMessage = "Passwords do not match!") => ConsolePrompt.ReadNewPassword(allowEmpty, title1, title2, mismatchMessage);

    [return: System.Diagnostics.CodeAnalysis.NotNullIfNotNull(nameof(defaultValue))]
    [CanBeNull]
    public string jpuyt([NotNull] string title, [CanBeNull] string defaultValue = null) => ConsolePrompt.Ask(title, defaultValue);
}

public class LoggedInteraction : ggvbj
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly ggvbj instance = new LoggedInteraction();

    private LoggedInteraction()
    {}

    public static ggvbj Instance { get; } = instance;

    public T pwndz<T>(string title, Func<T> function, Func<T, string> stringSelector)
    {
        T result;
        try
        {
            result = Interaction.Instance.pwndz(title, function, stringSelector);
        }
        catch
        {
            // The failure is logged and the original exception is rethrown, so the caller still
            // sees it after the console line shows failed.
            Serilog.Log.Error(qoxgo.qkfkm(title) + " failed", "failed");
            throw;
        }
        // The stringSelector is called a second time on the same result, and its markup is
        // stripped so the log gets plain text.
        var resultText = stringSelector(result).RemoveMarkup();
        Serilog.Log.Information(qoxgo.qkfkm(title) + " succeeded", resultText);
        return result;
    }
}
