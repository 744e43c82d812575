/*
 * Turns bytes or a pkodw, sometimes with a grdom, into wsfbu results over cqvpw. The generic forms
 * constrain TMessage to cqvpw, and nkcpk returns a cqvpw directly, without the wrapper.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex.Net.Tls13.Handshake;

namespace rumfr
{
	internal interface purwe
	{
		wsfbu<TMessage> yeraa<TMessage>(gspbg<byte> p0)
			where TMessage : cqvpw;

		wsfbu<cqvpw> tsmce(gspbg<byte> p0);

		wsfbu<cqvpw> kkekh(
			gspbg<byte> p0,
			grdom p1);

		wsfbu<cqvpw> hmexb(
			pkodw p0,
			grdom p1);

		wsfbu<TMessage> fkeoj<TMessage>(pkodw p0, grdom p1)
			where TMessage : cqvpw;

		wsfbu<cqvpw> zcxlq(gspbg<byte> p0);

		wsfbu<cqvpw> tinjg(pkodw p0);

		cqvpw nkcpk(
			pkodw p0,
			grdom p1);
	}
}
