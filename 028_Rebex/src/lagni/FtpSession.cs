namespace lagni;

using System;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;

/// <summary>
/// Represents FTP session.
/// </summary>
internal partial class FtpSession : SessionBase, IFtpHandlerProvider, IConnectionLocker, IFtpServerHandler
{
    // HELP

    public async Task OnHelpCommandAsync(string args)
    {
        this.channel.ResetReadBuffer();
        if (string.IsNullOrEmpty(args))
        {
            // A multi-line reply uses "214-" on its opening line and closes with a "214 " line,
            // following the FTP reply format.
            this.channel.WriteLine("214-Supported commands:");
            // Each name is padded to four characters so the descriptions line up; "CWD" becomes
            // "CWD ", giving " CWD  - description".
            foreach (var cmd in FtpCommandTable.Commands)
                this.channel.WriteLine(StringUtil.Format(" {0} - {1}", cmd.Key.PadRight(4), cmd.Value.Description));
            this.channel.WriteLine("214 End.");
        }
        else
        {
            // The argument is trimmed, so leading and trailing spaces around the asked-for command
            // do not affect the lookup.
            var arg = new FtpCommandName(args.Trim(), false);
            if (!arg.IsUnknown)
                this.channel.WriteResponse("214 '{0}' - {1}", arg.Command, arg.Description);
            else
                this.channel.WriteResponse("502 Command '{0}' not implemented.", arg);
        }

        // Both branches only write to the channel, so one flush serves either reply.
        await this.FlushPendingResponseAsync(this.channel).ConfigureAwait(false);
    }

