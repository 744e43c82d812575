/*
 * Contract for objects that are configured from a zycpj value.
 */
namespace fenronix
{
	internal interface IConfigurable
	{
		void Configure(zycpj p0);
	}
}
