/*
 * Lists MAPI property value types as numeric codes, with the single-value types first and their
 * multi-valued forms after.
 */
namespace Rebex.Mail;

public enum MsgPropertyDataType
{
	Unspecified = 0,
	Null = 1,
	Integer16 = 2,
	Integer32 = 3,
	Floating32 = 4,
	Floating64 = 5,
	Currency = 6,
	FloatingTime = 7,
	ErrorCode = 10,
	Boolean = 11,
	ComObject = 13,
	Integer64 = 20,
	String8 = 30,
	String = 31,
	Time = 64,
	Guid = 72,
	ServerId = 251,
	Restriction = 253,
	RuleAction = 254,
	Binary = 258,
	/// <summary>
	/// Each multi-valued member is 4096 plus its single-value type, e.g. MultipleString 4127 = 4096
	/// + String 31.
	/// </summary>
	MultipleInteger16 = 4098,
	MultipleInteger32 = 4099,
	MultipleFloating32 = 4100,
	MultipleFloating64 = 4101,
	MultipleCurrency = 4102,
	MultipleFloatingTime = 4103,
	MultipleInteger64 = 4116,
	MultipleString8 = 4126,
	MultipleString = 4127,
	MultipleTime = 4160,
	MultipleGuid = 4168,
	MultipleBinary = 4354
}
