namespace egurq;

/// <summary>
/// Three-member internal enum with implicit values 0, 1 and 2.
/// </summary>
internal enum fcipt
{
	ltrqd,
	jzwys,
	phtlc
}
