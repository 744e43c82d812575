using uasit = System.Threading.Tasks.Task;
namespace idwzl
{
	/// <summary>
	/// Start takes a caller-supplied state object.
	/// </summary>
	internal interface IStartable
	{

		uasit Start(object state);

		uasit Stop();
	}
}
