/*
 * One method, idnch, that accepts a qndql and returns nothing.
 */
namespace ipksn
{
	internal interface mftde
	{
		void idnch(qndql p0);
	}
}
