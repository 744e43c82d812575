/*
 * Value type that holds a name and three byte arrays, all null by default.
 */
namespace huxpi;
internal struct NamedValueSet
{
public string Name;
public byte[] FirstValue;
public byte[] SecondValue;
public byte[] ThirdValue;
}
