using DorviFen;
using Xunit;

namespace Tests.Part002;

public class LicenseCheckerTests
{
	[Fact]
	public void CheckRefusesWhenNoLicenseCanBeVerified()
	{
		var checker = new LicenseChecker();
		string reason = null;
		checker.InvalidLicense += (_, e) => reason = e.Reason;

		checker.Start();

		Assert.NotNull(reason);
	}
}
