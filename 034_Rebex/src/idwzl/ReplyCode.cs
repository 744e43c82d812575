/*
 * Thirteen values, Reply0 through Reply12, numbered from 0 to 12.
 */
namespace idwzl
{
	internal enum ReplyCode
	{
		Reply0,
		Reply1,
		Reply2,
		Reply3,
		Reply4,
		Reply5,
		Reply6,
		Reply7,
		Reply8,
		Reply9,
		Reply10,
		Reply11,
		Reply12
	}
}
