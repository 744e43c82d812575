namespace swhhl {
    using Rebex.Security.Authentication;
    using Rebex.Security.Certificates;
    using Rebex.Security.Cryptography;
    using ntvjs = Rebex.IO.FileSystem.Internal.IVfsNode;

    internal interface IExtendedMemberAccessor : IMemberAccessor {
        #region Methods

        /// <summary>
        /// Unlike SetValue, takes an ntvjs and returns an ntvjs instead of returning void.
        /// </summary>
        ntvjs WithValue<T>(ntvjs target, string name, T value);

        #endregion Methods
    }
}
