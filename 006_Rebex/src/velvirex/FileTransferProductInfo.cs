/*
 * Each call returns a new qglpc for eoqtj.FileTransfer with version "7.0.9083", ".NET 9.0" and
 * qwgwv.Windows.
 */
using System.Security.Cryptography;

namespace velvirex
{
    internal static class FileTransferProductInfo
    {
        public static qglpc Create()
        {
            return new qglpc(eoqtj.FileTransfer, "FileTransfer",
                9083, "7.0.9083", ".NET 9.0", qwgwv.Windows);
        }
    }
}
