/*
 * Public enum spanning -1 to 3, then 5 and 6; 4 has no member.
 */
namespace tvxml
{
	public enum mujbm
	{
		gjbhe = -1,
		lhjlb = 0,
		jusmg = 1,
		fjayz = 2,
		adwqj = 3,
		gbvby = 5,
		daral = 6,
	}
}
