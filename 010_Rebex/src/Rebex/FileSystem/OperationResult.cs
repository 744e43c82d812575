using System.Runtime.CompilerServices;

namespace Rebex.FileSystem
{
    /// <summary/>
    internal class OperationResult<T>
    {
        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public OperationResult(bool isSuccessful, T result)
        {
            this.isSuccessful = isSuccessful;
            this.result = result;
        }

        /// <summary>
        /// Result is meaningful only when IsSuccessful is true; otherwise it may hold the default
        /// value of T.
        /// </summary>
        readonly bool isSuccessful;

        ///<summary>
        ///Indicates whether the operation succeeded.
        ///</summary>
        public bool IsSuccessful
        {
            get
            {
                return isSuccessful;
            }
        }

        readonly T result;

        ///<summary>
        ///The result of the operation.
        ///</summary>
        public T Result
        {
            get
            {
                return result;
            }
        }
    }
}
