/*
 * Defines an attribute that stores a single integer on a module, which reflection can read back
 * through its Value field.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32.SafeHandles;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Terminal;
namespace sgekf
{
    /// <summary>
    /// Only modules may carry it, and at most once, so a reader finds one value or none.
    /// </summary>
    [InternalMarker]
    [AttributeUsage(AttributeTargets.Module, Inherited = false, AllowMultiple = false)]
    internal sealed class ModuleValueAttribute : Attribute
    {
        public readonly int Value;
        /// <summary>
        /// The readonly field is set only here, so it always holds the constructor argument.
        /// </summary>
        public ModuleValueAttribute(int value) : base() { Value = value; }
    }
}
