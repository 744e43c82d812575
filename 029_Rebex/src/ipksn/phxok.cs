/*
 * Single asynchronous lnsha that takes an nvmpe; gicym and mayqq extend it.
 */
namespace ipksn
{
	internal interface phxok
	{
		System.Threading.Tasks.Task lnsha(nvmpe p0);
	}
}
