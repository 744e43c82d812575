/*
 * Looks up FtpWebRequest's public parameterless GetResponse and GetRequestStream methods by
 * reflection once, when the class is first used, and keeps them in static read-only fields.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Net;

namespace Rebex.Net
{
    // methods of FtpWebRequest looked up by reflection
    internal sealed class HackFix3
    {
        private HackFix3() { }

        /// <summary>
        /// The empty Type array matches only the overload that takes no parameters; GetMethod
        /// returns null if there is none.
        /// </summary>
        internal static readonly MethodInfo GetResponse = 
            typeof(FtpWebRequest).GetMethod("GetResponse", new Type[] {});

        internal static readonly MethodInfo GetRequestStream =
            typeof(FtpWebRequest).GetMethod("GetRequestStream", new Type[] { });
    }
}
