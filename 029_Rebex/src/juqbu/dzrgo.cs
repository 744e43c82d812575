using System.ComponentModel;
using System.Net.Security;

namespace juqbu
{
    /// <summary>
    /// Specifies communication protocol used by the client.
    /// </summary>
    public enum dzrgo
    {
        /// <summary>
        /// Standard, unencrypted FTP session.
        /// </summary>
        [Description("FTP")]
        lpmzt = 1,

        /// <summary>
        /// Encrypted session in implicit SSL/TLS mode.
        /// </summary>
        [Description("FTP/SSL implicit")]
        iunqx = 2,

        /// <summary>
        /// Encrypted session in explicit SSL/TLS mode.
        /// </summary>
        [Description("FTP/SSL explicit")]
        zzghp = 3,

        /// <summary>
        /// SSH File Transfer Protocol session.
        /// </summary>
        [Description("SFTP")]
        dwjqk = 4,
    }
}
