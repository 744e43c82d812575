/*
 * Declares an exception that only forwards its constructors to Rebex's FileSystemException, and a
 * decorator over aslea whose overrides delegate elsewhere: xhavf runs obkgz before reading its
 * value, and jhihq hands the path and options to qumdk.npjfy.
 */
using System;
using Rebex.IO.FileSystem;

namespace velvirex;

internal class InternalFileSystemException : FileSystemException
{
    public InternalFileSystemException()
    {
    }

    public InternalFileSystemException(string message) : base(message)
    {
    }

    public InternalFileSystemException(string message, Exception innerException) : base(message, innerException)
    {
    }
}

internal class HybridFsAliasPathProviderDecorator : aslea
{
    private const string Name = "HybridFsAliasPathProviderDecorator";

    public HybridFsAliasPathProviderDecorator(xnxik inner, bhpev context) : base(inner, context)
    {
    }

    public override string xhavf
    {
        get
        {
            // Runs on every get, ahead of the value read below.
            obkgz();
            return xuixb.dkcgj.nstqn;
        }
    }

    protected override fpekd jhihq(fpekd path, kedjb options)
    {
        // Passes the decorator itself as the third argument.
        return qumdk.npjfy(path, options, this);
    }

    public override string ToString()
    {
        // Returns the bare class name; the default ToString would prefix the velvirex namespace.
        return Name;
    }
}
