using System;
using Rebex.SftpServer.Config.RuntimeConfig;
using Xunit;

namespace Tests.Part058;

public class LockoutConfigTests
{
	[Fact]
	public void DefaultsBuildAndAResetPeriodShorterThanTheLockoutIsRefused()
	{
		Assert.Equal(TimeSpan.FromMinutes(15), LockoutConfig.Default.LockoutDuration);
		Assert.Equal(TimeSpan.FromMinutes(15), LockoutConfig.Default.ResetCounterPeriod);
		Assert.Equal(10, LockoutConfig.Default.Threshold);

		Assert.Throws<ArgumentException>(() => new LockoutConfig(5, TimeSpan.FromMinutes(30), TimeSpan.FromMinutes(29)));
	}
}
