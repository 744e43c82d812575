/*
 * Exposes a read-only screen of type odnpz and a settable active flag.
 */
namespace basaq
{
   internal interface IScreenOwner
   {
      odnpz Screen{get;}
      bool IsActive{get;set;}
   }
}
