/*
 * Builds the fixed tables that map FTP command names to the handlers a session runs. Two
 * case-insensitive read-only dictionaries are filled once in the static constructor: one for
 * top-level commands and one for subcommands given after SITE. There is also a fallback handler
 * for names found in neither table. Each handler's lambda only forwards the command name and its
 * argument text to one FtpSession method. Its flags (authentication, anonymous access, TLS, use
 * after close) are left for the caller to check before invoking it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

namespace Peltalor.Commands;

/// <summary>
/// FTP server command collection.
/// </summary>
internal static class CommandSet
{
    /// <summary>
    /// Top-level commands keyed by name without regard to case, so "list", "List" and "LIST" all
    /// find the same handler.
    /// </summary>
    public static readonly ReadOnlyDictionary<string, CommandHandler> Standard;
    /// <summary>
    /// Subcommands reached through SITE, kept apart from Standard so a name such as HELP can map to
    /// a different handler in each table.
    /// </summary>
    public static readonly ReadOnlyDictionary<string, CommandHandler> Site;
    /// <summary>
    /// Fallback handler for a name found in neither table; it passes the received name on so the
    /// session can report which command it did not recognize.
    /// </summary>
    public static readonly CommandHandler Unknown;
    
    /// <summary>
    /// The static constructor runs once, before the first use of any field, so all three fields are
    /// fully built before any lookup.
    /// </summary>
    static CommandSet()
    {
        // A collection initializer calls Dictionary.Add for each entry, so a repeated key, even
        // one differing only in case, would throw while the type is initialized and make every
        // later use of CommandSet fail. Flags are passed by position after the description, in the
        // order requireAuth, allowAnonymous, requireTls, allowAfterCloseConnection. For example,
        // ABOR's (true, true) means a logged-in user is required and an anonymous user may use it.
        // The X-prefixed entries at the end route to the same session methods as their shorter
        // names.
        var standardCommands = new Dictionary<string, CommandHandler>(StringComparer.OrdinalIgnoreCase)
        {
            { "ABOR", new CommandHandler("ABOR", (session, _, _) => session.Abort(), "Abort current data transfer.", true, true) },
            { "ACCT", new CommandHandler("ACCT", (session, _, args) => session.SetUserAccount(args), "User account.", false) },
            { "APPE", new CommandHandler("APPE", (session, name, args) => session.UploadFile(name, args, true), "Append file.") },
            { "AUTH", new CommandHandler("AUTH", (session, _, args) => session.StartAuthorization(args), "Authorize with TLS.", false, false, true) },
            { "CDUP", new CommandHandler("CDUP", (session, _, _) => session.Cdup(), "Change working directory to its parent.") },
            { "CLNT", new CommandHandler("CLNT", (session, name, args) => session.SetClientSoftwareIdentification(args), "Client software identification.", false, false, true) },
            { "CSID", new CommandHandler("CSID", (session, _, args) => session.SetClientServerIdentification(args), "Client/Server identification.", false) },
            { "CWD", new CommandHandler("CWD", (session, _, args) => session.Cwd(args), "Change working directory.") },
            { "DELE", new CommandHandler("DELE", (session, _, args) => session.Dele(args), "Delete file.") },
            { "EPSV", new CommandHandler("EPSV", (session, name, args) => session.StartPassiveMode(name, args, true), "Extended passive mode of transfer (for IPv6).", true, false, true) },
            { "EPRT", new CommandHandler("EPRT", (session, name, args) => session.StartActiveMode(name, args, true), "Extended active mode of transfer (for IPv6).", true, false, true) },
            { "FEAT", new CommandHandler("FEAT", (session, _, _) => session.ReplyFeat(), "List features.", false) },
            { "HELP", new CommandHandler("HELP", (session, _, args) => session.ReplyHelp(args), "Print help.", false, false, true) },
            { "LIST", new CommandHandler("LIST", (session, name, args) => session.ShowDirectory(name, args, ListFormat.Default), "List directory or single file (reports server's local time).") },
            { "MDTM", new CommandHandler("MDTM", (session, name, args) => session.GetSetModifyTime(args, false), "Get or set the last modification time (in UTC).") },
            { "MFMT", new CommandHandler("MFMT", (session, _, args) => session.GetSetModifyTime(args, true), "Sets the last modification time (in UTC).") },
            { "MKD", new CommandHandler("MKD", (session, _, args) => session.Mkd(args), "Create directory.") },
            { "MLSD", new CommandHandler("MLSD", (session, name, args) => session.ShowDirectory(name, args, ListFormat.Mlsd), "List directory in machine-processing format.") },
            { "MLST", new CommandHandler("MLST", (session, _, args) => session.Mlst(args), "Get info about single item in machine-processing format.") },
            { "MODE", new CommandHandler("MODE", (session, _, args) => session.SetTransferMode(args), "Set data transfer mode.", true, false, true) },
            { "NLST", new CommandHandler("NLST", (session, name, args) => session.ShowDirectory(name, args, ListFormat.NameList), "List directory (item names only).") },
            { "NOOP", new CommandHandler("NOOP", (session, _, _) => session.Noop(), "No operation.", false, true) },
            { "OPTS", new CommandHandler("OPTS", (session, name, args) => session.SetOption(args), "Set options.", false, false, true) },
            { "PASS", new CommandHandler("PASS", (session, _, args) => session.SetPass(args), "User password.", false) },
            { "PASV", new CommandHandler("PASV", (session, name, args) => session.StartPassiveMode(name, args, false), "Passive mode of transfer.", true, false, true) },
            { "PBSZ", new CommandHandler("PBSZ", (session, _, args) => session.SetProtectionBufferSize(args), "Protection buffer size.", false, false, true) },
            { "PORT", new CommandHandler("PORT", (session, name, args) => session.StartActiveMode(name, args, false), "Active mode of transfer.", true, false, true) },
            { "PROT", new CommandHandler("PROT", (session, name, args) => session.SetDataConnectionProtection(name, args), "Data transfer protection.", false, false, true) },
            { "PWD", new CommandHandler("PWD", (session, name, _) => session.Pwd(), "Print working directory.") },
            { "QUIT", new CommandHandler("QUIT", (session, _, _) => session.CloseConnection(), "Close session.", requireAuth: false, allowAnonymous: true, allowAfterCloseConnection: true) },
            { "REST", new CommandHandler("REST", (session, _, args) => session.RestartTransfer(args), "Restart transfer from specific position.", true, false, true) },
            { "RETR", new CommandHandler("RETR", (session, _, args) => session.DownloadFile(args), "Download file.") },
            { "RMD", new CommandHandler("RMD", (session, _, args) => session.Rmd(args), "Delete directory.") },
            { "RNFR", new CommandHandler("RNFR", (session, _, args) => session.SetSource(args), "Rename from (first part of rename process).") },
            { "RNTO", new CommandHandler("RNTO", (session, _, args) => session.SetTarget(args), "Rename to (second part of rename process).") },
            { "SITE", new CommandHandler("SITE", (session, _, args) => session.SetSite(args), "Custom commands.", false) },
            { "SIZE", new CommandHandler("SIZE", (session, _, args) => session.GetFileSize(args), "Get file length.") },
            { "STAT", new CommandHandler("STAT", (session, name, args) => session.GetStatus(name, args), "Print server or transfer status.", true, true) },
            { "STOR", new CommandHandler("STOR", (session, name, args) => session.UploadFile(name, args, false), "Upload file.") },
            { "STRU", new CommandHandler("STRU", (session, name, args) => session.SetStructure(args), "Set file structure mode.", true, false, true) },
            { "SYST", new CommandHandler("SYST", (session, _, args) => session.ReportSystemInfo(args), "Print system info.", false) },
            { "TYPE", new CommandHandler("TYPE", (session, name, args) => session.SetRepresentationType(args), "Set data representation type.", true, false, true) },
            { "USER", new CommandHandler("USER", (session, _, args) => session.SetUser(args), "User name.", false) },

            { "XCUP", new CommandHandler("XCUP", (session, _, _) => session.Cdup(), "Legacy alias for '" + "CDUP" + "'.") },
            { "XCWD", new CommandHandler("XCWD", (session, _, args) => session.Cwd(args), "Legacy alias for '" + "CWD" + "'.") },
            { "XMKD", new CommandHandler("XMKD", (session, _, args) => session.Mkd(args), "Legacy alias for '" + "MKD" + "'.") },
            { "XPWD", new CommandHandler("XPWD", (session, name, _) => session.Pwd(), "Legacy alias for '" + "PWD" + "'.") },
            { "XRMD", new CommandHandler("XRMD", (session, _, args) => session.Rmd(args), "Legacy alias for '" + "RMD" + "'.") },
        };

        // ReadOnlyDictionary wraps the dictionary instead of copying it, so it keeps that
        // dictionary's case-insensitive comparer. No reference to the inner dictionary is kept, so
        // the table cannot change after this point.
        Standard = new ReadOnlyDictionary<string, CommandHandler>(standardCommands);
       
        // Both SITE subcommands use the default flags, so they need an authenticated,
        // non-anonymous user. This comes on top of whatever the SITE entry in Standard itself
        // allows.
        var siteCommands = new Dictionary<string, CommandHandler>(StringComparer.OrdinalIgnoreCase)
        {
            { "HELP", new CommandHandler("HELP", (session, _, args) => session.ReplySiteHelp(args), "Print supported SITE commands.") },
            { "PSWD", new CommandHandler("PSWD", (session, _, args) => session.ChangePassword(args), "Change user's password (usage: PSWD <old_password> <new_password>).") },
        };

        // Wrapped the same way as Standard, so lookups of the name after SITE are also
        // case-insensitive.
        Site = new ReadOnlyDictionary<string, CommandHandler>(siteCommands);
        
        // The empty name and description keep it out of both tables, and requireAuth false lets an
        // unrecognized command be answered even before login instead of being refused for lack of
        // authentication.
        Unknown = new CommandHandler("", (session, name, _) => session.UnknownCommand(name), "", false);
    }

    /// <summary>
    /// Builds a handler with the same defaults as the CommandHandler constructor and inserts it
    /// under the given name. The name serves both as the key and as the handler's Name, so the two
    /// cannot differ.
    /// </summary>
    static void Add(Dictionary<string, CommandHandler> commands, string name, Func<FtpSession, string, string?, Task> action, string description, bool requireAuth = true, bool allowAnonymous = false, bool requireTls = false, bool allowAfterCloseConnection = false)
    {
        // Dictionary.Add throws ArgumentException if the name is already present, judged by the
        // dictionary's own comparer, so an existing entry is never silently replaced.
        commands.Add(name, new CommandHandler(name, action, description, requireAuth, allowAnonymous, requireTls, allowAfterCloseConnection));
    }
}
