namespace Rebex.IO.FileSystem.Notifications
{
    using System;

    /// <summary>
    /// The base class for file system operation event args classes that can be marked as handled.
    /// </summary>
    public abstract class FileSystemOperationEventArgs : EventArgs
    {
        /// <summary>
        /// Internal constructor keeps derived event args inside this assembly.
        /// </summary>
        internal FileSystemOperationEventArgs()
        {
        }

        internal class ResultBox
        {
            public static ResultBox<T> Create<T>(T value)
            {
                return new ResultBox<T>
                {
                    Value = value
                };
            }
        }

        internal class ResultBox<T0> : ResultBox
        {
            public T0 Value { get; set; }

            public static implicit operator T0(ResultBox<T0> vfsHolder)
            {
                if (vfsHolder != null)
                {
                    return vfsHolder.Value;
                }

                // A null box converts to default(T0), so a caller cannot tell an unhandled
                // operation from a handled one whose result was null or zero.
                return default(T0);
            }
        }

        /// <summary>
        /// Gets value indicating whether this operation has been processed by one of event subscribers.
        /// </summary>
        internal bool IsHandled { get; private set; }

        /// <summary>
        /// Boxes result of this operation if it has been handled.
        /// </summary>
        internal virtual ResultBox BoxResultIfHandled()
        {
            // if we are not handled, do not box
            if (!IsHandled)
            {
                // Null here means "not handled"; callers rely on it to fall back to the default
                // operation.
                return null;
            }

            return BoxResult();
        }

        /// <summary>
        /// Marks this operation as handled.
        /// </summary>
        public void MarkAsHandled()
        {
            SetHandled();
        }

        /// <summary>
        /// Handling is one-way; nothing resets IsHandled to false.
        /// </summary>
        internal void SetHandled()
        {
            IsHandled = true;
        }

        /// <summary>
        /// Boxes result of this operation.
        /// </summary>
        internal virtual ResultBox BoxResult()
        {
            // Subclasses without a result keep this null, so even a handled operation then boxes
            // to null.
            return null;
        }
    }
}
