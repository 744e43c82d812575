namespace ypucw
{
	/// <summary>
	/// An exception that includes Rebex HTTP Reasons or Rebex SFTP Status Codes.
	/// </summary>
	/// <exclude/>
	public abstract class StatusException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of <see cref="StatusException"/> with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public StatusException(string message)
			: this(message, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="StatusException"/> with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the HTTP error (such as "404 Not Found").</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If the innerException parameter is not null, the current exception is raised in a catch block that handles the inner exception.</param>
		public StatusException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Returns the Rebex HTTP reason associated with the exception, or <see cref="quuzf.fzofo"/>.
		/// </summary>
		public quuzf Reason
		{
			get
			{
				// Values live in base.Data rather than fields, so any code holding the exception
				// can replace or remove an entry. Reading a missing key yields null.
				var reasonObj = base.Data[ go.hd(25278) ];
				if (reasonObj is quuzf)
					return (quuzf)reasonObj;

				// Falls back to quuzf.fzofo when the entry is absent or holds a value of another
				// type.
				return quuzf.fzofo;
			}
			protected set
			{
				// Must use the same key as the getter, or the getter never sees the stored value.
				base.Data[ go.hd(25278) ] = value;
			}
		}

		/// <summary>
		/// Returns the Rebex SFTP status code string associated with the exception, or null.
		/// </summary>
		public string StatusCode
		{
			// as string turns an absent entry or a non-string value into null instead of throwing.
			get => base.Data[ go.hd(25269) ] as string;
			protected set
			{
				base.Data[ go.hd(25269) ] = (string)value;
			}
		}

		/// <summary>
		/// Returns the Rebex SFTP status message associated with the exception, or null.
		/// </summary>
		public string StatusMessage
		{
			get => base.Data[ go.hd(25258) ] as string;
			protected set
			{
				base.Data[ go.hd(25258) ] = value;
			}
		}
	}
}
