/*
 * Numbered commands; implicit numbering gives Command1 to Command20 the values 1 to 20.
 */
namespace velmetor
{
	internal enum Command
	{
		Command1 = 1,
		Command2,
		Command3,
		Command4,
		Command5,
		Command6,
		Command7,
		Command8,
		Command9,
		Command10,
		Command11,
		Command12,
		Command13,
		Command14,
		Command15,
		Command16,
		Command17,
		Command18,
		Command19,
		Command20
	}
}
