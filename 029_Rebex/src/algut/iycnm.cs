/*
 * Public protocol choice whose Description attributes supply display text, for example siowr = 3
 * carries "FTP/SSL explicit".
 */
using Rebex.Common;
using System.ComponentModel;

namespace algut;

public enum iycnm : int
{
	[Description("FTP")]
	duvrh = 1,

	[Description("FTP/SSL implicit")]
	butzj = 2,

	[Description("FTP/SSL explicit")]
	siowr = 3,

	[Description("SFTP")]
	wwkzj = 4
}
