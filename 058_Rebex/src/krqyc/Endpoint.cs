namespace krqyc;

using System;
using System.Diagnostics;
using System.Net;

/// <summary>
/// Models some server endpoint.
/// </summary>
public abstract class Endpoint
{
	/// <summary>
	/// Holds the endpoint address.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly IPAddress address;

	/// <summary>
	/// Holds the port model of the endpoint.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly IPortAddress model;

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="model"></param>
	/// <param name="address"></param>
	/// <exception cref="ArgumentNullException"></exception>
	protected Endpoint(IPortAddress model, IPAddress address)
	{
		// Both arguments are required, so the read-only properties never return null.
		this.model = model ?? throw new ArgumentNullException(nameof(model));
		this.address = address ?? throw new ArgumentNullException(nameof(address));
	}
	
	/// <summary>
	/// Certificate of the endpoint.
	/// </summary>
	public abstract CertificateModel Certificate { get; }
	
	/// <summary>
	/// Holds the endpoint address.
	/// </summary>
	public IPAddress IPAddress
	{
		get => address;
	}

	/// <summary>
	/// Holds the endpoint port.
	/// </summary>
	public IPortAddress portAddress
	{
		get => model;
	}

	/// <summary>
	/// Textual description of server binding.
	/// </summary>
	public string getDescription()
	{
		return $"{portAddress.port} on {IPAddress}";
	}

	/// <summary>
	/// Factory method: creates the endpoint with binding from the given endpoint base model.
	/// </summary>
	/// <param name="model"></param>
	/// <param name="address"></param>
	/// <returns></returns>
	public static Endpoint create(EndpointBaseModel model, IPortAddress address)
	{
		// FTPS is checked first, so a model with both ftps and sftp set becomes an explicit TLS
		// endpoint.
		if (model.ftps is not null)
			return new ExplicitTls(address, model.ftps, model.certificate!);
		
		if (model.sftp is not null)
			return new Sftp(address, model.sftp, model.certificate!);

		// A model with neither protocol set cannot be made into an endpoint.
		throw new NotSupportedException();
	}
}
