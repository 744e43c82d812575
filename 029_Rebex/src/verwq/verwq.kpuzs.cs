/*
 * Node settings holding a varrl collection type, a gktor completion strategy and a flag. All three
 * are fixed at construction because every setter is private.
 */
namespace verwq {
internal class kpuzs {
public kpuzs() {
this.rpzih = verwq.gktor.tckex;
this.bzjtx = verwq.varrl.xfcfh;
this.uslbw = false;
}
/// <summary>
/// The shared default uses varrl.khgpq, whereas the parameterless constructor uses varrl.xfcfh, so
/// new kpuzs() and kpuzs.vroxz differ.
/// </summary>
static private readonly verwq.kpuzs oxvot = new verwq.kpuzs(verwq.varrl.khgpq, verwq.gktor.tckex, false);
static public verwq.kpuzs vroxz {
get {
return verwq.kpuzs.oxvot;
}
}
private verwq.varrl mcvjt;
public verwq.varrl bzjtx {
get {
return this.mcvjt;
}
private set {
this.mcvjt = value;
}
}
private verwq.gktor ygmoe;
public verwq.gktor rpzih {
get {
return this.ygmoe;
}
private set {
this.ygmoe = value;
}
}
private bool awqtb;
public bool uslbw {
get {
return this.awqtb;
}
private set {
this.awqtb = value;
}
}
public kpuzs(verwq.varrl producerConsumerCollectionType, verwq.gktor completionStrategy, bool syncAcceptInputOnAllOutputNodesAllowed) {
this.bzjtx = producerConsumerCollectionType;
this.rpzih = completionStrategy;
this.uslbw = syncAcceptInputOnAllOutputNodesAllowed;
}
}
}
