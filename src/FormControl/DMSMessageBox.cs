/*
 * Turns message IDs into text through DmsMessage and shows that text in a modal box whose buttons
 * and icon follow the ID's kind. Every overload ends in the four-argument ShowMessage. It first
 * raises the static Generic event with the text as "SendErrMessage" and a null sender, and only
 * then shows the box, so a subscriber such as a status bar sees each message as it appears.
 */
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Message;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Velmeren.Common.Exception;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// メッセージIDからメッセージボックスを表示するクラス
    /// </summary>
    public static class DMSMessageBox
    {
        /// <summary>汎用イベントデリゲート</summary>
        public delegate void GenericEventHandler(object sender, DmsGenericEventArgs e);

        /// <summary>表示したメッセージの通知(ステータスバー表示用)</summary>
        public static event GenericEventHandler Generic;

        /// <summary>
        /// メッセージの種類に合わせたボタンとアイコンで表示する
        /// </summary>
        public static DialogResult ShowMessage(string id, params object[] args)
        {
            // Question IDs get Yes/No with Button1, so Yes is the default; all other IDs get a
            // single OK.
            MessageBoxButtons buttons = DmsMessage.IsQuestion(id) ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            return ShowMessage(buttons, MessageBoxDefaultButton.Button1, id, args);
        }

        public static DialogResult ShowMessage(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, string id, params object[] args)
        {
            string text = DmsMessage.GetMessageWithId(id, args);
            Generic?.Invoke(null, new DmsGenericEventArgs("SendErrMessage", new object[] { text }));
            return MessageBox.Show(text, Properties.Settings.Default.SystemTitle, buttons, GetIcon(id), defaultButton);
        }

        /// <summary>
        /// 例外を表示する。LogicExceptionはそのメッセージ、その他はC0001
        /// </summary>
        public static DialogResult ShowMessage(Exception ex)
        {
            // A LogicException shows its own message ID and arguments; any other exception shows
            // C0001 with the exception's text.
            LogicException logic = ex as LogicException;
            if (logic != null)
            {
                return ShowMessage(logic.MessageId, logic.Args);
            }
            return ShowMessage("C0001", ex.Message);
        }

        public static DialogResult ShowDialogMessage(string id, string[] args)
        {
            // Through array covariance the string[] is passed as the params array itself, so each
            // string becomes one argument.
            return ShowMessage(id, args);
        }

        /// <summary>
        /// 処理できなかったファイルを1つのメッセージ(E0003)で表示する
        /// </summary>
        public static void ShowProccessErrorBulk(string procName, List<DmsRecordFile> files)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DmsRecordFile file in files)
            {
                // Each failed file adds one line: its own message, then its name in brackets; an
                // empty list still shows E0003, with empty detail text.
                sb.Append(DmsMessage.GetMessageWithId(file.MessageId, file.ResMessageArgs) + $" ({file.FILE_NAME})\n");
            }
            ShowMessage("E0003", procName, sb.ToString());
        }

        private static MessageBoxIcon GetIcon(string id)
        {
            // The checks run in this order, so an ID of more than one kind gets the first matching
            // icon, and an ID of no kind gets none.
            if (DmsMessage.IsQuestion(id)) return MessageBoxIcon.Question;
            if (DmsMessage.IsCritical(id)) return MessageBoxIcon.Error;
            if (DmsMessage.IsExclamation(id)) return MessageBoxIcon.Exclamation;
            if (DmsMessage.IsWarning(id)) return MessageBoxIcon.Warning;
            if (DmsMessage.IsInformation(id)) return MessageBoxIcon.Information;
            return MessageBoxIcon.None;
        }
    }
}
