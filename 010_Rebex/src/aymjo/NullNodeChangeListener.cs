/*
 * Implements INodeChangeListener as a singleton that ignores every call. It lets code notify or
 * batch updates without checking whether a real listener exists.
 */
namespace aymjo
{
    internal class NullNodeChangeListener : INodeChangeListener
    {
        #region singleton   
        /// <summary>
        /// Created once at type initialization. The class holds no state, so it can be shared by
        /// all callers.
        /// </summary>
        private static readonly NullNodeChangeListener instance = new NullNodeChangeListener();

        /// <summary>
        /// Gets instance of <see cref="NullNodeChangeListener"/>.
        /// </summary>
        public static NullNodeChangeListener Instance { get { return instance; } }
        #endregion

        public void BeginUpdate()
        {
            // noop
        }

        public void EndUpdate()
        {
            // noop
        }

        public void Notify(NodeContract contract)
        {
            // noop
        }

        public void Clear()
        {
            // noop
        }
    }
}
