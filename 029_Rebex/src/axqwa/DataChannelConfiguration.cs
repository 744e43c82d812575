/*
 * Gathers an id, a log, channel settings and three callbacks into one object whose values are set
 * only by its constructor, so readers get a fixed snapshot. The constructor rejects null for the
 * log, the settings and two of the callbacks. It substitutes a default for the authentication
 * callback instead of requiring one. The id is accepted as given, with no range check.
 */
using System;
using System.Threading.Tasks;

#pragma warning disable 1591

#nullable enable

namespace axqwa
{
    internal class DataChannelConfiguration
    {
        private int id;
        private rsjzl log;
        /// <summary>
        /// Held as a Func rather than a Task, so each call can produce the task at the time it is
        /// needed.
        /// </summary>
        private Func<Task> getDataFlowCompletedTaskFunc;
        /// <summary>
        /// Maps an ojduh to a zzinr; required, so it is never null after construction.
        /// </summary>
        private Func<ojduh, zzinr> networkContextFactory;
        private zjntd channelSettings;
        /// <summary>
        /// Takes an mkwdn and a zzinr and returns a Task; never null after construction because the
        /// constructor falls back to a default.
        /// </summary>
        private Func<mkwdn, zzinr, Task> networkAuthenticatedTask;

        /// <summary>
        /// networkAuthenticatedTask is the only reference parameter allowed to be null; id may be
        /// any int, including zero or negative values.
        /// </summary>
        public DataChannelConfiguration(
            int id,
            Func<Task> getDataFlowCompletedTaskFunc,
            Func<ojduh, zzinr> networkContextFactory,
            Func<mkwdn, zzinr, Task> networkAuthenticatedTask,
            zjntd channelSettings,
            rsjzl log)
        {
            if (getDataFlowCompletedTaskFunc == null)
            {
                throw new ArgumentNullException(nameof(getDataFlowCompletedTaskFunc));
            }

            if (networkContextFactory == null)
            {
                throw new ArgumentNullException(nameof(networkContextFactory));
            }

            if (channelSettings == null)
            {
                throw new ArgumentNullException(nameof(channelSettings));
            }

            if (log == null)
            {
                throw new ArgumentNullException(nameof(log));
            }

            this.Id = id;
            this.Log = log;
            this.GetDataFlowCompletedTaskFunc = getDataFlowCompletedTaskFunc;
            this.NetworkContextFactory = networkContextFactory;
            this.ChannelSettings = channelSettings;
            // A null callback is replaced by a static lambda that ignores both arguments and
            // returns gqagr.pczik, so readers can invoke the property without a null check.
            this.NetworkAuthenticatedTask = networkAuthenticatedTask ?? (static delegate { return gqagr.pczik; });
        }

        /// <summary>
        /// Each property has a private setter and is assigned only in the constructor, so its value
        /// does not change afterwards.
        /// </summary>
        public int Id
        {
            get => this.id;
            private set => this.id = value;
        }

        public rsjzl Log
        {
            get => this.log;
            private set => this.log = value;
        }

        public Func<Task> GetDataFlowCompletedTaskFunc
        {
            get => this.getDataFlowCompletedTaskFunc;
            private set => this.getDataFlowCompletedTaskFunc = value;
        }

        public Func<ojduh, zzinr> NetworkContextFactory
        {
            get => this.networkContextFactory;
            private set => this.networkContextFactory = value;
        }

        public zjntd ChannelSettings
        {
            get => this.channelSettings;
            private set => this.channelSettings = value;
        }

        public Func<mkwdn, zzinr, Task> NetworkAuthenticatedTask
        {
            get => this.networkAuthenticatedTask;
            private set => this.networkAuthenticatedTask = value;
        }

    }
}
