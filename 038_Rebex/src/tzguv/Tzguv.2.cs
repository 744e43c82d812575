/*
 * Wraps entries and matches their paths against patterns. brsxp wraps a rupti under its own name
 * and path, passes size, flags and timestamps through to the wrapped entry, and can hold a second
 * rupti in lgxol. pgpkr pairs a brsxp with a qkknt matcher and a pattern string. ghzwb tests the
 * item's path through the matcher, hstkx normalizes the pattern's end, and nkiiw detects a
 * repeated trailing segment.
 */
using System;
using System.Buffers.Binary;
namespace tzguv {
internal class brsxp : rupti
{
	private rupti inner;
	private string name;
	private string path;
	private rupti target;
	/// <summary>
	/// Reuses the qfosp as the wrapped entry and takes its zkadz and impcb as name and path.
	/// </summary>
	public brsxp(qfosp p0)
		: this((rupti)p0, p0.zkadz, p0.impcb)
	{
	}
	public brsxp(rupti p0, string p1, string p2)
	{
		inner = p0;
		name = p1;
		path = p2;
	}
	/// <summary>
	/// Name and path are both p0, and vfzau reports whether the wrapped result is an nrfqs.
	/// </summary>
	public static brsxp yaqjp(string p0)
	{
		return new brsxp((rupti)nrfqs.xevlf(p0, p0), p0, p0);
	}
	public rupti Item
	{
		get
		{
			return inner;
		}
	}
	public bool vfzau
	{
		get
		{
			return (object)inner is nrfqs;
		}
	}
	public rupti lgxol
	{
		get
		{
			return target;
		}
		set
		{
			target = value;
		}
	}
	public override string zkadz
	{
		get
		{
			return name;
		}
	}
	public override string kfqhh
	{
		get
		{
			return path;
		}
	}
	public override bool xpzop
	{
		get
		{
			// Setting lgxol alone makes this true even when the wrapped entry's xpzop is false.
			return inner.xpzop || lgxol != null;
		}
	}
	public override long dkthi
	{
		get
		{
			return inner.dkthi;
		}
	}
	public override bool rqmtt
	{
		get
		{
			return inner.rqmtt;
		}
	}
	public override bool uklnk
	{
		get
		{
			return inner.uklnk;
		}
	}
	protected override DateTime? ojpbk()
	{
		return inner.khwxj;
	}
	protected override DateTime? qeone()
	{
		return inner.jbgfq;
	}
	protected override DateTime? vvjsr()
	{
		return inner.pcgwt;
	}
	public override string ToString()
	{
		return path;
	}
}
internal class pgpkr
{
	private const char Terminator = '\uFFFF';
	private qkknt matcher;
	private brsxp item;
	private string label;
	private string pattern;
	public bool mycst;
	public bool mqnuj;
	public bool heluy;
	public int lfspb;
		public brsxp Item
	{
		get
		{
			return item;
		}
	}
		public qkknt iztsf
	{
		get
		{
			return matcher;
		}
	}
		public string fifwx
	{
		get
		{
			return item.kfqhh;
		}
	}
		public string mnrst
	{
		get
		{
			return label;
		}
		set
		{
			label = value;
		}
	}
		public string mecco
	{
		get
		{
			return pattern;
		}
	}
	public pgpkr(brsxp p0, qkknt p1, string p2)
	{
		item = p0;
		matcher = p1;
		pattern = p2;
	}
	public bool ghzwb(char[] p0, pjzdw p1)
	{
		return matcher.udnkg(item.kfqhh, p0, p1);
	}
	public void axjry(brsxp p0)
	{
		item = p0;
		// Only the first such item supplies the pattern; a pattern that is already set is kept.
		if (p0.xpzop && pattern == null)
		{
			pattern = p0.kfqhh;
		}
	}
	public void hstkx(char[] p0)
	{
		pattern = pattern.TrimEnd(p0);
		// The length check guards the index on an empty string, and the terminator is added only
		// once.
		if (pattern.Length == 0 || pattern[pattern.Length - 1] != Terminator)
		{
			pattern += "\uffff";
		}
	}
	public bool nkiiw(char[] p0)
	{
		// With pattern "/ab/ab/" and split index 6, tail is "/" and head is "/ab/ab", so both
		// compared segments are "/ab" and the result is true.
		int splitIndex = ilden.lnzve(pattern, p0);
		if (splitIndex <= 0)
		{
			return false;
		}
		string tail = pattern.Substring(splitIndex);
		string head = pattern.Substring(0, splitIndex);
		int lastIndex = head.LastIndexOf(tail, StringComparison.Ordinal);
		if (lastIndex <= 0)
		{
			return false;
		}
		string lastSegment = head.Substring(lastIndex);
		string prefix = head.Substring(0, lastIndex);
		int previousIndex = prefix.LastIndexOf(tail, StringComparison.Ordinal);
		if (previousIndex < 0)
		{
			return false;
		}
		string previousSegment = prefix.Substring(previousIndex);
		return lastSegment == previousSegment;
	}
	public override string ToString()
	{
		return item.kfqhh;
	}
}
}
