/*
 * Item handler that adds HandleUnmanaged; its attribute demands the unmanaged-code permission from
 * callers.
 */
namespace swhhl {
    using System.Security.Permissions;

    internal interface IUnmanagedItemHandler : IItemHandler {
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
        void HandleUnmanaged(gjscr item);

    }
}
