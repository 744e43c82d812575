/*
 * Public values from 1 to 4, each with a Description attribute label; no member is 0, so
 * default(pkqbn) has no name.
 */
using System.ComponentModel;

namespace belreno
{
    public enum pkqbn
    {
        [Description("FTP")]
        kygug = 1,

        [Description("FTP/SSL implicit")]
        wsgxf = 2,

        [Description("FTP/SSL explicit")]
        enjuw = 3,

        [Description("SFTP")]
        hrpgh = 4
    }
}
