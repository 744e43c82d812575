/*
 * Abstract task base; subclasses implement Run, and the constructor forwards context and options
 * to TaskBase.
 */
namespace InteractiveTasks {
    internal abstract class InteractiveTaskBase : TaskBase {
        public abstract TaskResult Run();
        public InteractiveTaskBase(TaskContext context, TaskOptions options) : base(context, options) {
        }
    }
}
