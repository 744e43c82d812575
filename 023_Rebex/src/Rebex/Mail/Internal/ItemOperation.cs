/*
 * Abstract operation that forwards context and settings to OperationBase; subclasses must build
 * results.
 */
namespace Rebex.Mail.Internal
{

internal abstract class ItemOperation : OperationBase
{
	public abstract OperationResult CreateResult();

	public ItemOperation(OperationContext context, OperationSettings settings) : base(context, settings)
	{
	}

}

}
