/*
 * Stores message settings as plain get/set properties: four public flags, two dzmru modes and an
 * internal flag. The constructor sets FlagB and FlagC true, while FlagA, FlagD and InternalFlag
 * keep their default false.
 */
namespace ipedp{internal class MessageOptions{private bool flagA;private bool flagB;private bool flagC;private bool flagD;private 
dzmru primaryMode;private dzmru secondaryMode;private bool internalFlag;public bool FlagA{get{return flagA;}set{flagA=value;}}public bool FlagB
{get{return flagB;}set{flagB=value;}}public bool FlagC{get{return flagC;}set{flagC=value;}}public bool FlagD{get{
// The constructor sets PrimaryMode to dzmru.wobjh and SecondaryMode to dzmru.ltikm.
return flagD;}set{flagD=value;}}public dzmru PrimaryMode{get{return primaryMode;}set{primaryMode=value;}}public dzmru SecondaryMode{get{return
secondaryMode;}set{secondaryMode=value;}}internal bool InternalFlag{get{return internalFlag;}set{internalFlag=value;}}internal MessageOptions(){FlagB=true;FlagC=
true;PrimaryMode=dzmru.wobjh;SecondaryMode=dzmru.ltikm;}}}
