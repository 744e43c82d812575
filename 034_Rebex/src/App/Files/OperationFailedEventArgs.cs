/*
 * Event data for a failed file operation: the exception plus two attribute sets. Attributes and
 * Path can be changed by handlers after construction. Exception and SecondaryAttributes are fixed
 * by the constructor.
 */
using System;

namespace App.Files
{
	internal class OperationFailedEventArgs : EventArgs
	{
		private Exception error;
		private ItemAttributes secondaryAttributes;
		private ItemAttributes attributes;
		private string path;

		public Exception Exception
		{
			get
			{
				return this.error;
			}
		}

		public ItemAttributes SecondaryAttributes
		{
			get
			{
				return this.secondaryAttributes;
			}
		}

		public ItemAttributes Attributes
		{
			get
			{
				return this.attributes;
			}
			set
			{
				this.attributes = value;
			}
		}

		public string Path
		{
			get
			{
				return this.path;
			}
			set
			{
				this.path = value;
			}
		}
		/// <summary>
		/// Path is not set here and stays null until a caller assigns it.
		/// </summary>
		internal OperationFailedEventArgs(Exception error, ItemAttributes attributes, ItemAttributes secondaryAttributes)
		{
			this.error = error;
			this.attributes = attributes;
			this.secondaryAttributes = secondaryAttributes;
		}
	}
}
