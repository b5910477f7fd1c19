using System;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 汎用イベントのデータを格納するクラス。
    /// </summary>
    public class DmsGenericEventArgs : EventArgs
    {
        /// <summary>
        /// 汎用キー文字列
        /// </summary>
        public string Key
        {
            get;
            set;
        }

        /// <summary>
        /// 汎用データ配列
        /// </summary>
        public object[] Values
        {
            get;
            set;
        }

        /// <summary>
        /// キャンセルフラグ
        /// </summary>
        public bool Cancel
        {
            get;
            set;
        }

        /// <summary>
        /// 戻り値
        /// </summary>
        public object[] ReturnValue
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="astrKey">汎用キー文字列</param>
        /// <param name="aobjValues">汎用データ配列</param>
        public DmsGenericEventArgs(string astrKey, object[] aobjValues = null)
        {
            // Cancel starts false and ReturnValue starts null; handlers set these, and
            // RaiseGenericEvent returns Cancel.
            this.Key = astrKey;
            // Values may be null when the caller passes no data, so handlers must check for null.
            this.Values = aobjValues;
            this.Cancel = false;
            this.ReturnValue = null;
        }
    }
}
