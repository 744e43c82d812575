/*
 * Declares an exception type that derives from ApplicationException and adds no members.
 */
using System;

namespace Rebex.SftpServer.Config;

public class ConfigLoadException : ApplicationException;
