/*
 * Holds four public boolean switches, two oxodo settings and one internal flag, each a plain
 * field-backed property with no checks.
 */
namespace elsario{
/// <summary>
/// The internal constructor sets Flag2 and Flag3 to true, Mode1 to oxodo.qaagj and Mode2 to
/// oxodo.bdaow, while Flag1, Flag4 and InternalFlag stay false.
/// </summary>
internal class ProcessingOptions{private bool flag1;private bool flag2;private bool flag3;private bool flag4;private oxodo mode1;private oxodo mode2;private bool internalFlag;public bool Flag1{get{return flag1;}set{flag1=value;}}public bool Flag2{get{return flag2;}set{flag2=value;}}public bool Flag3{get{return flag3;}set{flag3=value;}}public bool Flag4{get{return flag4;}set{flag4=value;}}public oxodo Mode1{get{return mode1;}set{mode1=value;}}public oxodo Mode2{get{return mode2;}set{mode2=value;}}internal bool InternalFlag{get{return internalFlag;}set{internalFlag=value;}}internal ProcessingOptions(){Flag2=true;Flag3=true;Mode1=oxodo.qaagj;Mode2=oxodo.bdaow;}}}
