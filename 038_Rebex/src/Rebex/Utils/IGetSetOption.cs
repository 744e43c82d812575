namespace Rebex.Utils
{
	internal interface IGetSetOption
	{
		// only planned to use internally - never made publically available
		object GetOption(string name);
		/// <summary>
		/// Options are keyed by string and passed as untyped objects, so the value type must match
		/// what the consumer expects.
		/// </summary>
		void SetOption(string name, object value);
	}
}
