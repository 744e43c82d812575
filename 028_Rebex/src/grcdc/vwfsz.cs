/*
 * Interface whose qsitt takes a gspca, an EndPoint and two strings and returns an alyjt.
 */
using System.Net;

namespace grcdc
{
	internal interface vwfsz
	{
		bool rstta { get; }

		pfeyd zeavw();

		alyjt qsitt(gspca connection, EndPoint endPoint, string first, string second);
	}
}
