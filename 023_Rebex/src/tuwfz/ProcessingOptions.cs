/*
 * Holds processing flags and two ozpub modes as a plain mutable settings object whose properties
 * read and write their backing fields directly, with no checks.
 */
namespace tuwfz
{
    class ProcessingOptions
    {
	bool strict;
	bool allowUnicode;
	bool allowLongLines;
	bool keepOriginal;
	ozpub primaryMode;
	ozpub secondaryMode;
	bool isInternal;

	public bool Strict
	{
	    get
	    {
		return strict;
	    }
	    set
	    {
		strict = value;
	    }
	}

	public bool AllowUnicode
	{
	    get
	    {
		return allowUnicode;
	    }
	    set
	    {
		allowUnicode = value;
	    }
	}

	public bool AllowLongLines
	{
	    get
	    {
		return allowLongLines;
	    }
	    set
	    {
		allowLongLines = value;
	    }
	}

	public bool KeepOriginal
	{
	    get
	    {
		return keepOriginal;
	    }
	    set
	    {
		keepOriginal = value;
	    }
	}

	public ozpub PrimaryMode
	{
	    get
	    {
		return primaryMode;
	    }
	    set
	    {
		primaryMode = value;
	    }
	}

	public ozpub SecondaryMode
	{
	    get
	    {
		return secondaryMode;
	    }
	    set
	    {
		secondaryMode = value;
	    }
	}

	/// <summary>
	/// Unlike the other properties, this one can be read or set only from within the same assembly.
	/// </summary>
	internal bool IsInternal
	{
	    get
	    {
		return isInternal;
	    }
	    set
	    {
		isInternal = value;
	    }
	}
    
	/// <summary>
	/// Strict, KeepOriginal and IsInternal keep their default of false; only the four values set
	/// here differ from field defaults.
	/// </summary>
	internal ProcessingOptions()
	{
	    AllowUnicode = true;
	    AllowLongLines = true;
	    PrimaryMode = ozpub.aroap;
	    SecondaryMode = ozpub.ugucq;
	}
    }
}
