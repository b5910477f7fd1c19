namespace DrawingManagementCommon.Common
{
    /// <summary>Window class styles as defined by winuser.</summary>
    public class WindowClassStyle
    {
        /// <summary>Windows XP+: Enables the drop shadow effect on a window. The effect is turned on and off through
        /// SPI_SETDROPSHADOW. Typically, this is enabled for small, short-lived windows such as menus to emphasize 
        /// their Z order relationship to other windows.</summary>
        public static readonly int DropShadow = 0x00020000;
    }

    /// <summary>Message enumeration as defined by winuser</summary>
    internal class WindowsMessageId
    {
        /// <summary>
        /// Win32 message number for WM_PAINT, meant for comparison with Message.Msg in a window
        /// procedure.
        /// </summary>
        public static readonly int Paint = 0x000F;
    }
}
