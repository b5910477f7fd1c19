namespace DrawingManagementCommon.FormControl {
    /// <summary>
    /// This is the contract that data entry forms implement for setup and for marking input errors.
    /// SetErrorColor and ResetErrorColor are a pair, so colours set by one must be cleared by the
    /// other.
    /// </summary>
    internal interface IDmsFormControl {
        /// <summary>
        /// 全コントロール無効状態の取得
        /// </summary>
        bool AllControlDisable { get; }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        void Init();

        /// <summary>
        /// エラー項目色付け
        /// </summary>
        void SetErrorColor();

        /// <summary>
        /// エラー色解除
        /// </summary>
        void ResetErrorColor();
    }
}
