// Written from its implementers (hezfb, mnbid, tuppp, vobbu; no caller calls through it): a key family's private CNG key blob converter.
namespace przdo
{
	/// <summary>
	/// Marks a converter of a key family's private CNG key blobs (ffsok.znuuv/rlfio).
	/// </summary>
	internal interface gtrue
	{
	}
}
