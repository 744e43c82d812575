namespace Rebex.SftpServer.Core;

/// <summary>
/// Builds a control object for the Windows service with the given name.
/// </summary>
public delegate IServiceControl ServiceControlFactory(string serviceName);
