/*
 * Port forwarding kinds as bytes 1 to 3; no member is zero, so default(ForwardingKind) matches no
 * name.
 */
using xaaom;

namespace xaaom
{
	enum ForwardingKind : byte
	{
		Local = 1,
		Remote = 2,
		Dynamic = 3,
	}
}
