/*
 * A shared, stateless IDataAvailableProvider that reports zero available bytes by returning an
 * already completed task, under a fixed friendly name.
 */
using System.Threading.Tasks;

using Rebex.Tasks;

namespace Rebex.Net.Tls.Services
{
    /// <summary>
    ///     Stub data available provider>
    /// </summary>
    internal class ZeroDataAvailableProvider : IDataAvailableProvider
    {
        private const string FRIENDLY_NAME = "ZeroDataAvailableProvider";
        /// <summary>
        /// The type holds no state, so one object can serve every caller through Instance.
        /// </summary>
        private static readonly ZeroDataAvailableProvider _instance = new ZeroDataAvailableProvider();

        public static ZeroDataAvailableProvider Instance
        {
            get { return _instance; }
        }

        public Task<int> GetDataAvailableCount()
        {
            return TaskTools.CompletedTaskIntZero;
        }

        public string FriendlyName
        {
            get { return FRIENDLY_NAME; }
        }
    }
}
