using DrawingManagementCommon.Const;
using System;
using System.Windows.Forms;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Model;
using System.ComponentModel;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Option;

namespace DrawingManagementCommon.Node
{
    /// <summary>
    /// Extends TreeNode so the record fields, the node's position in the tree (Level, Nodes) and
    /// its menu all live on the same object that the TreeView displays.
    /// </summary>
    public class DmsNodeItem : TreeNode, IDmsNode
    {
        #region 定数
        /// <summary>
        /// フォルダID最上位固定値
        /// </summary>
        public const string FOLDER_ID_ROOT = "0";
        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DmsNodeItem()
        {
            // Label editing starts switched off; only setContextMenu turns IsLabelEdit on, for
            // types that offer a rename item, and turns it back off when a permission check fails.
            IsLabelEdit = false;
        }
        #endregion
        
        /// <summary>
        /// 引数指定のコンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public DmsNodeItem(IDmsNode data)
        {
            // FOLDER_ID, FOLDER_NAME and FOLDER_TYPE are assigned through their setters, so Name,
            // Text and both image indexes are filled here as well. SECURITY and OI_NO are not
            // copied and stay null. No menu exists until setContextMenu is called.
            this.FOLDER_ID = data.FOLDER_ID;
            this.PFOLDER_ID = data.PFOLDER_ID;
            this.FOLDER_NAME = data.FOLDER_NAME;
            this.FOLDER_OWNER = data.FOLDER_OWNER;
            this.SORT_KEY = data.SORT_KEY;
            this.ZOKUSEI_GROUP_NAME = data.ZOKUSEI_GROUP_NAME;
            this.ZOKUSEI_KOMOKU_NAME = data.ZOKUSEI_KOMOKU_NAME;
            this.ZOKUSEI_SELECT_VALUE = data.ZOKUSEI_SELECT_VALUE;
            // Assigning FOLDER_TYPE is what picks the node's icon, so a copied node shows the same
            // image as its source.
            this.FOLDER_TYPE = data.FOLDER_TYPE;
            this.ZOKUSEI_GROUP_ID = data.ZOKUSEI_GROUP_ID;
            this.ZOKUSEI_KOMOKU_ID = data.ZOKUSEI_KOMOKU_ID;
            this.RECORD_ID = data.RECORD_ID;
            this.FILE_ID = data.FILE_ID;
            this.DOC_KIND_KBN = data.DOC_KIND_KBN;
            this.KAITEI_NO = data.KAITEI_NO;
        }

        /// <summary>
        /// ラベル編集可能かどうか
        /// </summary>
        public bool IsLabelEdit { get; set; }

        // フォルダID
        private string _folder_id;

        /// <summary>
        /// The folder ID is kept in a backing field and also pushed onto TreeNode.Name whenever it
        /// is set.
        /// </summary>
        public string FOLDER_ID
        {
            get
            {
                return _folder_id;
            }
            set
            {
                _folder_id = value;
                // TreeNode.Name is the key that TreeNodeCollection.Find and the string indexer
                // match on, so nodes can be looked up in the tree by folder ID.
                this.Name = value;
            }
        }

        public string PFOLDER_ID { get; set; }
        private string _folder_name;
        /// <summary>
        /// The folder name is kept in a backing field and also pushed onto TreeNode.Text whenever
        /// it is set.
        /// </summary>
        public string FOLDER_NAME
        {
            get
            {
                return _folder_name;
            }
            set
            {
                _folder_name = value;
                // TreeNode.Text is the label drawn in the tree, so assigning the folder name
                // changes what the user sees; a label edit changes Text but not _folder_name.
                this.Text = value;
            }
        }

        public string FOLDER_OWNER { get; set; }
        public long? SORT_KEY { get; set; }
        public string SECURITY { get; set; }
        public string ZOKUSEI_GROUP_NAME { get; set; }
        public string ZOKUSEI_KOMOKU_NAME { get; set; }
        public string ZOKUSEI_SELECT_VALUE { get; set; }
        private DmsCommonConstValue.FOLDER_TYPE _folderType;
        /// <summary>
        /// The folder type drives both the icon and the branch that setContextMenu takes.
        /// </summary>
        public DmsCommonConstValue.FOLDER_TYPE FOLDER_TYPE
        {
            get
            {
                return _folderType;
            }
            set
            {
                _folderType = value;
                // The enum's numeric value is used directly as an index into the TreeView's
                // ImageList, so the enum order and the image order must match. For example, a type
                // whose value is 3 shows image 3 whether or not the node is selected.
                ImageIndex = (int)value;
                SelectedImageIndex = (int)value;
            }
        }
        public string ZOKUSEI_GROUP_ID { get; set; }
        public string ZOKUSEI_KOMOKU_ID { get; set; }
        public string RECORD_ID { get; set; }
        public string FILE_ID { get; set; }
        public string DOC_KIND_KBN { get; set; }
        public int? OI_NO { get; set; }
        public int? KAITEI_NO { get; set; }

