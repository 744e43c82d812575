/*
 * Builds library metadata from literal values and two static members, passing them to the mzmol
 * constructor and returning a new instance on each call.
 */
namespace ntcst;

using System.Collections.Concurrent;
using System.ComponentModel.Design.Serialization;
using System.IO.IsolatedStorage;
using System.Net.Mail;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Authentication.ExtendedProtection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;
using System.Threading.Channels;
using System.Threading.Tasks.Sources;

internal static class LibraryInfo
{
    /// <summary>
    ///  Library metadata and version information
    /// </summary>
    public static mzmol GetLibraryInfo()
    {
        // The number 9798 is also the last part of "8.0.9798", so changing only one leaves the two
        // values disagreeing.
        return new mzmol(vbmcf.qcqcm, "Common", 9798, "8.0.9798", ".NET 8", stjjm.adwsn);
    }
}
