/*
 * Serves as the default provider that always reports 0 bytes available, through one shared
 * instance.
 */
using System.Threading.Tasks;

namespace NetworkingInternals
{
	internal class ZeroAvailableProvider : IAvailableDataProvider
	{
		private const string ProviderName = "ZeroDataAvailableProvider";

		private static readonly ZeroAvailableProvider instance = new ZeroAvailableProvider();

		public static ZeroAvailableProvider Instance
		{
			get
			{
				return instance;
			}
		}

		public Task<int> GetAvailableAsync()
		{
			// Returns a shared, already built task and allocates nothing.
			return CompletedTasks.Zero;
		}

		public string Name
		{
			get
			{
				return "ZeroDataAvailableProvider";
			}
		}
	}
}
