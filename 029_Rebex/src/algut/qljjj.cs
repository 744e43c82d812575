using Rebex.Common;

namespace algut;

/// <summary>
/// dsxgt takes seven arguments. The first five match the types of tzedd, kfwkw, eydta, pufus and
/// mbjzg, followed by an int and an nkxvm&lt;ydhco&gt;.
/// </summary>
internal interface qljjj
{
	int tzedd {get;}

	string kfwkw {get;}

	movqa mbjzg {get;}

	ffidz eydta {get;}

	bool pufus {get;}

	void ulroe();

	void dsxgt(int p0, string p1, ffidz p2, bool p3, movqa p4, int p5, nkxvm<ydhco> p6);

	int qjpzf();

	int lyhze();
}
