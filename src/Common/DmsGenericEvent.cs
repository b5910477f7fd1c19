/*
 * Holds two string constants that name message-related events shared between components.
 */
using System;

namespace DrawingManagementCommon.Common
{
    /// <summary>
    /// DmsGenericEventクラス
    /// </summary>
    public class DmsGenericEvent
    {
        public const String ClearMessage = "ClearMessage";

        public const String IsMessageSwitch = "MessageONOFF";
    }
}
