/*
 * File entry that extends sumon with a GetTime returning jsqys.
 */
namespace velmetor
{
	internal interface IFileEntry : sumon
	{
		jsqys GetTime();
	}
}
