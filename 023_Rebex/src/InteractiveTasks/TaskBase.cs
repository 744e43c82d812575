namespace InteractiveTasks
{
	/// <summary>
	/// Written from its callers (InteractiveTaskBase.cs): the constructor they call.
	/// </summary>
	internal abstract class TaskBase
	{
		protected TaskBase(TaskContext context, TaskOptions options)
		{
		}
	}

	/// <summary>
	/// Written from its callers (InteractiveTaskBase.cs), which only pass it on or return it.
	/// </summary>
	internal class TaskContext
	{
	}

	/// <summary>
	/// Written from its callers (InteractiveTaskBase.cs), which only pass it on or return it.
	/// </summary>
	internal class TaskOptions
	{
	}

	/// <summary>
	/// Written from its callers (InteractiveTaskBase.cs), which only pass it on or return it.
	/// </summary>
	internal class TaskResult
	{
	}
}
