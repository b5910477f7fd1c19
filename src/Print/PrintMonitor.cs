/*
 * Watches the local print queue of one printer on a background thread and raises
 * PrintDetectedEvent when the watch ends. The watch ends when a current-user job matching the
 * target completes, is deleted, leaves spooling, or disappears after spooling, or when the timeout
 * passes. Start creates a single worker thread that polls job status every
 * DmsPdfPrint.QUEUE_POLLING_INTERVAL, and Stop blocks on Join until that loop ends. A job matches
 * when its name ends with the target extension, or with any extension if none is set, and it
 * either contains every target word or equals the target file name. Errors in the worker are
 * logged and the event is then not raised.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Printing;
using System.Threading;
using System.Windows.Forms;

namespace DrawingManagementCommon.Print
{
    /// <summary>
    /// 印刷モニタ
    /// </summary>
    public class PrintMonitor
    {
        #region Fields

        /// <summary>対象プリンタ名</summary>
        private string mstrTargetPrintername;

        /// <summary>対象ファイル名</summary>
        private string mstrTargetFileName;

        /// <summary>対象拡張子</summary>
        private string mstrTargetExtension;

        /// <summary>ファイル名に含まれる文字</summary>
        private List<string> mlstTargetWords;

        /// <summary>タイムアウト（ミリ秒）</summary>
        private int mintTimeOut;

        #endregion


        #region Properties
        #endregion


        #region Delegates

        /// <summary>印刷検知イベントハンドラ</summary>
        public delegate void PrintMonitorEventHandler(System.EventArgs e);

        #endregion


        #region Events

        /// <summary>印刷検知イベント</summary>
        public event PrintMonitorEventHandler PrintDetectedEvent;

        #endregion


        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pTargetPrinterName">対象プリンタ名</param>
        /// <param name="pTargetFileName">対象ファイル名</param>
        /// <param name="pTargetExtension">対象拡張子</param>
        /// <param name="pTimeOut">タイムアウト（ミリ秒）</param>
        /// <param name="pTargetWords">ドキュメント名に含まれる文字</param>
        public PrintMonitor(string pTargetPrinterName,
                            string pTargetFileName,
                            string pTargetExtension,
                            List<string> pTargetWords,
                            int pTimeOut = DmsPdfPrint.PRINT_JOB_WAIT_TIME_OUT)
        {
            this.mstrTargetPrintername = pTargetPrinterName;
            this.mstrTargetFileName = pTargetFileName;
            this.mstrTargetExtension = pTargetExtension;

            // A null word list becomes empty, so the word test passes for every job and matching
            // rests on the extension alone.
            this.mlstTargetWords = new List<string>();
            if (pTargetWords != null)
            {
                // The caller's list is kept by reference, not copied, so changing it after Start
                // can affect matching in the worker.
                this.mlstTargetWords = pTargetWords;
            }

            // A zero timeout disables the timeout, and a negative value ends the watch after the
            // first poll (see the timeout check in the worker).
            this.mintTimeOut = pTimeOut;
        }

        #endregion


        #region Destructors
        #endregion


        #region Public Methods

        public void PrintDetected()
        {
            // Invokes the event on the current thread, which is the worker when called from the
            // loop. With no handler attached the event is null and this throws
            // NullReferenceException, so subscribe before Start.
            this.PrintDetectedEvent(new System.EventArgs());
        }
        #endregion


        #region Protected Methods
        #endregion


        #region Private Methods

        /// <summary>
        /// Non-null while a watch is running or not yet joined. Start and Stop read and write it
        /// without a lock.
        /// </summary>
        private Thread thread = null;

        /// <summary>
        /// 印刷監視開始
        /// </summary>
        public void Start()
        {
            // A second Start while a thread exists does nothing, so a new watch needs Stop first,
            // which clears the field.
            if (this.thread == null)
            {
                try
                {
                    this.thread = new Thread(this.GetPrinterNoticeInfoData);
                    // Runs as a background thread, so a watch that is still polling does not keep
                    // the process alive at exit.
                    this.thread.IsBackground = true;
                    this.thread.Start();
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// 印刷監視終了
        /// </summary>
        public void Stop()
        {
            if (this.thread != null)
            {
                try
                {
                    // Blocks the caller until the worker ends. That can take up to the timeout, or
                    // forever when the timeout is zero and no matching job ever appears.
                    this.thread.Join();
                    // Cleared only after Join returns, which lets Start create a fresh thread.
                    this.thread = null;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// スプール監視処理
        /// </summary>
        private void GetPrinterNoticeInfoData()
        {
            // Exceptions here, including the job-error one below, are raised on the worker thread,
            // where they are logged; they never reach the caller of Start.
            try
            {
                // ローカルプリントサーバの取得
                using (LocalPrintServer printServer = new LocalPrintServer())
                using (PrintQueue queue = printServer.GetPrintQueue(this.mstrTargetPrintername))
                {
                    // スプーリング（印刷開始）を検知した場合true
                    bool Spooling = false;

                    // スプール監視が完了したらtrue
                    bool exit = false;

                    // 特定の印刷物を検知したらtrue
                    bool IsTarget = false;

                    // 印刷物情報
                    PrintSystemJobInfo target = null;

                    // タイムアウト
                    Stopwatch stopwatch = new Stopwatch();
                    // The stopwatch runs only for a positive timeout; otherwise
                    // ElapsedMilliseconds stays 0 for the timeout test below.
                    if (this.mintTimeOut > 0)
                    {
                        stopwatch.Start();
                    }

                    // IsTarget is found again on each poll; target keeps the last matched job.
                    while (!exit)
                    {
                        // Reloads the queue data so each poll sees the current jobs rather than
                        // those from the first read.
                        queue.Refresh();
                        IsTarget = false;

                        // ジョブ情報取得
                        foreach (PrintSystemJobInfo job in queue.GetPrintJobInfoCollection())
                        {
                            if (job == null)
                            {
                                continue;
                            }

                            // Jobs from other users on the same printer are skipped by comparing
                            // the job submitter with Environment.UserName.
                            if (job.Submitter != Environment.UserName)
                            {
                                continue;
                            }

                            // ドキュメント名のチェック
                            if (string.IsNullOrEmpty(this.mstrTargetExtension) ||
                                job.Name.ToLower().EndsWith(this.mstrTargetExtension.ToLower()))
                            {
                                // 拡張子が指定されていれば、ドキュメント名に含まれる文字列(検索文字列)のチェックを行う
                                // 指定文字がドキュメント名最後に合致した場合（印刷対象と検知】)はtrue
                                // ※入力解析キューがPDFgeneratorの場合、ドキュメント名は「"ファイル名" - Adobe Acrobat」【「"」はダブルクォーテーション）のため
                                //   ドキュメント名に印刷時のファイルパスに含まれる文字列が含まれているか検索している
                                bool IsTargetWord = true;

                                // Every word must appear in the job name, and the check is
                                // case-sensitive. For example, the words "A-100" and "rev2" match
                                // a job named "A-100_rev2.pdf" but not one named "a-100_rev2.pdf".
                                if (this.mlstTargetWords.Any(word => !job.Name.Contains(word)))
                                {
                                    // ファイル名とLastWriteTimeとが一致しなかった場合は印刷対象と検知しない
                                    IsTargetWord = false;
                                }

                                // 印刷処理時のファイル名と印刷ジョブ時のドキュメント名のファイル名とが一致した場合は印刷対象と検知】
                                // ※入力解析キューが印刷指示したアプリケーションで指定した印刷機の場合、ドキュメント名と印刷時のファイル名（フルパス)とが一致するため、
                                //   入力解析がGhostの場合、LastWriteTimeを追加する（ほかのアプリケーションの発行印刷と重複しないようにするため）
                                bool IsTargetFile = job.Name.Trim().Equals(Path.GetFileName(this.mstrTargetFileName).Trim());

                                // ここまで辿り着くと、どっちかが合致していればtrue  [!IsTargetWord && !IsTargetFile] != IsTargetWord || IsTargetFile
                                IsTarget = IsTargetWord || IsTargetFile;
                            }
                            else
                            {
                                IsTarget = false;
                            }

                            // The first matching job in queue order is taken, and later matches in
                            // the same poll are ignored.
                            if (IsTarget)
                            {
                                target = job;
                                break;
                            }
                        }

                        if (IsTarget)
                        {
                            // プリントジョブの状態を確認する。
                            target.Refresh();

                            // 印刷ジョブの状態を確かめる設定
                            if ((target.JobStatus & PrintJobStatus.Completed) == PrintJobStatus.Completed)
                            {
                                // 印刷検知
                                exit = true;
                            }
                            else if ((target.JobStatus & PrintJobStatus.Deleted) == PrintJobStatus.Deleted)
                            {
                                // 印刷キャンセル
                                exit = true;
                            }
                            else if ((target.JobStatus & PrintJobStatus.Error) == PrintJobStatus.Error)
                            {
                                // エラー発生
                                throw new ApplicationException("印刷中にエラーが発生しました。");
                            }
                            else
                            {
                                // PrintJobStatus.None is zero, so the else-if test below holds for
                                // any status. Once Spooling has been seen, the first later poll
                                // whose status lacks Spooling, Completed, Deleted and Error ends
                                // the loop.
                                if ((target.JobStatus & PrintJobStatus.Spooling) == PrintJobStatus.Spooling)
                                {
                                    // このチェック後、プリントジョブの状態はPrintJobStatus.Printingになる。
                                    Spooling = true;
                                }
                                else if ((target.JobStatus & PrintJobStatus.None) == 0 && Spooling)
                                {
                                    // 「印刷開始」検知後プリントジョブステータスが抜けたら終了する。
                                    exit = true;
                                }
                            }
                        }
                        else if (Spooling)
                        {
                            // 印刷開始検知後に印刷ジョブがキューから消えた場合も終了する。
                            exit = true;
                        }

                        // The sleep comes before the timeout test, so every watch runs at least
                        // one interval and can exceed the timeout by up to one interval plus the
                        // poll time.
                        Thread.Sleep(DmsPdfPrint.QUEUE_POLLING_INTERVAL);

                        // 指定時間が経っても検知できない場合は抜ける
                        if (stopwatch.ElapsedMilliseconds > this.mintTimeOut)
                        {
                            // Worked case: with a 3000 ms timeout, the check after the sleep that
                            // pushes elapsed time past 3000 ends the loop. The event below is
                            // still raised, so a handler cannot tell a timeout from a finished or
                            // cancelled job.
                            exit = true;
                        }
                    }
                }

                // 印刷指示検知イベント発行
                this.PrintDetected();
            }
            catch (Exception ex)
            {
                // After this log entry the event is not raised, so a caller waiting on the event
                // hears nothing and sees only Stop returning.
                Stec.Common.Log.StecLogger.Fatal("印刷監視", ex);
            }
        }

        #endregion


    }
}
