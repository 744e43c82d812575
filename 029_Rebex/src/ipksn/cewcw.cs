/*
 * Two asynchronous operations; hoxhu receives a caller-supplied state object.
 */
namespace ipksn
{
	internal interface cewcw
	{
		System.Threading.Tasks.Task hoxhu(object stateObject);
		System.Threading.Tasks.Task yuqix();
	}
}
