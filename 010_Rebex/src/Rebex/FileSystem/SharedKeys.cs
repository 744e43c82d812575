/*
 * Holds 62 process-wide marker objects, Key01 through Key62, that carry no data and matter only
 * through object identity. Every field gets its own new object, so no two keys compare equal under
 * the default reference-based Equals and GetHashCode. Because the fields are readonly, none can be
 * pointed at another object after the type is initialized.
 */
namespace Rebex.FileSystem
{
    /// <summary>
    /// The class has no instance members, so an instance made through its implicit constructor
    /// would hold nothing. The runtime initializes the static fields once, before any of them is
    /// first read. Internal access keeps the keys inside this assembly.
    /// </summary>
    internal class SharedKeys
    {
        /// <summary>
        /// Key01 is distinct from the other 61 keys. Reusing one instance in two fields would make
        /// those two names indistinguishable to code that compares by reference.
        /// </summary>
        public static readonly object Key01=new object();

        public static readonly object Key02=new object();

        public static readonly object Key03=new object();

        public static readonly object Key04=new object();

        public static readonly object Key05=new object();

        public static readonly object Key06=new object();

        public static readonly object Key07=new object();

        public static readonly object Key08=new object();

        public static readonly object Key09=new object();

        public static readonly object Key10=new object();

        public static readonly object Key11=new object();

        public static readonly object Key12=new object();

        public static readonly object Key13=new object();

        public static readonly object Key14=new object();

        public static readonly object Key15=new object();

        public static readonly object Key16=new object();

        public static readonly object Key17=new object();

        public static readonly object Key18=new object();

        public static readonly object Key19=new object();

        public static readonly object Key20=new object();

        public static readonly object Key21=new object();

        public static readonly object Key22=new object();

        public static readonly object Key23=new object();

        public static readonly object Key24=new object();

        public static readonly object Key25=new object();

        public static readonly object Key26=new object();

        public static readonly object Key27=new object();

        public static readonly object Key28=new object();

        public static readonly object Key29=new object();

        /// <summary>
        /// The number in a name carries no value or order. Key30 is no closer to Key31 than to
        /// Key01, since every field holds a plain object.
        /// </summary>
        public static readonly object Key30=new object();

        public static readonly object Key31=new object();

        public static readonly object Key32=new object();

        public static readonly object Key33=new object();

        public static readonly object Key34=new object();

        public static readonly object Key35=new object();

        public static readonly object Key36=new object();

        public static readonly object Key37=new object();

        public static readonly object Key38=new object();

        public static readonly object Key39=new object();

        public static readonly object Key40=new object();

        public static readonly object Key41=new object();

        public static readonly object Key42=new object();

        public static readonly object Key43=new object();

        public static readonly object Key44=new object();

        public static readonly object Key45=new object();

        public static readonly object Key46=new object();

        public static readonly object Key47=new object();

        public static readonly object Key48=new object();

        public static readonly object Key49=new object();

        public static readonly object Key50=new object();

        public static readonly object Key51=new object();

        public static readonly object Key52=new object();

        public static readonly object Key53=new object();

        public static readonly object Key54=new object();

        public static readonly object Key55=new object();

        public static readonly object Key56=new object();

        public static readonly object Key57=new object();

        public static readonly object Key58=new object();

        public static readonly object Key59=new object();

        public static readonly object Key60=new object();

        public static readonly object Key61=new object();

        /// <summary>
        /// To add a key, declare another field with its own new object. Removing a field breaks any
        /// code that names it.
        /// </summary>
        public static readonly object Key62=new object();
    }
}
