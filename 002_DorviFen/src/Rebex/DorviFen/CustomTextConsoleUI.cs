/*
 * Writes errors to the console and tells the caller whether to go on. Plain errors always answer
 * false. Recoverable errors ask the user whether to continue, but only when the continue flag is
 * on.
 */
using System;
using Castle.Core.Logging;
using Rebex.SftpServer.ConsoleApp.Cli;
using qdhhk;

namespace Rebex.DorviFen;

public class CustomTextConsoleUI : IErrorUI
{
    /// <summary>
    /// Set once by the constructor and defaults to true. When false, recoverable errors stop
    /// without showing a prompt.
    /// </summary>
    protected bool ContinueOnErrors { get; set; }
    
    public CustomTextConsoleUI(bool continueOnErrors = true)
    {
        this.ContinueOnErrors = continueOnErrors;
    }
    
    public bool ShowError(string caption)
    {
        var errorMessage = "ERROR: " + caption;
        Console.WriteLine(errorMessage);
        // Always false, so an ordinary error never lets processing continue.
        return false;
    }

    public bool ShowRecoverableError(string caption)
    {
        var errorMessage = "ERROR: " + caption;
        Console.WriteLine(errorMessage);

        if (!ContinueOnErrors)
        {
            return false;
        }
        
        // The result is the user's yes or no, so true means the caller may carry on after the
        // error.
        return ConsolePrompt.Confirm($"Continue?", null);
    }
}
