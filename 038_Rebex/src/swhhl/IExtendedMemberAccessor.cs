namespace swhhl {
    using Rebex.Security.Authentication;
    using Rebex.Security.Certificates;
    using Rebex.Security.Cryptography;
    using IVfsNode = Rebex.IO.FileSystem.Internal.IVfsNode;

    internal interface IExtendedMemberAccessor : IMemberAccessor {
        #region Methods

        /// <summary>
        /// Unlike SetValue, takes an IVfsNode and returns an IVfsNode instead of returning void.
        /// </summary>
        IVfsNode WithValue<T>(IVfsNode target, string name, T value);

        #endregion Methods
    }
}
