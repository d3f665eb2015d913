/*
 * Lists drawable item kinds (rectangle, line, text, image), with undefined as zero.
 */
namespace EPassportDeclare.Print
{
    enum ItemType
    {
        NotDifine = 0,
        Rect,
        Line,
        Text,
        Image
    }
}
