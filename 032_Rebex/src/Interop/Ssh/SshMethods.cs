/*
 * Looks up members of Rebex.Net.Ssh by reflection once, when the class is first used, and keeps
 * each MethodInfo in a static readonly field so callers can invoke it on an Ssh instance. Each
 * lookup gives exact parameter types, so that list decides which overload is found. A lookup that
 * matches nothing leaves its field null instead of throwing. The private constructor keeps the
 * class from being instantiated.
 */
using System;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Interop.Ssh
{
    /// <summary>
    /// Holds reflected methods of the SSH client.
    /// </summary>
    internal sealed class SshMethods
    {
        public static readonly System.Reflection.MethodInfo ConnectMethod = typeof(Rebex.Net.Ssh).GetMethod("Connect", new Type[] { typeof(String), typeof(Int32), typeof(SshParameters) });

        /// <summary>
        /// Unlike the other lookups, this one searches non-public instance members, so it can find
        /// a five-parameter Connect overload that a public-only search would miss.
        /// </summary>
        public static readonly System.Reflection.MethodInfo ConnectWithBindingMethod = typeof(Rebex.Net.Ssh).GetMethod("Connect", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(String), typeof(Int32), typeof(SshParameters), typeof(String), typeof(String) }, null);

        /// <summary>
        /// An empty Type array selects the Disconnect overload that takes no parameters.
        /// </summary>
        public static readonly System.Reflection.MethodInfo DisconnectMethod = typeof(Rebex.Net.Ssh).GetMethod("Disconnect", new Type[0]);

        public static readonly System.Reflection.MethodInfo LoginMethod = typeof(Rebex.Net.Ssh).GetMethod("Login", new Type[] { typeof(String), typeof(String), typeof(SshPrivateKey) });

        public static readonly System.Reflection.MethodInfo StartCommandMethod = typeof(Rebex.Net.Ssh).GetMethod("StartCommand", new Type[] { typeof(String) });

        public static readonly System.Reflection.MethodInfo StartShellMethod = typeof(Rebex.Net.Ssh).GetMethod("StartShell", new Type[] { typeof(ShellMode) });

        public static readonly System.Reflection.MethodInfo StartVirtualTerminalMethod = typeof(Rebex.Net.Ssh).GetMethod("StartVirtualTerminal", new Type[] { typeof(TerminalOptions), typeof(int), typeof(int) });

        private SshMethods()
        {
        }
    }
}
