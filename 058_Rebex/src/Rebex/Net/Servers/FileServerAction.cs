// Written from its callers (the path authorizer garrito.siejz, which the server's path access check
// asks with the action, the operations and the user): no file declares this enum.
namespace Rebex.Net.Servers
{
    /// <summary>
    /// The file server action whose access to a path is being checked.
    /// </summary>
    public enum FileServerAction
    {
        Open,
        Create,
        Delete,
        RemoveDirectory,
        Rename,
        CreateDirectory,
        SetAttributes,
    }
}
