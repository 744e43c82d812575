/*
 * Contract for registering vnyuc providers, with Begin, End and Complete calls.
 */
namespace draralor
{
	internal interface IProviderRegistration
	{
		void Begin();

		void End();

		void Register(vnyuc provider);

		void Complete();
	}
}
