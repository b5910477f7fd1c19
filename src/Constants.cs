namespace DrawingManagementCommon
{
    /// <summary>
    /// 共通定数
    /// </summary>
    public class Constants
    {
        /// <summary>1KB(バイト数)</summary>
        public const int ONE_KILO_BYTE = 1024;
    }
}
