/*
 * Holds three component objects and three boolean flags, all set once in the constructor and
 * exposed read-only, so a bundle's contents cannot change after it is built.
 */
using Rebex;
using Rebex.Net;

namespace rmagh;

internal class ComponentBundle
{
	private qijam primary;

	private rjkdu secondary;

	private wfone tertiary;

	private bool firstFlag;

	private bool secondFlag;

	private bool thirdFlag;

	/// <summary>
	/// Assigns each argument exactly as passed, with no validation, so a null component is stored
	/// as is.
	/// </summary>
	public ComponentBundle(qijam primaryValue, rjkdu secondaryValue, wfone tertiaryValue, bool firstFlagValue, bool secondFlagValue, bool thirdFlagValue)
	{
		Primary = primaryValue;
		Secondary = secondaryValue;
		Tertiary = tertiaryValue;
		FirstFlag = firstFlagValue;
		SecondFlag = secondFlagValue;
		ThirdFlag = thirdFlagValue;
	}

	public qijam Primary
	{
		get
		{
			return primary;
		}
		// Only the constructor calls this setter, so outside code can read the component but
		// cannot replace it.
		private set
		{
			primary = value;
		}
	}

	public rjkdu Secondary
	{
		get
		{
			return secondary;
		}
		private set
		{
			secondary = value;
		}
	}

	public wfone Tertiary
	{
		get
		{
			return tertiary;
		}
		private set
		{
			tertiary = value;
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
}
