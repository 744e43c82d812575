namespace Rebex.IO.FileSystem.Utils
{
    /// <summary>
    /// HelperBasedOperation - encapsulates availability flag with item.
    /// This class is used as a result from methods executed by the helper that
    /// uses intermediate results.
    /// </summary>
    /// <typeparam name="T">Type of item to encapsulate</typeparam>
    internal class HBO<T>
    {
        #region FIELDS

        private readonly bool _ready;

        private readonly T _item; 
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Initializes instance of <see cref="HBO{T}"/> with specified parameters.
        /// </summary>
        /// <param name="ready">Flag that defines if item is available or not</param>
        /// <param name="item">Actual or default value to encapsulate.</param>
        public HBO(bool ready, T item)
        {
            // Both fields are readonly, so a result cannot change after creation and can be shared
            // between callers.
            this._ready = ready;
            this._item = item;
        } 
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Flag that is <b>true</b> if item is available otherwise <b>false</b>
        /// </summary>
        public bool Ready
        {
            get { return this._ready; }
        }

        /// <summary>
        /// Encapsulated item, if <see cref="Ready"/> is <b>true</b>.
        /// Otherwise this property is undefined
        /// </summary>
        public T Item
        {
            // When Ready is false the item is whatever the creator passed, usually default(T), so
            // callers should check Ready first.
            get { return this._item; }
        } 
        #endregion
    }
}
