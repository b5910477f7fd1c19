namespace DrawingManagementCommon.Zokusei {
    /// <summary>
    /// 検索条件クラス
    /// </summary>
    public class SearchJoken : ZokuseiKomoku {
        /// <summary>
        /// 演算子
        /// 0:なし 1:include, 2:exclude
        /// </summary>
        public string OPERATION {
            // Holds the operator code as a string. The comment lists "0" none, "1" include and "2"
            // exclude.
            get;
            set;
        }
        /// <summary>
        /// 演算子
        /// 0:なし 1:include, 2:exclude
        /// </summary>
        public string OPERATION_NAME {
            get;
            set;
        }
        /// <summary>
        /// 演算子
        /// 0:なし 1:include, 2:exclude
        /// </summary>
        public string OPERATION_FORMURA {
            get;
            set;
        }
        /// <summary>
        /// 検索値
        /// </summary>
        public string SEARCH_VALUE {
            // Holds the value used for matching, while SEARCH_VALUE_DISP holds the text shown to
            // the user. The two can differ, for example a list Key and its display Value.
            get;
            set;
        }
        /// <summary>
        /// 検索表示値
        /// </summary>
        public string SEARCH_VALUE_DISP {
            get;
            set;
        }
    }
}