    /// <summary>
    /// Handles SITE command.
    /// </summary>
    /// <param name="args">Command arguments.</param>
    public async Task OnSiteCommandAsync(string args)
    {
        // The argument is parsed into a SITE command name and its remaining arguments.
        var arg = new FtpCommandName(args, true);
        var handler = this.sessionOptions.FtpSiteCommandHandler;
        // The custom handler runs before the built-in lookup, so it can answer any SITE command,
        // including known ones.
        if (handler != null)
        {
            var cb = new FtpSiteCommandHandlerArgs(this.sessionInfo, arg.Command, arg.Arguments);
            try
            {
                // A handler may return null instead of a Task, which is treated as already
                // finished.
                var task = handler(cb);
                if (task != null)
                    await task.ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // If the custom handler throws, the exception is logged, a syntax error is sent,
                // and no built-in command is tried.
                this.LogException(LogLevel.Error, "An error occurred in custom SITE handler: {0}", e, false);
                await this.SendResponseAsync(SyntaxErrorResponse).ConfigureAwait(false);
                return;
            }

            // if a response is set, send it and return
            if (cb.ResponseCode != 0)
            {
                // A nonzero code means the handler answered the command itself; with code 200 and
                // no description, the client gets "200 End.".
                await this.SendResponseAsync("{0} {1}", cb.ResponseCode, cb.ResponseDescription ?? "End.").ConfigureAwait(false);
                return;
            }
        }

        // if it is a known SITE command, execute it
        if (!arg.IsUnknown)
        {
            await arg.ExecuteAsync(this).ConfigureAwait(false);
        }
        else if (string.IsNullOrEmpty(args))
        {
            // A bare SITE with no arguments is answered with the full SITE help listing.
            await this.OnSiteHelpCommandAsync(args).ConfigureAwait(false);
        }
        else
        {
            await this.SendResponseAsync($"502 SITE command '{arg.Command}' not implemented.").ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Handles SITE HELP command.
    /// </summary>
    /// <param name="args">Command arguments.</param>
    public async Task OnSiteHelpCommandAsync(string args)
    {
        // With an argument, a single 214 or 502 reply is sent; without one, every SITE command is
        // listed.
        if (!string.IsNullOrEmpty(args))
        {
            var arg = new FtpCommandName(args, true);
            if (!arg.IsUnknown)
                await this.SendResponseAsync("214 '{0}' - {1}", arg.Command, arg.Description).ConfigureAwait(false);
            else
                await this.SendResponseAsync("502 SITE command '{0}' not implemented.", arg.Command).ConfigureAwait(false);
        }
        else
        {
            this.channel.ResetReadBuffer();
            this.channel.WriteLine("214-Supported SITE commands:");
            foreach (var cmd in FtpCommandTable.SiteCommands)
                this.channel.WriteLine(StringUtil.Format(" {0} - {1}", cmd.Key.PadRight(4), cmd.Value.Description));
            this.channel.WriteLine("214 End.");
            await this.FlushPendingResponseAsync(this.channel).ConfigureAwait(false);
        }
    }

    public async Task OnPasswordCommandAsync(string args)
    {
        if (!this.loginState.IsLoggedIn)
        {
            await this.SendResponseAsync(NotLoggedInResponse).ConfigureAwait(false);
            return;
        }

        // The arguments are split on single spaces and exactly two parts are required, so "old
        // new" with two spaces yields three parts ("old", "", "new") and gets 501.
        var arr = args.Split(' ');
        if (arr.Length != 2)
        {
            await this.SendResponseAsync("501 Invalid arguments. Usage: PSWD <SP> <old_password> <SP> <new_password>").ConfigureAwait(false);
            return;
        }

        // Item1 is the success flag and Item2 an optional message that replaces the default reply
        // text.
        var result = await this.backend.ChangePasswordAsync(this.sessionInfo, this.loginState.UserName, arr[0], arr[1]).ConfigureAwait(false);

        if (result.Item1)
        {
            var desc = result.Item2 ?? $"Password changed for '{this.loginState.UserName}'.";
            await this.SendBasicResponseAsync("200", desc).ConfigureAwait(false);
        }
        else
        {
            var desc = result.Item2 ?? $"Cannot change password for '{this.loginState.UserName}'.";
            await this.SendBasicResponseAsync("550", desc).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Handles CLNT command.
    /// </summary>
    /// <param name="args">Command arguments.</param>
    public async Task OnClientNameCommandAsync(string args)
    {
        // An empty argument keeps the earlier client name but still gets 200.
        if (args.Length > 0) this.clientName = args;
        await this.SendResponseAsync("200 CLNT OK.").ConfigureAwait(false);
    }

    /// <summary>
    /// Handles client and server identification.
    /// </summary>
    /// <param name="args">Command arguments.</param>
    public async Task OnClientInformationCommandAsync(string args)
    {
        // The client name is stored even when the login check below then refuses the command.
        var name = args.Trim();
        if (name.Length > 0) this.clientName = name;

        if (!this.loginState.IsLoggedIn)
        {
            await this.SendResponseAsync(NotLoggedInResponse).ConfigureAwait(false);
            return;
        }

        var serverName = this.sessionOptions.ServerName ?? "RebexFTP";
        var serverVersion = this.sessionOptions.ServerVersion ?? ProductInfo.GetVersion().ToShortString();
        // tfsProvider is assigned in USER when a user is returned; the login check above runs
        // before it is read here.
        var caseSensitive = this.tfsProvider.CaseSensitive ? '1' : '0';
        await this.SendResponseAsync("200 Name={0}; Version={1}; CaseSensitive={2};", serverName, serverVersion, caseSensitive).ConfigureAwait(false);
    }

    // USER

    /// <summary>
    /// Handles USER command.
    /// </summary>
    /// <param name="args">User name.</param>
    public async Task OnUserCommandAsync(string args)
    {
        // A logged-in session cannot switch users by sending USER again.
        if (this.loginState.IsLoggedIn)
        {
            await this.SendResponseAsync("503 Disconnect to login again.").ConfigureAwait(false);
            return;
        }
        // With no security established, USER is refused unless the server options allow plaintext
        // authentication.
        if (this.securityState == SecurityState.None && !this.serverOptions.AllowPlaintextAuthentication)
        {
            await this.SendResponseAsync(PlaintextAuthenticationNotAllowedResponse).ConfigureAwait(false);
            return;
        }

        // user name must be specified
        if (string.IsNullOrEmpty(args))
        {
            await this.SendResponseAsync("501 User name not specified.").ConfigureAwait(false);
            return;
        }

        // This flag tells the finally block whether to advance the login state or roll it back;
        // rejections and exceptions both leave it false.
        var loginOk = false;

        try
        {
            // Item1 means accepted, Item2 is a user object returned when no password is needed,
            // and Item3 is an optional reply text.
            var result = await this.backend.AuthenticateUserAsync(this.sessionInfo, args).ConfigureAwait(false);
            var user = result.Item2;
            var desc = result.Item3;

            if (!result.Item1)
            {
                desc = desc ?? "Authentication rejected";
                await this.SendBasicResponseAsync("530", desc).ConfigureAwait(false);
                return;
            }

            if (user != null)
            {
                // user found, store it to session and activate it
                this.loginState.SetUser(user);

                // The order matters: the agent provider is built from the data provider, and the
                // file system comes from the agent provider.
                this.dataProvider = this.backend.CreateDataProvider(this.sessionInfo, user);
                this.agentProvider = this.backend.CreateAgentProvider(this.sessionInfo, user, this.dataProvider);
                this.tfsProvider = this.agentProvider.GetFileSystem();
                this.hasIntendedUser = this.dataProvider.IsIntendedUserFlow();

                desc = desc ?? $"User '{args}' logged in.";
                await this.SendBasicResponseAsync("230", desc).ConfigureAwait(false);
            }
            else
            {
                // Without a user object, the name is kept as a pending attempt and the client is
                // asked for a password with 331.
                this.loginState.RegisterAttempt(args);
                desc = desc ?? $"Password required for '{args}'.";
                await this.SendBasicResponseAsync("331", desc).ConfigureAwait(false);
            }
            loginOk = true;
        }
        finally
        {
            if (loginOk)
            {
                // The next state follows the login stage: LoggedIn after a 230 reply, otherwise
                // WaitingForPassword.
                this.ChangeState(this.loginState.Stage == LoginStage.LoggedIn ? FtpState.LoggedIn : FtpState.WaitingForPassword);
            }
            else
            {
                // On rejection or failure, the user is cleared and the session returns to the
                // Running state.
                this.loginState.ResetUser();
                this.ChangeState(FtpState.Running);
            }
        }
    }
}
