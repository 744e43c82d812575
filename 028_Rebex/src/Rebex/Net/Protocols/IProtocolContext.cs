/*
 * Services a protocol session offers its commands: message text chosen by kind, the user's file
 * system and home directory, a lock object, the user name, text encoding, per-channel error
 * reporting and leveled logging. TryCreateCommand turns a command line into a command and also
 * returns a position.
 */
using System;

using Rebex.Commands;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;
using Rebex.IO;

namespace Rebex.Net.Protocols
{
    internal interface IProtocolContext
    {
        string GetMessage(MessageKind kind, string argument);
        IVirtualStorage GetFileSystem();
        string GetHomeDirectory();
        object SyncRoot { get; }
        string UserName { get; }
        bool TryCreateCommand(ICommandContext context, ICommandOutput output, string commandLine, ParserOptions options, out int position, out ICommand command);
        System.Text.Encoding GetEncoding();
        void ReportError(IChannel channel, Exception error);
        void Log(LogLevel level, string message, params object[] arguments);
    }
}
