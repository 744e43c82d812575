using System;
using System.Collections.Generic;
using System.Reflection;
using Castle.MicroKernel.ComponentActivator;
using FluentValidation;
using Rebex.SftpServer.Cli;
using Serilog;

namespace Rebex.SftpServer.ConsoleApp;

/// <summary>
/// Turns a failure of the console program into a message and the process exit code.
/// </summary>
public static class ErrorHandler
{
    public static ExitCode Handle(Exception ex)
    {
        // The container wraps failures of constructors and factory methods; the cause is what the
        // user needs to see.
        while (ex is ComponentActivatorException or TargetInvocationException or AggregateException && ex.InnerException != null)
            ex = ex.InnerException;

        switch (ex)
        {
            case ValidationException:
                Log.Error("Validation error: {Message}", ex.Message);
                return ExitCode.ConfigurationError;
            case ArgumentException or KeyNotFoundException:
                Log.Error(ex.Message);
                return ExitCode.InvalidArguments;
            default:
                Log.Error(ex, "Failed to run the command: {Message}", ex.Message);
                return ExitCode.GeneralError;
        }
    }
}
