/*
 * Read-only settings pairing advertised endpoints with two flags, UseAddresses and
 * UseAdvertisedAddressesForPasv, all set once by the constructor.
 */
using System.Net;

namespace Rebex.SftpServer.Config.RuntimeConfig;

public class LinkAdvertising
{
	private readonly IPEndPoint[] endpoints;

	private readonly bool useAddresses;

	private readonly bool useAdvertisedAddressesForPasv;

	public LinkAdvertising(IPEndPoint[] endpoints, bool useAddresses, bool useAdvertisedAddressesForPasv)
	{
		// The array reference is kept as given, without copying or a null check.
		this.endpoints = endpoints;
		this.useAddresses = useAddresses;
		this.useAdvertisedAddressesForPasv = useAdvertisedAddressesForPasv;
	}

	public IPEndPoint[] Endpoints => endpoints;

	public bool UseAddresses => useAddresses;

	public bool UseAdvertisedAddressesForPasv => useAdvertisedAddressesForPasv;
}
