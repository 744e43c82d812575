/*
 * Declares a distinct subtype of VirtualFileSystemException, so a catch block can handle this case
 * apart from its base type.
 */
using System;


namespace Rebex.FileSystem
{
public class VirtualFileSystemFileExistsException : VirtualFileSystemException
{
    public VirtualFileSystemFileExistsException()
        : base()
    {
    }
    
    public VirtualFileSystemFileExistsException(string message)
        : base(message)
    {
    }
    
    /// <summary>
    /// Passes both arguments unchanged to the matching base constructor and adds no state.
    /// </summary>
    public VirtualFileSystemFileExistsException(string message, Exception inner)
        : base(message, inner)
    {
    }
}
}
