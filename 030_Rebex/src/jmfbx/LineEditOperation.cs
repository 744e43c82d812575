/*
 * Line and character edits that EditLine accepts; numbering starts at one, so zero matches no
 * member.
 */
namespace jmfbx
{
    enum LineEditOperation
    {
        InsertLine = 1,
        DeleteLine = 2,
        InsertCharacter = 3,
        DeleteCharacter = 4,
        EraseCharacter = 5,
    }
}
