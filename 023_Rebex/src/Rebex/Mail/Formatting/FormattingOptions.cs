/*
 * A mutable set of formatting settings: seven private fields, each exposed by a property whose
 * getter and setter read and write it directly, with no validation or checks between flags, so any
 * combination can be set.
 */
namespace Rebex.Mail.Formatting
{
	internal class FormattingOptions
	{
		private bool isStrict;

		private bool allowUnknown;

		private bool preserveWhitespace;

		private bool compact;

		private NewLineMode inputNewLine;

		private NewLineMode outputNewLine;

		private bool isInternal;

		public bool IsStrict
		{
			get
			{
				return this.isStrict;
			}
			set
			{
				this.isStrict = value;
			}
		}

		public bool AllowUnknown
		{
			get
			{
				return this.allowUnknown;
			}
			set
			{
				this.allowUnknown = value;
			}
		}

		public bool PreserveWhitespace
		{
			get
			{
				return this.preserveWhitespace;
			}
			set
			{
				this.preserveWhitespace = value;
			}
		}

		public bool Compact
		{
			get
			{
				return this.compact;
			}
			set
			{
				this.compact = value;
			}
		}

		public NewLineMode InputNewLine
		{
			get
			{
				return this.inputNewLine;
			}
			set
			{
				this.inputNewLine = value;
			}
		}

		public NewLineMode OutputNewLine
		{
			get
			{
				return this.outputNewLine;
			}
			set
			{
				this.outputNewLine = value;
			}
		}

		internal bool IsInternal
		{
			get
			{
				return this.isInternal;
			}
			set
			{
				this.isInternal = value;
			}
		}

		/// <summary>
		/// Only the four values set here differ from the field defaults; IsStrict, Compact and
		/// IsInternal stay false, and the input and output new-line modes start out different.
		/// </summary>
		internal FormattingOptions()
		{
			this.AllowUnknown = true;
			this.PreserveWhitespace = true;
			this.InputNewLine = NewLineMode.DotNet;
			this.OutputNewLine = NewLineMode.CrLf;
		}
	}
}
