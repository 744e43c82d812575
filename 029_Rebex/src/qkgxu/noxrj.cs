/*
 * Mostly settable state: wrapped dsrkl and ebtgj lists, a current ytyyd and a collection of them,
 * a string, bytes, an int and a nullable int, plus two bool checks.
 */
namespace qkgxu;

internal interface noxrj
{
	wgshr<dsrkl> tjfvr { get; set; }

	wgshr<ebtgj> ubese { get; set; }

	tkddo<ytyyd> dxfbp { get; }

	ytyyd abalh { get; set; }

	bool cqomi { get; }

	string sijpj { get; set; }

	yycjl<byte> fyhxf { get; set; }

	int kkgqh { get; set; }

	/// <summary>
	/// Because cirze is nullable, null is a separate state from zero.
	/// </summary>
	int? cirze { get; set; }

	bool cbokr();

	bool tahud();
}
