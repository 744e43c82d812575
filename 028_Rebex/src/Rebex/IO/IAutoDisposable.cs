namespace Rebex.IO
{
	// Interface of class that supports automatic disposal.
	internal interface IAutoDisposable
	{
		void Register(ZZC item);
	}
}
