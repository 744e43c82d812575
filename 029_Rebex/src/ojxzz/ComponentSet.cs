/*
 * Holds three objects and three flags that are handed together to one constructor. Each property
 * has a private setter, and nothing else in the class writes them, so the values stay as given for
 * the object's lifetime.
 */
namespace ojxzz;

internal class ComponentSet
{
	private ieeol first;

	private pegzu second;

	private oohtk third;

	private bool firstFlag;

	private bool secondFlag;

	private bool thirdFlag;

	public ieeol First
	{
		get
		{
			return first;
		}
		private set
		{
			first = value;
		}
	}

	public pegzu Second
	{
		get
		{
			return second;
		}
		private set
		{
			second = value;
		}
	}

	public oohtk Third
	{
		get
		{
			return third;
		}
		private set
		{
			third = value;
		}
	}

	public bool FirstFlag
	{
		get
		{
			return firstFlag;
		}
		private set
		{
			firstFlag = value;
		}
	}

	public bool SecondFlag
	{
		get
		{
			return secondFlag;
		}
		private set
		{
			secondFlag = value;
		}
	}

	public bool ThirdFlag
	{
		get
		{
			return thirdFlag;
		}
		private set
		{
			thirdFlag = value;
		}
	}

	/// <summary>
	/// Stores each argument unchanged through its private setter. Null objects are accepted and
	/// kept as they are.
	/// </summary>
	public ComponentSet(ieeol firstValue, pegzu secondValue, oohtk thirdValue, bool firstFlagValue, bool secondFlagValue, bool thirdFlagValue)
	{
		First = firstValue;
		Second = secondValue;
		Third = thirdValue;
		FirstFlag = firstFlagValue;
		SecondFlag = secondFlagValue;
		ThirdFlag = thirdFlagValue;
	}
}
