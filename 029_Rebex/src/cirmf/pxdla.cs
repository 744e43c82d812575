using System;

namespace cirmf
{
	/// <summary>
	/// Provides data for the user authentication banner event.
	/// </summary>
	public class pxdla : EventArgs
	{
		private readonly string banner;

		/// <summary>
		/// Gets the Message associated with this event.
		/// </summary>
		/// <value>The Message associated with this event.</value>
		public string sizoo { get => banner; }


		/// <summary>
		/// Initializes an instance of the <see cref="pxdla"/> class.
		/// </summary>
		/// <param name="banner">Banner contents.</param>
		public pxdla(string banner)
		{
			// The banner text is stored exactly as passed in, with no null check.
			this.banner = banner;
		}
	}
}
