/*
 * An ApplicationException subtype that carries no message or extra data.
 */
using System;

namespace Rebex.SftpServer.Config;

public class InvalidRuntimeConfigException : ApplicationException
{
    public InvalidRuntimeConfigException()
    {
    }
}
