using System;
#nullable enable

namespace ntcst {
/// <summary>
/// ggkym takes no input, while xjhyh maps one byte array to another.
/// </summary>
internal interface ohivr 
{
System.Byte[] ggkym();

System.Byte[] xjhyh(System.Byte[] data);
}

}
