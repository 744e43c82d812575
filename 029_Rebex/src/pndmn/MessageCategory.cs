/*
 * One-byte message categories 1, 3 and 4. No member is 0, so default(MessageCategory) matches none
 * of them.
 */
namespace pndmn {
    internal enum MessageCategory : byte{Control=1,Data=3,Notification=4}
}
