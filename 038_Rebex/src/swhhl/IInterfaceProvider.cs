/*
 * Sets the contract for a generic lookup that returns an implementation of a requested
 * reference-type interface.
 */
namespace swhhl {
    internal interface IInterfaceProvider {
        #region Methods

        TInterface GetInterface<TInterface>() where TInterface : class;

        #endregion Methods
    }

}