        /// <summary>
        /// ContextMenuにイベント追加
        /// </summary>
        /// <param name="isSubDisp">子ノード表示中かどうか</param>
        public void setContextMenu(bool isSubDisp = false)
        {
            bool isAddSep = true;
            // A new strip replaces any earlier menu each call, so calling setContextMenu again
            // after a type or permission change rebuilds the menu from scratch.
            ContextMenuStrip = new ContextMenuStrip();
            // In every branch an item is added and then checked through Items.Count - 1, which is
            // the item just added. Checks only ever set Enabled to false, so once any check fails
            // for an item it stays disabled.
            switch (_folderType)
            {
                case DmsCommonConstValue.FOLDER_TYPE.SYSTEM_GROUP:
                case DmsCommonConstValue.FOLDER_TYPE.SYSTEM_FOLDER:
                    // The root system folder gets no items of its own; it ends up with only the
                    // separator and refresh item added after the switch.
                    if (_folder_id != FOLDER_ID_ROOT)
                    {
                        // 新規
                        ContextMenuStrip.Items.Add(DmsLanguage.GetText("insert"), null, OnAddNewly);
                        // The insert item needs at least write level on the Main form, judged by
                        // checkAccessLevelOver.
                        if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.Main, DmsCommonConstValue.SECURITY.WRITE))
                        {
                            ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                        }

                        // A second write check then applies to the same insert item. It targets
                        // the Saiban form when that option is on, otherwise the Property form;
                        // failing either this check or the Main one disables the item.
                        if (OptionSettings.IsSaiban())
                        {
                            if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.Saiban, DmsCommonConstValue.SECURITY.WRITE))
                            {
                                ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                            }
                        }
                        else
                        {
                            if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.Property, DmsCommonConstValue.SECURITY.WRITE))
                            {
                                ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                            }
                        }

                        // CSV出力
                        ContextMenuStrip.Items.Add(DmsLanguage.GetText("allOutputCsv"), null, OnCsvOutput);

                        // 表示項目
                        ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.setDispItem), null, OnOpenDispCustom);
                        // The display-item entry is disabled when checkAccessLevel reports NG for
                        // the Customize form.
                        if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.Customize, DmsCommonConstValue.SECURITY.NG))
                        {
                            ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                        }

                        // 表示項目[共通]
                        // 管理者権限かつ[表示項目カスタマイズ]権限あり
                        if (UserInfo.GetInstance().AdminFlg && !UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.Customize, DmsCommonConstValue.SECURITY.NG))
                        {
                            ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.setDispItemCom), null, OnOpenDispCustomCom);
                        }
                    }
                    // A non-root system node therefore ends up with insert, CSV output and
                    // display-item entries, plus the shared display-item entry for qualifying
                    // admins.
                    break;
                case DmsCommonConstValue.FOLDER_TYPE.FILTER_FOLDER:
                    // i counts items as they are added so later checks can reach specific items by
                    // index. For example, a non-root folder with isSubDisp false gives search
                    // condition 0, separator 1, add folder 2, rename 3, delete 4. With isSubDisp
                    // true it gives add folder 0 and rename 1, and delIndex stays -1.
                    int i = 0;
                    int searchCondIndex = -1;
                    int folderAddIndex = -1;
                    int folderRenameIndex = -1;
                    int delIndex = -1;
                    if (!isSubDisp)
                    {
                        // 検索条件フォルダ新規
                        ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.addSearchCondition), null, OnAddNewly);
                        // The separator takes up a slot in Items too, so i is advanced for it to
                        // keep the indexes aligned.
                        searchCondIndex = i++;
                        ContextMenuStrip.Items.Add(new ToolStripSeparator());
                        i++;
                    }
                    // フォルダ新規
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.addFolder), null, OnAddFolder);
                    folderAddIndex = i++;

                    // Rename and delete are offered only below the root filter folder; the root
                    // gets at most the search-condition and add-folder items.
                    if (FOLDER_ID != FOLDER_ID_ROOT)
                    {
                        // 名称変更
                        ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.changeName), null, OnRenameFolder);
                        // Label editing is switched on together with the rename item; the owner
                        // and permission checks below may switch it off again.
                        IsLabelEdit = true;
                        folderRenameIndex = i++;

                        if (!isSubDisp)
                        {
                            // 削除
                            ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.delete), null, OnDeleteFolder);
                            delIndex = i++;
                        }
                    }

                    // 管理者作成の固定フォルダの場合は操作不可
                    if (FOLDER_OWNER == DmsCommonConstValue.SYSTEM_INIT)
                    {
                        // 管理者権限ユーザ
                        if (!UserInfo.GetInstance().AdminFlg)
                        {
                            // Only ToolStripMenuItem entries are disabled; the separator fails the
                            // type test and is left alone. Every item added so far in this branch
                            // is covered, because all of them were added above.
                            foreach (var o in ContextMenuStrip.Items)
                            {
                                if (o is ToolStripMenuItem)
                                {
                                    ((ToolStripMenuItem)o).Enabled = false;
                                }
                            }

                            // A non-admin user cannot rename a system-created folder inline
                            // either, matching the disabled rename item.
                            IsLabelEdit = false;
                        }
                    }

                    // 特集検索条件参照権限
                    if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.SearchJoken, DmsCommonConstValue.SECURITY.WRITE))
                    {
                        // Lacking write level on the SearchJoken form disables every menu item in
                        // this branch and turns off inline renaming, whatever the owner checks
                        // decided.
                        foreach (var o in ContextMenuStrip.Items)
                        {
                            if (o is ToolStripMenuItem)
                            {
                                ((ToolStripMenuItem)o).Enabled = false;
                            }
                        }

                        IsLabelEdit = false;
                    }

                    // The delete checks run only when a delete item was actually added, that is,
                    // for a non-root folder that is not being shown as a sub display.
                    if (delIndex > -1)
                    {
                        if (!UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.SearchJoken, DmsCommonConstValue.SECURITY.WRITEDELETE) &&
                            !UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.SearchJoken, DmsCommonConstValue.SECURITY.WRITEDELETE))
                        {
                            // Delete needs the SearchJoken level to equal WRITEDELETE through
                            // checkAccessLevel; the same call appears twice in the condition.
                            ContextMenuStrip.Items[delIndex].Enabled = false;
                        }
                        else
                        {
                            // 管理者作成の固定フォルダの場合は操作不可
                            if (FOLDER_OWNER == DmsCommonConstValue.SYSTEM_INIT)
                            {
                                // 管理者権限ユーザ
                                if (!UserInfo.GetInstance().AdminFlg)
                                {
                                    // Delete was the last item added in this branch, so
                                    // Items.Count - 1 is the same item as delIndex here.
                                    ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                                }
                            }
                            // 管理台帳連携領域の場合は操作不可
                            if ("1".Equals(DOC_KIND_KBN))
                            {
                                // The literal comparison "1".Equals(...) is false when
                                // DOC_KIND_KBN is null, so a null kind leaves delete enabled.
                                ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                            }
                        }
                    }

                    // 【改定】登録権限ユーザ以外
                    if (folderAddIndex > -1)
                    {
                        // 管理者権限ユーザ
                        // 管理者作成の固定フォルダの場合 = システム管理権限とみなす
                        int maxLevel = FOLDER_OWNER == DmsCommonConstValue.SYSTEM_INIT ? 4 : 1;
                        // Level is TreeNode.Level, the depth counted from 0 at the tree's root.
                        // For a folder owned by a user, maxLevel is 1, so adding is allowed only
                        // at Level 0. For a system-created folder, maxLevel is 4, so Levels 0 to 3
                        // may add and Level 4 or deeper may not.
                        if (Level >= maxLevel)
                        {
                            ContextMenuStrip.Items[folderAddIndex].Enabled = false;
                        }
                    }
                    break;
                // A single saved filter gets rename, delete, CSV output, display items, push
                // settings and mail notice settings, each with its own permission gate.
                case DmsCommonConstValue.FOLDER_TYPE.FILTER:
                    // 名称変更
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.changeName), null, OnRenameFolder);
                    // Label editing is enabled up front and withdrawn below by the same checks
                    // that disable the rename item, so the two stay in step.
                    IsLabelEdit = true;

                    // 特集検索条件参照権限
                    if (!UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.SearchJoken, DmsCommonConstValue.SECURITY.WRITEDELETE) &&
                        !UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.SearchJoken, DmsCommonConstValue.SECURITY.WRITEDELETE))
                    {
                        // Without WRITEDELETE on SearchJoken, rename is disabled and inline
                        // editing is turned off.
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                        IsLabelEdit = false;
                    }
                    else
                    {
                        // 管理者作成の固定フォルダの場合は操作不可
                        if (FOLDER_OWNER == DmsCommonConstValue.SYSTEM_INIT)
                        {
                            // 管理者権限ユーザ
                            if (!UserInfo.GetInstance().AdminFlg)
                            {
                                ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                                IsLabelEdit = false;
                            }
                        }
                        // 管理台帳連携領域の場合は操作不可
                        if (DOC_KIND_KBN.Equals("1"))
                        {
                            // DOC_KIND_KBN.Equals is called on the field itself, so this branch
                            // expects DOC_KIND_KBN to be non-null for filter nodes; a null value
                            // throws NullReferenceException.
                            ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                            IsLabelEdit = false;
                        }
                    }

                    // 削除
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.delete), null, OnDelete);
                    // Delete for a filter uses the same three conditions as rename: the
                    // WRITEDELETE level, a system-created folder for a non-admin, and a kind of
                    // "1". It is wired to OnDelete, which raises Delete without asking for
                    // confirmation.
                    if (!UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.SearchJoken, DmsCommonConstValue.SECURITY.WRITEDELETE) &&
                        !UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.SearchJoken, DmsCommonConstValue.SECURITY.WRITEDELETE))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }
                    else
                    {
                        // 管理者作成の固定フォルダの場合は操作不可
                        if (FOLDER_OWNER == DmsCommonConstValue.SYSTEM_INIT)
                        {
                            // 管理者権限ユーザ
                            if (!UserInfo.GetInstance().AdminFlg)
                            {
                                ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                            }
                        }
                        // 管理台帳連携領域の場合は操作不可
                        if (DOC_KIND_KBN.Equals("1"))
                        {
                            ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                        }
                    }

                    // CSV出力
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.allOutputCsv), null, OnCsvOutput);

                    // 表示項目カスタマイズ
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.setDispItem), null, OnOpenDispCustom);
                    // The display-item entry is always added but is disabled when the Customize
                    // form is NG.
                    if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.Customize, DmsCommonConstValue.SECURITY.NG))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }

                    // 表示項目[共通]
                    // 管理者権限かつ管理者作成の固定フォルダ
                    if (UserInfo.GetInstance().AdminFlg && FOLDER_OWNER == DmsCommonConstValue.SYSTEM_INIT)
                    {
                        // The shared display-item entry is offered only on system-created filters
                        // and only to admins, and it can still be disabled by an NG Customize
                        // level.
                        ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.setDispItemCom), null, OnOpenDispCustomCom);
                        if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.Customize, DmsCommonConstValue.SECURITY.NG))
                        {
                            ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                        }
                    }

                    // メール通知設定
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.mailNotificationConf), null, OnPushSetting);
                    // The push-setting item is disabled for an NG MailSetting level and also when
                    // the kind is "1".
                    if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.MailSetting, DmsCommonConstValue.SECURITY.NG))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }
                    // 管理台帳連携領域の場合は無効
                    if (DOC_KIND_KBN.Equals("1"))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }

                    // メール通知設定
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.mailNoticeSetting), null, OnMailNoticeSetting);
                    if (!OptionSettings.IsUseMailNotice())
                    {
                        // When the mail notice option is off, the item is hidden rather than
                        // removed; the Enabled checks below still run on the hidden item.
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Visible = false;
                    }
                    if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.MailNoticeSetting, DmsCommonConstValue.SECURITY.NG))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }
                    // 管理台帳連携領域の場合は無効
                    if (DOC_KIND_KBN.Equals("1"))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }
                    break;
                case DmsCommonConstValue.FOLDER_TYPE.TEMP_FOLDER:
                    // フォルダ新規
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.addFolder), null, OnAddFolder);
                    // Adding a folder under a temporary folder needs write level on Main; only
                    // users who pass that check reach the depth limit below.
                    if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.Main, DmsCommonConstValue.SECURITY.WRITE))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }
                    else
                    {
                        // 制限レベル
                        int folderRetainLevel = 4;
                        // With a limit of 4, folders at Level 0 to 3 may add children, and a
                        // folder at Level 4 or deeper may not.
                        if (Level >= folderRetainLevel)
                        {
                            ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                        }
                    }
                    // Rename, delete and display items are offered only below the root temporary
                    // folder, and all are gated by Main write access.
                    if (FOLDER_ID != FOLDER_ID_ROOT)
                    {
                        // 名称変更
                        ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.changeName), null, OnRenameFolder);
                        IsLabelEdit = true;
                        if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.Main, DmsCommonConstValue.SECURITY.WRITE))
                        {
                            ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                            IsLabelEdit = false;
                        }

                        // 削除
                        ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.delete), null, OnDeleteFolder);
                        if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.Main, DmsCommonConstValue.SECURITY.WRITE))
                        {
                            ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                        }

                        // The display-item entry is left out entirely while the node is shown as a
                        // sub display.
                        if (!isSubDisp)
                        {
                            // 表示項目
                            ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.setDispItem), null, OnOpenDispCustom);
                            if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.Customize, DmsCommonConstValue.SECURITY.NG))
                            {
                                ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                            }
                        }
                    }
                    break;
                case DmsCommonConstValue.FOLDER_TYPE.TEMP_FILE:
                    // 開く(データ)
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.edit), null, OnChange);
                    if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.Main, DmsCommonConstValue.SECURITY.WRITE))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }

                    // 複写
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.G0005), null, OnAddNewly);
                    if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.Main, DmsCommonConstValue.SECURITY.WRITE))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }
                    // 管理番号管理機能の権限を追加でチェック
                    if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.Saiban, DmsCommonConstValue.SECURITY.WRITE))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }
                    // ファイルアップロード
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.fileUpload), null, OnUpload);
                    if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.Main, DmsCommonConstValue.SECURITY.WRITE))
                    {
                        // Without Main write access, every item added so far (edit, G0005 and
                        // upload) is disabled. The cast to ToolStripItem works for all three
                        // because no separator has been added in this branch.
                        foreach (var o in ContextMenuStrip.Items)
                        {
                            ((ToolStripItem)o).Enabled = false;
                        }
                    }

                    // ファイル保存
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.saveAs), null, OnSaveAs);

                    // 名称変更
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.changeName), null, OnRenameFolder);
                    // Label editing is switched on only when the rename item stays enabled;
                    // otherwise IsLabelEdit keeps whatever value it already had.
                    if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.Main, DmsCommonConstValue.SECURITY.WRITE))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }
                    else
                    {
                        IsLabelEdit = true;
                    }

                    // 削除
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.delete), null, OnDeleteFolder);
                    // Delete uses checkAccessLevel, not checkAccessLevelOver, against WRITEDELETE
                    // on the Main form.
                    if (!UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.Main, DmsCommonConstValue.SECURITY.WRITEDELETE))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }
                    break;
                case DmsCommonConstValue.FOLDER_TYPE.COMMON_FOLDER:
                    // フォルダ新規
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.addFolder), null, OnAddFolder);
                    // Common folders are gated by the CommonFolder form instead of Main.
                    if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.CommonFolder, DmsCommonConstValue.SECURITY.WRITE))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }
                    else
                    {
                        // With a limit of 10, adding is allowed from Level 0 to 9 and blocked at
                        // Level 10 or deeper.
                        int folderRetainLevel = 10;
                        if (Level >= folderRetainLevel)
                        {
                            ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                        }
                    }
                    if (FOLDER_ID != FOLDER_ID_ROOT)
                    {
                        // 名称変更
                        ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.changeName), null, OnRenameFolder);
                        IsLabelEdit = true;
                        if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.CommonFolder, DmsCommonConstValue.SECURITY.WRITE))
                        {
                            ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                            IsLabelEdit = false;
                        }

                        // 削除
                        ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.delete), null, OnDeleteFolder);
                        // Delete in a common folder needs checkAccessLevelOver at WRITEDELETE on
                        // CommonFolder, unlike rename, which needs WRITE.
                        if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.CommonFolder, DmsCommonConstValue.SECURITY.WRITEDELETE))
                        {
                            ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                        }

                        if (!isSubDisp)
                        {
                            // 表示項目
                            ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.setDispItem), null, OnOpenDispCustom);
                            if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.Customize, DmsCommonConstValue.SECURITY.NG))
                            {
                                ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                            }
                        }
                    }

                    // ファイル保存
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.saveAs), null, OnSaveAs);
                    break;
                case DmsCommonConstValue.FOLDER_TYPE.TODO_ADD:
                case DmsCommonConstValue.FOLDER_TYPE.TODO_CHECKOUT:
                case DmsCommonConstValue.FOLDER_TYPE.TODO_WAIT_SHINSEI:
                    //表示項目
                    ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.setDispItem), null, OnOpenDispCustom);
                    if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.Customize, DmsCommonConstValue.SECURITY.NG))
                    {
                        ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                    }
                    break;
                case DmsCommonConstValue.FOLDER_TYPE.TODO_CABINET:
                case DmsCommonConstValue.FOLDER_TYPE.TODO_USER_REQUEST:
                case DmsCommonConstValue.FOLDER_TYPE.TODO_APPROVED:
                    if (!FOLDER_ID.Equals(FOLDER_ID_ROOT))
                    {
                        // 照会依頼or申請
                        ToolStripItem menu = ContextMenuStrip.Items.Add(DmsLanguage.GetText(_folderType == DmsCommonConstValue.FOLDER_TYPE.TODO_CABINET ? LabelId.inquiry : LabelId.applicationReturn), null, OnShinsei);
                        if (!OptionSettings.IsWorkflow())
                        {
                            menu.Visible = false;
                            // Hiding the item leaves no visible entry above the refresh item, so
                            // the separator is suppressed too.
                            isAddSep = false;
                        }
                        if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.Shinsei,
                            DmsCommonConstValue.SECURITY.WRITE))
                        {
                            // The item is still disabled for users below write level on the
                            // Shinsei form, even when it is hidden.
                            ContextMenuStrip.Items[ContextMenuStrip.Items.Count - 1].Enabled = false;
                        }
                    }
                    break;
            }

            // Every node type ends with the refresh item. It is preceded by a separator unless
            // isAddSep was cleared, so a root node's menu can start with a separator.
            if (isAddSep) ContextMenuStrip.Items.Add(new ToolStripSeparator());

            // 最新情報に更新
            ContextMenuStrip.Items.Add(DmsLanguage.GetText("refresh"), null, OnRefresh);
        }

        #region イベント

        /// <summary>
        /// 新規デリゲート
        /// </summary>
        public delegate void AddNewlyHandler(object sender, EventArgs e);

        /// <summary>
        /// 新規イベント
        /// </summary>
        public event AddNewlyHandler AddNewLy;

        /// <summary>
        /// 新規を呼び出す
        /// </summary>
        protected virtual void OnAddNewly(object sender, EventArgs e)
        {
            // The node, not the clicked menu item, is passed as sender, so subscribers can cast
            // sender to DmsNodeItem and read its fields. Nothing happens when there are no
            // subscribers.
            AddNewLy?.Invoke(this, e);
        }

        /// <summary>
        /// CSV出力デリゲート
        /// </summary>
        public delegate void CsvOutputHandler(object sender, EventArgs e);

        /// <summary>
        /// CSV出力イベント
        /// </summary>
        public event CsvOutputHandler CsvOutput;

        protected virtual void OnCsvOutput(object sender, EventArgs e)
        {
            // Raised from the CSV output item on system folders and filters, with the node as
            // sender.
            CsvOutput?.Invoke(this, e);
        }

        /// <summary>
        /// 照会依頼票一覧デリゲート(ToDo)
        /// </summary>
        public delegate void OpenShoninListHandler(object sender, EventArgs e);

        /// <summary>
        /// 照会依頼票一覧イベント
        /// </summary>
        public event OpenShoninListHandler OpenShoninList;

        protected virtual void OnOpenShoninList(object sender, EventArgs e)
        {
            // Raises OpenShoninList with the node as sender; the null-conditional call makes it a
            // no-op without subscribers.
            OpenShoninList?.Invoke(this, e);
        }

        /// <summary>
        /// チェンジデリゲート
        /// </summary>
        public delegate void ChangeHandler(object sender, EventArgs e);

        /// <summary>
        /// チェンジイベント
        /// </summary>
        public event ChangeHandler Change;

        /// <summary>
        /// チェンジを呼び出す
        /// </summary>
        protected virtual void OnChange(object sender, EventArgs e)
        {
            // Raised by the edit item on temporary files.
            Change?.Invoke(this, e);
        }

        /// <summary>
        /// コピーデリゲート
        /// </summary>
        public delegate void CopyHandler(object sender, EventArgs e);

        /// <summary>
        /// コピーイベント
        /// </summary>
        public event CopyHandler Copy;

        /// <summary>
        /// コピーを呼び出す
        /// </summary>
        protected virtual void OnCopy(object sender, EventArgs e)
        {
            // Raises Copy with the node as sender when a subscriber exists.
            Copy?.Invoke(this, e);
        }

        /// <summary>
        /// 削除デリゲート
        /// </summary>
        public delegate void DeleteHandler(object sender, EventArgs e);

        /// <summary>
        /// 削除イベント
        /// </summary>
        public event DeleteHandler Delete;

        /// <summary>
        /// 削除を呼び出す
        /// </summary>
        protected virtual void OnDelete(object sender, EventArgs e)
        {
            // Raised by a filter's delete item; unlike OnDeleteFolder, no confirmation dialog is
            // shown before the event fires.
            Delete?.Invoke(this, e);
        }

        /// <summary>
        /// フォルダ追加デリゲート
        /// </summary>
        public delegate void AddFolderHandler(object sender, EventArgs e);

        /// <summary>
        /// フォルダ追加イベント
        /// </summary>
        public event AddFolderHandler AddFolder;

        /// <summary>
        /// フォルダ追加を呼び出す
        /// </summary>
        protected virtual void OnAddFolder(object sender, EventArgs e)
        {
            // Raised by the add-folder item on filter, temporary and common folders.
            AddFolder?.Invoke(this, e);
        }

        /// <summary>
        /// 名称変更デリゲート
        /// </summary>
        public delegate void RenameFolderHandler(object sender, EventArgs e);

        /// <summary>
        /// 名称変更イベント
        /// </summary>
        public event RenameFolderHandler RenameFolder;

        /// <summary>
        /// フォルダ名称変更を呼び出す
        /// </summary>
        protected virtual void OnRenameFolder(object sender, EventArgs e)
        {
            // Subscribers run first, then inline editing starts. TreeNode.BeginEdit requires the
            // owning TreeView to allow label editing, and this node's IsLabelEdit flag is not
            // consulted here.
            RenameFolder?.Invoke(this, e);
            this.BeginEdit();
        }

        /// <summary>
        /// フォルダ削除デリゲート
        /// </summary>
        public delegate void DeleteFolderHandler(object sender, EventArgs e);

        /// <summary>
        /// フォルダ削除イベント
        /// </summary>
        public event DeleteFolderHandler DeleteFolder;

        /// <summary>
        /// フォルダ削除を呼び出す
        /// </summary>
        protected virtual void OnDeleteFolder(object sender, EventArgs e)
        {
            // Asks for confirmation and raises DeleteFolder only when the user answers Yes; any
            // other answer deletes nothing.
            DialogResult result;
            string delText = "";
            // The noun for a node with children depends on the type: FILTER_FOLDER names its
            // contents as search conditions, and every other type names them as files.
            if (FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.FILTER_FOLDER)
            {
                delText = DmsLanguage.GetText(LabelId.searchCond);
            }
            else
            {
                delText = DmsLanguage.GetText(LabelId.file);
            }
            // A node with no children gets message Q0009 with the folder noun; a node with
            // children gets Q0010 with the noun chosen above.
            if (Nodes.Count == 0)
            {
                result = DMSMessageBox.ShowMessage("Q0009", new string[] { DmsLanguage.GetText(LabelId.folder) });
            }
            else
            {
                result = DMSMessageBox.ShowMessage("Q0010", new string[] { delText });
            }
            if (result == DialogResult.Yes)
            {
                DeleteFolder?.Invoke(this, e);
            }
        }

        /// <summary>
        /// ダウンロードデリゲート
        /// </summary>
        public delegate void DownloadHandler(object sender, EventArgs e);

        /// <summary>
        /// ダウンロードイベント
        /// </summary>
        public event DownloadHandler Download;

        /// <summary>
        /// ダウンロードを呼び出す
        /// </summary>
        protected virtual void OnDownload(object sender, EventArgs e)
        {
            // Raises Download with the node as sender when a subscriber exists.
            Download?.Invoke(this, e);
        }

        /// <summary>
        /// アップロードデリゲート
        /// </summary>
        public delegate void UploadHandler(object sender, EventArgs e);

        /// <summary>
        /// アップロードイベント
        /// </summary>
        public event UploadHandler Upload;

        /// <summary>
        /// アップロードを呼び出す
        /// </summary>
        protected virtual void OnUpload(object sender, EventArgs e)
        {
            // Raised by the upload item on temporary files.
            Upload?.Invoke(this, e);
        }

        /// <summary>
        /// 表示項目カスタマイズデリゲート
        /// </summary>
        public delegate void DispCustomHandler(object sender, EventArgs e);

        /// <summary>
        /// 表示項目カスタマイズイベント
        /// </summary>
        public event DispCustomHandler OpenDispCustom;

        /// <summary>
        /// 表示項目カスタマイズを呼び出す
        /// </summary>
        protected virtual void OnOpenDispCustom(object sender, EventArgs e)
        {
            // Raised by the display-item entry that most node types add.
            OpenDispCustom?.Invoke(this, e);
        }

        /// <summary>
        /// 表示項目カスタマイズデリゲート
        /// </summary>
        public delegate void DispCustomComHandler(object sender, EventArgs e);

        /// <summary>
        /// 表示項目カスタマイズ共通イベント
        /// </summary>
        public event DispCustomComHandler OpenDispCustomCom;

        /// <summary>
        /// 表示項目カスタマイズを呼び出す
        /// </summary>
        protected virtual void OnOpenDispCustomCom(object sender, EventArgs e)
        {
            // Raised by the shared display-item entry that only admins are offered.
            OpenDispCustomCom?.Invoke(this, e);
        }

        /// <summary>
        /// プロパティデリゲート
        /// </summary>
        public delegate void PropertiesHandler(object sender, EventArgs e);

        /// <summary>
        /// プロパティイベント
        /// </summary>
        public event PropertiesHandler OpenProperties;

        /// <summary>
        /// プロパティを呼び出す
        /// </summary>
        protected virtual void OnOpenProperties(object sender, EventArgs e)
        {
            // Raises OpenProperties with the node as sender when a subscriber exists.
            OpenProperties?.Invoke(this, e);
        }

        /// <summary>
        /// アクセス権限デリゲート
        /// </summary>
        public delegate void RecordKengenHandler(object sender, EventArgs e);

        /// <summary>
        /// アクセス権限イベント
        /// </summary>
        public event RecordKengenHandler OpenRecordKengen;

        /// <summary>
        /// アクセス権限を呼び出す
        /// </summary>
        protected virtual void OnOpenRecordKengen(object sender, EventArgs e)
        {
            // Raises OpenRecordKengen with the node as sender when a subscriber exists.
            OpenRecordKengen?.Invoke(this, e);
        }

        /// <summary>
        /// チェックアウトデリゲート
        /// </summary>
        public delegate void CheckOutHandler(object sender, EventArgs e);

        /// <summary>
        /// チェックアウトイベント
        /// </summary>
        [Description("右クリックメニューイベント チェックアウト")]
        public event CheckOutHandler CheckOut;

        /// <summary>
        /// チェックアウトを呼び出す
        /// </summary>
        protected virtual void OnCheckOut(object sender, EventArgs e)
        {
            // Raises CheckOut with the node as sender when a subscriber exists.
            CheckOut?.Invoke(this, e);
        }

        /// <summary>
        /// チェックインデリゲート
        /// </summary>
        public delegate void CheckInHandler(object sender, EventArgs e);

        /// <summary>
        /// チェックインイベント
        /// </summary>
        [Description("右クリックメニューイベント チェックイン")]
        public event CheckInHandler CheckIn;

        /// <summary>
        /// チェックインを呼び出す
        /// </summary>
        protected virtual void OnCheckIn(object sender, EventArgs e)
        {
            // Raises CheckIn with the node as sender when a subscriber exists.
            CheckIn?.Invoke(this, e);
        }

        /// <summary>
        /// チェックアウトの取消デリゲート
        /// </summary>
        public delegate void CheckOutCancelHandler(object sender, EventArgs e);

        /// <summary>
        /// チェックアウトの取消イベント
        /// </summary>
        [Description("右クリックメニューイベント チェックアウトの取消")]
        public event CheckOutCancelHandler CheckOutCancel;

        /// <summary>
        /// チェックアウトの取消を呼び出す
        /// </summary>
        protected virtual void OnCheckOutCancel(object sender, EventArgs e)
        {
            // Raises CheckOutCancel with the node as sender when a subscriber exists.
            CheckOutCancel?.Invoke(this, e);
        }

        /// <summary>
        /// 開くデリゲート
        /// </summary>
        public delegate void OpenPDFHandler(object sender, EventArgs e);

        /// <summary>
        /// 開くイベント
        /// </summary>
        [Description("右クリックメニューイベント 開く(PDF)")]
        public event OpenPDFHandler OpenPDF;

        /// <summary>
        /// 開くを呼び出す
        /// </summary>
        protected virtual void OnOpenPDF(object sender, EventArgs e)
        {
            // Raises OpenPDF with the node as sender when a subscriber exists.
            OpenPDF?.Invoke(this, e);
        }

        /// <summary>
        /// 印刷デリゲート
        /// </summary>
        public delegate void PrintHandler(object sender, EventArgs e);

        /// <summary>
        /// 印刷イベント
        /// </summary>
        [Description("右クリックメニューイベント 印刷")]
        public event PrintHandler Print;

        /// <summary>
        /// 印刷を呼び出す
        /// </summary>
        protected virtual void OnPrint(object sender, EventArgs e)
        {
            // Raises Print with the node as sender when a subscriber exists.
            this.Print?.Invoke(this, e);
        }

        /// <summary>
        /// 申請確認デリゲート
        /// </summary>
        public delegate void ShinseiHandler(object sender, EventArgs e);

        /// <summary>
        /// 申請確認イベント
        /// </summary>
        [Description("右クリックメニューイベント 申請")]
        public event ShinseiHandler Shinsei;

        /// <summary>
        /// 申請確認を呼び出す
        /// </summary>
        protected virtual void OnShinsei(object sender, EventArgs e)
        {
            Shinsei?.Invoke(this, e);
        }

        /// <summary>
        /// 更新デリゲート
        /// </summary>
        public delegate void RefreshHandler(object sender, EventArgs e);

        /// <summary>
        /// 更新イベント
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント 最新情報に更新")]
        public event RefreshHandler Refresh;

        /// <summary>
        /// 更新を呼び出す
        /// </summary>
        protected virtual void OnRefresh(object sender, EventArgs e)
        {
            // Raised by the refresh item that ends every menu built by setContextMenu.
            Refresh?.Invoke(this, e);
        }

        /// <summary>
        /// ファイル保存デリゲート
        /// </summary>
        public delegate void SaveAsHandler(object sender, EventArgs e);

        /// <summary>
        /// ファイル保存イベント
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント 名前をつけて保存")]
        public event SaveAsHandler SaveAs;

        /// <summary>
        /// ファイル保存を呼び出す
        /// </summary>
        protected virtual void OnSaveAs(object sender, EventArgs e)
        {
            // Raised by the save-as item on temporary files and common folders.
            SaveAs?.Invoke(this, e);
        }

        /// <summary>
        /// PUSH通知設定デリゲート
        /// </summary>
        public delegate void PushSettingHandler(object sender, EventArgs e);

        /// <summary>
        /// PUSH通知設定イベント
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント PUSH通知設定")]
        public event PushSettingHandler PushSetting;

        /// <summary>
        /// PUSH通知設定を呼び出す
        /// </summary>
        protected virtual void OnPushSetting(object sender, EventArgs e)
        {
            // Raised by the push-setting item on filter nodes.
            PushSetting?.Invoke(this, e);
        }


        /// <summary>
        /// メール通知設定デリゲート
        /// </summary>
        public delegate void MailNoticeSettingHandler(object sender, EventArgs e);

        /// <summary>
        /// メール通知設定イベント
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("右クリックメニューイベント メール通知設定")]
        public event MailNoticeSettingHandler MailNoticeSetting;

        /// <summary>
        /// メール通知設定を呼び出す
        /// </summary>
        protected virtual void OnMailNoticeSetting(object sender, EventArgs e)
        {
            // Raised by the mail notice item on filter nodes, even when that item is hidden by the
            // option setting, if it is invoked some other way.
            MailNoticeSetting?.Invoke(this, e);
        }
        #endregion
        public DmsNode getData()
        {
            // Returns this same node through a cast to DmsNode rather than building a new object,
            // so changes made through the result apply to the node in the tree.
            return (DmsNode)this;
        }
    }
}
