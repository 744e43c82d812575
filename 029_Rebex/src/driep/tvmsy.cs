namespace driep
{
	using System;
	using System.Threading.Tasks;

	/// <summary>
	/// Pass-through wrapper over another doasa; the shared switch decides whether Dispose,
	/// DisposeAsync and cgdpd reach the wrapped instance or return without acting.
	/// </summary>
	class tvmsy : doasa, mmjpm
	{
		readonly doasa innerChannel;
		readonly gjjpe suppressCleanupSwitch;

		public tvmsy(doasa innerChannel, gjjpe suppressCleanupSwitch)
		{
			// Both arguments are required, because every member dereferences these fields with no
			// later null check.
			if (innerChannel is null) throw new ArgumentNullException(nameof(innerChannel));
			if (suppressCleanupSwitch is null) throw new ArgumentNullException(nameof(suppressCleanupSwitch));

			this.innerChannel = innerChannel;
			this.suppressCleanupSwitch = suppressCleanupSwitch;
		}

		public void Dispose()
		{
			// do not dispose if disposal is controlled by Rebex Net FtpsServer engine
			if (suppressCleanupSwitch.rmvdo)
				return;

			innerChannel.Dispose();
		}

		public ValueTask DisposeAsync()
		{
			// dispose only in unmanaged mode
			if (!suppressCleanupSwitch.rmvdo)
				return innerChannel.DisposeAsync();

			// do nothing when asynchronous cleanup is in progress
			return dprnt.uehml;
		}

		public Task<int> mnrpq(ArraySegment<byte> p0)
		{
			// Reads and writes always forward, whatever the switch says.
			return innerChannel.mnrpq(p0);
		}

		public Task<int> imtwk(ArraySegment<byte> p0)
		{
			return innerChannel.imtwk(p0);
		}

		public Task cgdpd()
		{
			// continue normally in unmanaged mode
			if (!suppressCleanupSwitch.rmvdo)
				return innerChannel.cgdpd();

			// do nothing when asynchronous cleanup is in progress
			return dprnt.wnxli;
		}
	}
}
