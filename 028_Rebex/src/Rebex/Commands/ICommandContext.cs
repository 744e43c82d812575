/*
 * Everything a command runs within: the protocol and channel it serves, a virtual file system with
 * a changeable current directory, environment variables, a registry of other commands, and
 * separate input, output and error streams. Execute runs another command in the same context and
 * returns an integer result.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Rebex.IO;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Commands
{
    internal interface ICommandContext
    {
        IProtocolContext Protocol { get; }
        IChannel Channel { get; }
        IVirtualStorage FileSystem { get; }
        string CurrentDirectory { get; set; }
        Dictionary<string, string> Environment { get; }
        CommandRegistry Commands { get; }
        int Execute(ICommand command);
        bool ChangeDirectory(string path);
        Stream GetInputStream();
        Stream GetOutputStream();
        Stream GetErrorStream();
    }
}
