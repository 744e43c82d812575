/*
 * Three values numbered from zero: sjcno, qfqri and skyzt.
 */
namespace grcdc
{
	internal enum thhvw
	{
		sjcno = 0,
		qfqri,
		skyzt
	}
}
