namespace DrawingManagementCommon.FormControl
{
    partial class DmsZokuseiInput
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定します。それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Pnl_ZokuseiInput = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_KomokuName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_ZokuseiInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pnl_ZokuseiInput
            // 
            this.Pnl_ZokuseiInput.AutoSize = true;
            this.Pnl_ZokuseiInput.Controls.Add(this.Lbl_KomokuName);
            this.Pnl_ZokuseiInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_ZokuseiInput.Location = new System.Drawing.Point(0, 0);
            this.Pnl_ZokuseiInput.Margin = new System.Windows.Forms.Padding(1);
            this.Pnl_ZokuseiInput.Name = "Pnl_ZokuseiInput";
            this.Pnl_ZokuseiInput.Size = new System.Drawing.Size(156, 25);
            this.Pnl_ZokuseiInput.TabIndex = 0;
            this.Pnl_ZokuseiInput.WrapContents = false;
            // 
            // Lbl_KomokuName
            // 
            this.Lbl_KomokuName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_KomokuName.AutoEllipsis = true;
            this.Lbl_KomokuName.Location = new System.Drawing.Point(3, 0);
            this.Lbl_KomokuName.Name = "Lbl_KomokuName";
            this.Lbl_KomokuName.Size = new System.Drawing.Size(150, 25);
            this.Lbl_KomokuName.TabIndex = 0;
            this.Lbl_KomokuName.Text = "Label";
            this.Lbl_KomokuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DmsZokuseiInput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.Pnl_ZokuseiInput);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DmsZokuseiInput";
            this.Size = new System.Drawing.Size(156, 25);
            this.Pnl_ZokuseiInput.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel Pnl_ZokuseiInput;
        private DmsLabel Lbl_KomokuName;
    }
}
