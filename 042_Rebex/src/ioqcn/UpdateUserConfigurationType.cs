namespace ioqcn
{
	/// <summary>
	/// Represents an operation for updating a user configuration object.
	/// </summary>
	internal class UpdateUserConfigurationType : pyhvi
	{
		public smlqj Configuration;

		/// <summary>
		/// Items may be null.
		/// </summary>
		public ielem[] Items;
	}
}
