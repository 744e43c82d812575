 
/*
 * Five item kinds numbered 1 to 5, so the default value 0 has no name.
 */
#pragma warning disable CA1416
namespace oxiyh {
internal enum ItemKind {
Kind1=1, 
Kind2=2, 
Kind3=3, 
Kind4=4, 
Kind5=5, 
}
}
