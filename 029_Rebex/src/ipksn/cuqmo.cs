/*
 * Three boolean checks, each over a pair of zdxln or rjtkq values plus a third argument.
 */
namespace ipksn
{
	internal interface cuqmo
	{
		bool nkiwo(zdxln p0, zdxln p1, zooox p2);
		bool yusfn(rjtkq p0, rjtkq p1, zooox p2);
		bool krvyo(rjtkq p0, rjtkq p1, fdyhp p2);
	}
}
