/*
 * How complete a result is: None (zero), Partial or Complete.
 */
namespace fenronix
{
	internal enum ResultState
	{
		None,
		Partial,
		Complete
	}
}
