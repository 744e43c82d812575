/*
 * Contract exposing int, string, evtyu, lcoxa and bool properties, a seven-argument helui call, a
 * void call and two int queries.
 */
namespace telvetec;

interface zlawo
{
	int cqtbb { get; }
	string jytkz { get; }
	evtyu unuvc { get; }
	lcoxa vqjko { get; }
	bool glbpk { get; }
	void yugvm();
	void helui(int p0, string p1, lcoxa p2, bool p3, evtyu p4, int p5, uaoez<tuqla> p6);
	int svevy();
	int zypeq();
}
