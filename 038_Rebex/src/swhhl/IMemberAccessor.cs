/*
 * Sets the contract for getting and setting a typed value on an object, where the member is chosen
 * by its string name.
 */
namespace swhhl {
    internal interface IMemberAccessor {
        #region Methods

        T GetValue<T>(object target, string name);
        void SetValue<T>(object target, string name, T value);

        #endregion Methods
    }
}
