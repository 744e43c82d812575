using System;

namespace avzmu {
	/// <summary>
	/// Represents an SMTP exchange.
	/// </summary>
	internal class MailExchange : IComparable {
		private int priority;
		private string hostName;

		public MailExchange(int serverPriority, string hostname) {
			if (hostname == null)
				throw new ArgumentNullException("exchange");

			this.priority = serverPriority;
			hostName = hostname;
		}

		/// <summary>
		/// Gets the priority number of this exchange.
		/// </summary>
		/// <value>Exchange priority number. Lower numbers represent higher priority.</value>
		public int Priority {
			get { return priority; }
		}

		/// <summary>
		/// Gets the hostname of this exchange.
		/// </summary>
		/// <value>Hostname of this mail exchange.</value>
		public string HostName {
			get { return hostName; }
		}

		public override String ToString() {
			return xppbd.fhfkl("{0} ({1})", hostName, priority);
		}

		/// <summary>
		/// Sorting is by ascending priority number, so priority 5 comes before 10; equal priorities
		/// compare as equal whatever the host names.
		/// </summary>
		public Int32 CompareTo(Object obj) {
			MailExchange other = obj as MailExchange;
			// A null or non-MailExchange argument always reports this instance as the smaller one.
			if (other == null)
				return -1;

			return priority.CompareTo(other.Priority);
		}
	}
}
