/*
 * Holds a set of option values as plain field-backed properties, with no validation or side
 * effects, so any value can be written at any time.
 */
namespace teukv {
internal class OptionSet {
bool firstFlag, secondFlag, thirdFlag, fourthFlag, internalFlag;
zgrol firstMode, secondMode;
public bool FirstFlag { get { return firstFlag; } set { firstFlag = value; }
}
public bool SecondFlag { get { return secondFlag; } set { secondFlag = value; }
}
public bool ThirdFlag { get { return thirdFlag; } set { thirdFlag = value; }
}
public bool FourthFlag { get { return fourthFlag; } set { fourthFlag = value; }
}
public zgrol FirstMode { get { return firstMode; } set { firstMode = value; }
}
public zgrol SecondMode { get { return secondMode; } set { secondMode = value; }
}
/// <summary>
/// Unlike the other properties, this one is visible only inside the assembly.
/// </summary>
internal bool InternalFlag { get { return internalFlag; } set { internalFlag = value; }
}
/// <summary>
/// Fields not set here keep their language defaults: FirstFlag, FourthFlag and InternalFlag start
/// false.
/// </summary>
internal OptionSet() { SecondFlag = true; ThirdFlag = true; FirstMode = zgrol.ltmvt; SecondMode = zgrol.arses; }
}
}
