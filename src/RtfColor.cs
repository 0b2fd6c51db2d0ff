/*
 * Sixteen named colours in a fixed order, so each name's integer value is its position, 0 to 15.
 */
using System.Windows.Forms;
using CalendarNotepad.DAL;

namespace CalendarNotepad
{
    public enum RtfColor
    {
        Black,
        Maroon,
        Green,
        Olive,
        Navy,
        Purple,
        Teal,
        Gray,
        Silver,
        Red,
        Lime,
        Yellow,
        Blue,
        Fuchsia,
        Aqua,
        White
    }
}
