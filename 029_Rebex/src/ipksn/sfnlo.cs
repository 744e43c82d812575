/*
 * Disposable; given a qdjac endpoint and an emnrh code, teukh returns a knrtv and uavbr returns a
 * bool for bytes.
 */
namespace ipksn
{
	internal interface sfnlo : System.IDisposable
	{
		knrtv teukh(qdjac p0, emnrh p1);
		bool uavbr(qdjac p0, emnrh p1, fouyj<byte> p2);
	}
}
