/*
 * Defines two shared token instances holding "(" and ")"; the private constructor means only these
 * exist, and ToString returns the stored character.
 */
using System;

namespace wWGvS {
   internal class ImapBracket {
      private readonly String _value;

      public override String ToString() {
         return _value;
      }

      private ImapBracket(String strValue) {
         _value = strValue;
      }

      public static readonly ImapBracket LeftBracket =
         new ImapBracket("(");
      public static readonly ImapBracket RightBracket =
         new ImapBracket(")");
   }
}
