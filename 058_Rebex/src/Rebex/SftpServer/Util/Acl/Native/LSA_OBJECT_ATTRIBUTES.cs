/*
 * Mirrors the native LSA object-attributes record, passed by reference to LsaOpenPolicy to open a
 * policy handle.
 */
using System;

namespace Rebex.SftpServer.Util.Acl.Native;

internal struct LSA_OBJECT_ATTRIBUTES {

    public UInt32 Length;
    public nint RootDirectory;
    public LSA_UNICODE_STRING ObjectName;
    public UInt32 Attributes;
    public nint SecurityDescriptor;
    public nint SecurityQualityOfService;
}
