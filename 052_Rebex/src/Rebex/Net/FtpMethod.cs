/*
 * Caches reflection handles to public methods of the Ftp class and of the platform's
 * System.Net.FtpWebRequest, so callers can invoke or compare them without repeating the lookups.
 * Every handle is a static readonly field that the static constructor fills once, and the runtime
 * runs that constructor before any field is first read. Each lookup gives a method name and its
 * exact parameter type list, which is how overloads that share a name, such as Connect, PutFile or
 * CalculateLocalChecksum, end up in separate fields. If no public method has that exact signature,
 * the lookup leaves its field null rather than throwing.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;

namespace Rebex.Net
{
	#region FtpMethod

    /// <summary>
    /// Helper class that stores methods used by all clients (in particular by
    /// the <see cref="FtpWebRequest"/>.
    /// </summary>
    internal sealed class FtpMethod
    {
        /// <summary>
        /// Holds the parameterless Disconnect. Like every field here, it is assigned only in the
        /// static constructor and may be null, so code that calls Invoke on it should expect that.
        /// </summary>
        public static readonly MethodInfo Disconnect;
        public static readonly MethodInfo Rename;
        public static readonly MethodInfo GetRawList;
        public static readonly MethodInfo GetList;
        public static readonly MethodInfo Login;
        /// <summary>
        /// Pairs with ConnectSecure. Both resolve the same Connect name, and this field takes the
        /// (string, int) overload.
        /// </summary>
        public static readonly MethodInfo ConnectBasic;
        public static readonly MethodInfo SetTransferType;
        public static readonly MethodInfo SendCommand;
        public static readonly MethodInfo ReadResponse;
        public static readonly MethodInfo Logoff;
        /// <summary>
        /// GetDownloadStream and GetUploadStream are looked up with the same (string, SeekOrigin,
        /// long) signature and differ only in name.
        /// </summary>
        public static readonly MethodInfo GetDownloadStream;
        public static readonly MethodInfo GetUploadStream;
        public static readonly MethodInfo Reinitialize;
        public static readonly MethodInfo KeepAlive;
        public static readonly MethodInfo GetSystemName;
        public static readonly MethodInfo Site;
        
        public static readonly MethodInfo DeleteFile;
        public static readonly MethodInfo ChangeDirectory;
        public static readonly MethodInfo CreateDirectory;
        public static readonly MethodInfo RemoveDirectory;
        public static readonly MethodInfo GetCurrentDirectory;
		
        public static readonly MethodInfo GetFileLength;
        public static readonly MethodInfo GetFileDateTime;
        public static readonly MethodInfo SetFileDateTime;
        /// <summary>
        /// In each transfer pair, the Stream and Path fields share a method name. They are told
        /// apart by whether the first parameter is a Stream or a string, and by how many long
        /// arguments follow.
        /// </summary>
        public static readonly MethodInfo PutFileStream;
        public static readonly MethodInfo PutFilePath;
        public static readonly MethodInfo AppendFileStream;
        public static readonly MethodInfo AppendFilePath;
        public static readonly MethodInfo PutUniqueFileStream;
        public static readonly MethodInfo PutUniqueFilePath;
        public static readonly MethodInfo GetFileStream;
        public static readonly MethodInfo GetFilePath;

        public static readonly MethodInfo FileExists;
        public static readonly MethodInfo DirectoryExists;
		
        public static readonly MethodInfo ConnectSecure;
        public static readonly MethodInfo Secure;

        public static readonly MethodInfo ClearCommandChannel;

        /// <summary>
        /// These two come from the platform System.Net.FtpWebRequest type, not from Ftp.
        /// </summary>
        public static readonly MethodInfo GetResponse;
        public static readonly MethodInfo GetRequestStream;

        public static readonly MethodInfo CalculateLocalChecksumPathBasic;
        public static readonly MethodInfo CalculateLocalChecksumPath;
        public static readonly MethodInfo CalculateLocalChecksumStreamBasic;
        public static readonly MethodInfo CalculateLocalChecksumStream;

        public static readonly MethodInfo PutFiles;
        public static readonly MethodInfo GetFiles;
        public static readonly MethodInfo CopyToAnotherServer;

        /// <summary>
        /// The constructor is private, so no instance can be created from outside; the class only
        /// carries static fields.
        /// </summary>
        private FtpMethod()
        {
        }

        // static constructor
        static FtpMethod()
        {
            // An empty Type array selects the overload with no parameters. For the other lookups,
            // the array must list parameter types in their declared order, because GetMethod
            // matches them position by position.
            Disconnect = typeof(Ftp).GetMethod("Disconnect", new Type[0]);
            Rename = typeof(Ftp).GetMethod("Rename", new Type[] { typeof(string), typeof(string) });
            GetRawList = typeof(Ftp).GetMethod("GetRawList", new Type[]{typeof(string), typeof(FtpListingType)});
            GetList = typeof(Ftp).GetMethod("GetList", new Type[]{typeof(string)});
            Login = typeof(Ftp).GetMethod("Login", new Type[]{typeof(string), typeof(string), typeof(string)});
            ConnectBasic = typeof(Ftp).GetMethod("Connect", new Type[]{typeof(string), typeof(int)});
            SetTransferType = typeof(Ftp).GetMethod("SetTransferType", new Type[]{typeof(FtpTransferType)});
            SendCommand = typeof(Ftp).GetMethod("SendCommand", new Type[]{typeof(string)});
            ReadResponse = typeof(Ftp).GetMethod("ReadResponse", new Type[0]);
            Logoff = typeof(Ftp).GetMethod("Logoff", new Type[0]);
            GetDownloadStream = typeof(Ftp).GetMethod("GetDownloadStream", new Type[]{typeof(string), typeof(SeekOrigin), typeof(long)});
            GetUploadStream = typeof(Ftp).GetMethod("GetUploadStream", new Type[] { typeof(string), typeof(SeekOrigin), typeof(long) });
            Reinitialize = typeof(Ftp).GetMethod("Reinitialize", new Type[0]);
            KeepAlive = typeof(Ftp).GetMethod("KeepAlive", new Type[0]);
            GetSystemName = typeof(Ftp).GetMethod("GetSystemName", new Type[0]);
            Site = typeof(Ftp).GetMethod("Site", new Type[] { typeof(string) });

            DeleteFile = typeof(Ftp).GetMethod("DeleteFile", new Type[] { typeof(string) });
            ChangeDirectory = typeof(Ftp).GetMethod("ChangeDirectory", new Type[] { typeof(string) });
            CreateDirectory = typeof(Ftp).GetMethod("CreateDirectory", new Type[] { typeof(string) });
            RemoveDirectory = typeof(Ftp).GetMethod("RemoveDirectory", new Type[] { typeof(string) });
            GetCurrentDirectory = typeof(Ftp).GetMethod("GetCurrentDirectory", new Type[0]);

            GetFileLength = typeof(Ftp).GetMethod("GetFileLength", new Type[]{typeof(string)});
            GetFileDateTime = typeof(Ftp).GetMethod("GetFileDateTime", new Type[] { typeof(string) });
            SetFileDateTime = typeof(Ftp).GetMethod("SetFileDateTime", new Type[] { typeof(string), typeof(DateTime) });

            PutFileStream = typeof(Ftp).GetMethod("PutFile", new Type[]{typeof(Stream), typeof(string), typeof(long), typeof(long)});
            // This PutFile overload takes two strings and three longs, one long more than the
            // Stream overload above, and that difference is what separates them.
            PutFilePath = typeof(Ftp).GetMethod("PutFile", new Type[]{typeof(string), typeof(string), typeof(long), typeof(long), typeof(long)});
            AppendFileStream = typeof(Ftp).GetMethod("AppendFile", new Type[]{typeof(Stream), typeof(string), typeof(long)});
            AppendFilePath =  typeof(Ftp).GetMethod("AppendFile", new Type[]{typeof(string), typeof(string), typeof(long), typeof(long)});
            PutUniqueFileStream = typeof(Ftp).GetMethod("PutUniqueFile", new Type[]{typeof(Stream)});
            PutUniqueFilePath = typeof(Ftp).GetMethod("PutUniqueFile", new Type[]{typeof(string)});
            // In both GetFile lookups the first parameter is a string, and in this form the Stream
            // comes second; the PutFile Stream overload puts its Stream first instead.
            GetFileStream = typeof(Ftp).GetMethod("GetFile", new Type[]{typeof(string), typeof(Stream), typeof(long)});
            GetFilePath = typeof(Ftp).GetMethod("GetFile", new Type[]{typeof(string), typeof(string), typeof(long), typeof(long)});

            FileExists = typeof(Ftp).GetMethod("FileExists", new Type[] { typeof(string) });
            DirectoryExists = typeof(Ftp).GetMethod("DirectoryExists", new Type[] { typeof(string) });

            // This uses the same Connect name as ConnectBasic; adding TlsParameters and
            // FtpSecurity to the parameter list is what selects this overload.
            ConnectSecure = typeof(Ftp).GetMethod("Connect", new Type[] { typeof(string), typeof(int), typeof(TlsParameters), typeof(FtpSecurity) });
            Secure = typeof(Ftp).GetMethod("Secure", new Type[]{typeof(TlsParameters), typeof(FtpSecureUpgradeType)});

            ClearCommandChannel = typeof(Ftp).GetMethod("ClearCommandChannel", new Type[0]);

            GetResponse = typeof(System.Net.FtpWebRequest).GetMethod("GetResponse", new Type[0]);
            GetRequestStream = typeof(System.Net.FtpWebRequest).GetMethod("GetRequestStream", new Type[0]);

            // There are four CalculateLocalChecksum overloads, told apart by a string path or a
            // Stream and by the optional trailing long arguments. The Basic variants are
            // the two-argument forms.
            CalculateLocalChecksumPathBasic = typeof(Ftp).GetMethod("CalculateLocalChecksum", new Type[] { typeof(FtpChecksumType), typeof(string) });
            CalculateLocalChecksumPath = typeof(Ftp).GetMethod("CalculateLocalChecksum", new Type[] { typeof(FtpChecksumType), typeof(string), typeof(long), typeof(long) });
            CalculateLocalChecksumStreamBasic = typeof(Ftp).GetMethod("CalculateLocalChecksum", new Type[] { typeof(FtpChecksumType), typeof(Stream) });
            // The Stream form takes one trailing long and the path form takes two. These counts
            // must match the Ftp declarations exactly, or the field stays null.
            CalculateLocalChecksumStream = typeof(Ftp).GetMethod("CalculateLocalChecksum", new Type[] { typeof(FtpChecksumType), typeof(Stream), typeof(long) });

            // PutFiles and GetFiles are looked up with identical parameter lists, so only the name
            // distinguishes them.
            PutFiles = typeof(Ftp).GetMethod("PutFiles", new Type[] { typeof(string), typeof(string), typeof(FtpBatchTransferOptions), typeof(FtpActionOnExistingFiles) });
            GetFiles = typeof(Ftp).GetMethod("GetFiles", new Type[] { typeof(string), typeof(string), typeof(FtpBatchTransferOptions), typeof(FtpActionOnExistingFiles) });
            // This lookup expects another Ftp instance as the first parameter, followed by two
            // strings.
            CopyToAnotherServer = typeof(Ftp).GetMethod("CopyToAnotherServer", new Type[] { typeof(Ftp), typeof(string), typeof(string) });

        }
    }

	#endregion
}
