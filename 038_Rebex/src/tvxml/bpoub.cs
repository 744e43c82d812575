/*
 * Contract with two setter-style methods, one taking a bool and one a haujl.
 */
namespace tvxml
{
	internal interface bpoub
	{
		void ikshm(bool value);
		void oclbh(haujl value);
	}
}
