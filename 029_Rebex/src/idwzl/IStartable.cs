/*
 * Start takes a state object and Stop takes none; both return tasks.
 */
using Task = System.Threading.Tasks.Task;
namespace idwzl
{
	internal interface IStartable
	{

		Task Start(object state);

		Task Stop();
	}
}
