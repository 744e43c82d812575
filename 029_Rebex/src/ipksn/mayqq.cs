/*
 * Extends phxok with sayvx, rphrn and oymhu values, a flag, bytes, and a List<kdxwi> that callers
 * can modify in place.
 */
namespace ipksn
{
	internal interface mayqq : phxok
	{
		sayvx qcsqp
		{
			get;
		}
		rphrn vtygh
		{
			get;
		}
		oymhu vuwfq
		{
			get;
		}
		bool wawcg
		{
			get;
		}
		fouyj<byte> zvojp
		{
			get;
		}
		System.Collections.Generic.List<kdxwi> zbzjm
		{
			get;
		}
	}
}
