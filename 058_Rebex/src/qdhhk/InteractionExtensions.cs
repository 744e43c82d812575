using System;
using JetBrains.Annotations;
using Serilog;
using Spectre.Console;

namespace qdhhk;

public static class InteractionExtensions
{
    /// <summary>
    /// Returns true if succeeded, false if failed (and failure message has been already written).
    /// </summary>
    public static bool Check(this ggvbj p, string title, Func<bool> function)
    {
        return p.pwndz(title.EscapeMarkup(), function, x => x ? "succeeded" : "failed");
    }

    /// <summary>
    /// Asks the user until a valid e-mail address is entered.
    /// </summary>
    public static oxnqu AskEmail(this qibob p, string title)
    {
        // Loops until parsing yields an address; an empty entry counts as invalid and prompts
        // again.
        oxnqu result = null;
        while (result == null)
        {
            var input = p.jpuyt(title, "");
            result = p.Get("Valid e-mail?", () =>
            {
                oxnqu.bqtbh(input, out var address);
                return address;
            }, x => x != null);
            if (result == null) qoxgo.dfbtu.yruzz("The value '" + input.EscapeMarkup() + "' is not a valid Email address. Please try again.");
        }
        return result;
    }

    public static void Run (this ggvbj p, string title, Action action) => p.RunMarkup(title.EscapeMarkup(), action);
    /// <summary>
    /// The step result is a dummy 0 and its display text is empty, so only the step title and any
    /// failure show.
    /// </summary>
    public static void RunMarkup (this ggvbj p, string title, Action action) => p.pwndz(title, () =>
    {
        action();
        return 0;
    }, _ => "");

    public static T Get<T>(this ggvbj p, string title, Func<T> function, Predicate<T> isValid = null) => p.GetMarkup(title.EscapeMarkup(), function, isValid);

    /// <summary>
    /// Both branches print nothing; the result is hidden so values such as secrets are not echoed.
    /// </summary>
    public static T GetMarkup<T>(this ggvbj p, string title, Func<T> function, Predicate<T> isValid = null)
    {
        return p.pwndz(title, function, x => isValid != null && !isValid(x) ? /* real result does not matter, failure is evident from the loop having to repeat */ "" : /* hide result */ "");
    }
}
