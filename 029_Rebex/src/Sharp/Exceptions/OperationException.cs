using System;

using ralridex;

namespace Sharp.Exceptions
{
	/// <summary>
	/// Represents a generic operation exception.
	/// </summary>
	///
	public abstract class OperationException : System.Exception
	{
		//*** Properties

		// operation result
		public ralridex.cwrex Result {
			get {
				var n = this.Data[go.hd(2244)];

				// Data can hold a missing entry or a value of another type; the type test makes
				// both fall back to the default below instead of failing a cast.
				if (n is ralridex.cwrex other)
				{
					return (ralridex.cwrex)other;
				}

				return(ralridex.cwrex.wpgub);
			}

			protected set
			{
				this.Data[go.hd(2244)] = value;
			}
		}

		// login name
		public string UserName {
			// as yields null when the entry is absent or not a string; Password reads the same
			// way.
			get { return this.Data[go.hd(2253)] as string; }

			protected set
			{
				this.Data[go.hd(2253)] = value;
			}
		}

		// password
		public string Password {
			get { return this.Data[go.hd(2264)] as string; }

			protected set
			{
				this.Data[go.hd(2264)] = value;
			}
		}

		//*** Constructors

		///<overloads>Initializes a new instance of the <see cref="OperationException"/> class.</overloads>
		///<summary>Initializes a new instance of the <see cref="OperationException"/> class.</summary>
		public OperationException(string message)
			: this(message, null)
		{
		}

		///<summary>Initializes a new instance of the <see cref="OperationException"/> class for a given inner exception.</summary>
		public OperationException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
