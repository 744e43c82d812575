/*
 * Startup helpers for the user configuration. One disables authentication modes whose required
 * credential is missing and writes back only the models it changed. The others run the validator
 * over all users and print the failures to the console.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Users;
using Spectre.Console;

namespace Rebex.SftpServer;

public static class RuntimeConfigExtensions
{
    public static void SanitiseRuntimeConfigModelsForAuthModes(IRuntimeConfigProvider configProvider)
    {
        foreach (var model in configProvider.GetRuntimeConfigModels())
        {
            var modified = false;
            // Password auth is switched to Disabled when its mode lacks a hash (Local) or an
            // account name (ActiveDirectory, WindowsLocal). An unknown PwAuthMode throws, but only
            // when Auth is enabled.
            if (model.Auth != AuthenticationMode.Disabled)
                switch (model.PwAuthMode)
                {
                    case PasswordAuthMode.Local:
                        if (model.PwHash == null)
                        {
                            model.Auth = AuthenticationMode.Disabled;
                            modified = true;
                        }

                        break;
                    case PasswordAuthMode.ActiveDirectory:
                    case PasswordAuthMode.WindowsLocal:
                        if (model.WindowsAccount == null)
                        {
                            model.Auth = AuthenticationMode.Disabled;
                            modified = true;
                        }

                        break;
                    default:
                        throw new NotSupportedException();
                }

            // Public-key auth with an empty key list is likewise disabled.
            if (model.PkAuth != AuthenticationMode.Disabled)
                if (model.PublicKeys.Length == 0)
                {
                    model.PkAuth = AuthenticationMode.Disabled;
                    modified = true;
                }

            if (modified) configProvider.SetRuntimeConfigModel(model);
        }
    }

    public static (string name, IList<ValidationFailure>)[] ValidateAllUsers(
        IEnumerable<RuntimeUserConfigModel> models,
        IValidator<RuntimeUserConfigModel> validator)
    {
        // Runs only the SchemaValidator.ValidationRuleSet rules and keeps only the users that
        // fail, each paired with its errors. When every user is valid the result is an empty
        // array.
        return models
            .Select(m => (m.Name, validator.Validate(m, opts => opts.IncludeRuleSets(SchemaValidator.ValidationRuleSet))))
            .Where(r => !r.Item2.IsValid)
            .Select(r => (r.Item1, (IList<ValidationFailure>)r.Item2.Errors))
            .ToArray();
    }

    public static void PrintValidationErrors((string name, IList<ValidationFailure> failures)[] errors)
    {
        foreach (var (name, failures) in errors)
        {
            // The name and the message are both escaped, so any square brackets in them print
            // literally instead of being read as Spectre markup.
            foreach (var error in failures) AppConsole.Output.MarkupLine($"  [white]{name.EscapeMarkup()}:[/] [red]{error.ToString().EscapeMarkup()}[/]");
        }
    }
}
