/*
 * Subclasses supply an abstract Value, which the srnix override returns unchanged.
 */
namespace mzyzs {
internal abstract class ValueSourceBase:mxsvb {
public abstract iiwvy Value{get;}
public ValueSourceBase(mhtvw owner, ptdwd context):base(owner, context) {
}
public override iiwvy srnix() {
return Value;
}
}
}
