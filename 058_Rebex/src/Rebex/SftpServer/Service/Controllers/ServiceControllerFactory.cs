namespace Rebex.SftpServer.Service.Controllers
{
	/// <summary>
	/// Creates a controller for the service of the given name.
	/// </summary>
	public delegate IServiceController ServiceControllerFactory(string serviceName);
}
