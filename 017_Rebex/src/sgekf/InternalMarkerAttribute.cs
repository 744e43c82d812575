/*
 * Defines an empty, sealed attribute that carries no data and only tags declarations, including
 * itself and ModuleValueAttribute.
 */
using System;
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
    /// With no AttributeUsage, it may go on any target, once per target, and is inherited.
    /// </summary>
    [InternalMarker]
    internal sealed class InternalMarkerAttribute : Attribute { public InternalMarkerAttribute() { } }
}
