/*
 * Public enum of four values, 0 through 3.
 */
namespace tvxml
{
	public enum ffmfr
	{
		qldmi,

		usksp,

		tsjyf,

		qqcxg
	}
}
