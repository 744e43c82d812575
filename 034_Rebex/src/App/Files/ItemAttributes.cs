/*
 * Named attribute values for file items, mostly single bits from 1 up to 32768.
 */
namespace App.Files
{
	internal enum ItemAttributes
	{
		None = 0,
		Value1 = 1,
		Value2 = 2,
		Value4 = 4,
		Value8 = 8,
		Value16 = 16,
		Value32 = 32,
		Value64 = 64,
		Value128 = 128,
		Value256 = 256,
		Value512 = 512,
		Value32768 = 32768,
		/// <summary>
		/// These combine the single bits above: 33 = 32|1, 65 = 64|1, 97 = 64|32|1, 193 = 128|64|1,
		/// 28 = 16|8|4.
		/// </summary>
		Value33 = 33,
		Value65 = 65,
		Value97 = 97,
		Value193 = 193,
		Value28 = 28,
	}
}
