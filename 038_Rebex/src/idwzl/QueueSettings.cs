/*
 * Immutable options for AwaitableQueue. SetFlags returns a new copy in which only the non-null
 * arguments replace the current values. A null name becomes empty, and UseSeparateName is true
 * exactly when the name is non-empty. AutoValidate decides whether a disposed queue throws, or
 * whether the awaiter members quietly return.
 */
using System;

namespace idwzl
{
	internal class QueueSettings
	{
		public QueueSettings(
			Boolean synchronousContinuations = false,
			String name = "",
			Boolean autoValidate = true)
		{
			this.AllowSynchronousContinuations = synchronousContinuations;
			this.Name = name ?? String.Empty;
			this.UseSeparateName = !String.IsNullOrEmpty(this.Name);
			this.AutoValidate = autoValidate;
		}
		
		public Boolean AllowSynchronousContinuations { get; private set; }
		public String Name { get; private set; }
		public Boolean UseSeparateName { get; private set; }
		public Boolean AutoValidate { get; private set; }

		public QueueSettings SetFlags(
			Boolean? allowSynchronousContinuations = default,
			String? name = default,
			Boolean? autoValidate = default)
		{
			return new QueueSettings(
				allowSynchronousContinuations ?? AllowSynchronousContinuations,
				name ?? Name,
				autoValidate ?? AutoValidate);
		}
		
		public static QueueSettings Default => _default;

		private static readonly QueueSettings _default = new QueueSettings(
			false,
			"",
			true);
	}
}
