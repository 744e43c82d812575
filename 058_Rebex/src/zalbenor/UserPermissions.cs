/*
 * Flag set of user permissions; Read, Write and Delete combine to 7.
 */
using System;

namespace zalbenor;

[Flags]
public enum UserPermissions
{
    None = 0,
    Read = 1,
    Write = 2,
    Delete = 4,
}
