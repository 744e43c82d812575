using System.Threading.Tasks;

namespace sjqkt;

/// <summary>
/// wrovn takes an untyped object. ckbzm completes as a ValueTask.
/// </summary>
internal interface giuce
{
	Task wrovn(object item);

	ValueTask ckbzm();
}
