/*
 * Runs the external renamer on the images the controller marks as targets, then brings the
 * thumbnail list up to date. Request hands the work to a modal heavy-process dialog and, when a
 * movie has focus, resets the movie controller before and after. ExecuteRename pauses thumbnail
 * enumeration, collects thumbnail IDs and shows a progress dialog. It then stops decoding, writes
 * a rename script to the temp folder and launches the renamer with it. Finally it reads the
 * results back and reapplies sorting and the filter, sending every dialog and view update through
 * InvokeHelper.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;

using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Rename;
using Selnevel.Jalletor.Dsf.Utility;

using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    ///   ツールイベント(リネーム)
    /// </summary>
    public class DAPEventExecuteRenameTool : IDAPRequest
    {
        /// <summary>
        /// Supplies the focused thumbnail, the movie controller, the target list, the filter info
        /// and the follow-up sort and filter requests.
        /// </summary>
        private DAPController _ctrl;
        /// <summary>
        /// Its image list manager handles the enumeration pause, decode stop, script creation and
        /// result reading.
        /// </summary>
        private DAPJalletorServiceFramework _dsf;

        /// <summary>
        ///   ツールイベント(リネーム)イベント
        /// </summary>
        /// <param name="ctrl">コントローラ</param>
        /// <param name="dsf">サービスフレームワークモジュール</param>
        public DAPEventExecuteRenameTool(DAPController ctrl,
            DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        /// <summary>
        ///   リネームイベント
        /// </summary>
        public void Request()
        {
            DSFImage image = _ctrl.FocusThumbnail;
            DAPMovieController movieCtrl = _ctrl.movieController;
            // Computed once before the dialog, so the movie controller is restored afterwards only
            // if it was switched to image mode here.
            bool isMovieFile = image != null && image.IsMovieFile;
            if (isMovieFile && movieCtrl != null)
            {
                movieCtrl.InitVppControlerForImage();
            }

            // The rename work is handed to this dialog as a delegate, and the dialog is disposed
            // when ExecuteAsModal returns.
            using (DAPExecuteHeavyProcessDialog dlg = new DAPExecuteHeavyProcessDialog(_ctrl, DAPMainWindow.Instance.Bounds, ExecuteRename))
            {
                dlg.ExecuteAsModal();
            }

            if (isMovieFile && movieCtrl != null)
            {
                // Reads the focus again instead of reusing image, then reinitialises the player
                // for whatever thumbnail is focused now.
                movieCtrl.FocusedImage = _ctrl.FocusThumbnail;
                movieCtrl.InitVppControler();
            }
        }

        /// <summary>
        ///   ツールイベント(リネーム)処理
        /// </summary>
        /// <remarks>
        ///   リネーム先で例外が起こる可能性があるため、リネーム前に専用の処理を行うようにする。
        /// </remarks>
        private void ExecuteRename()
        {
            // Declared outside the try so the outer finally can report every collected ID as
            // changed, even after an early return.
            List<ulong> thumbnailIDList = new List<ulong>();
            // The outer finally resumes thumbnail enumeration on every exit path, including the
            // cancel and error returns below.
            try
            {
                // サムネイルの列挙の停止
                _dsf.ImageListManager.StopEnumThumbnail();

                // リネームを行う画像を取得する(子ファイルも含む)
                DSFImage[] imageList = _ctrl.EventGetApplyTargetImageList.Request(true, true, true);

                // リネーム対象のサムネイルIDを収集する。
                Array.ForEach(imageList, new Action<DSFImage>(i =>
                {
                    // エラー発生時はnullになるため、nullチェックを行う。
                    if (i != null)
                    {
                        // A movie adds every clip in its NextMovie chain. A still image adds only
                        // its direct Child, not that child's own child. Example: a movie with two
                        // further clips gives three IDs.
                        thumbnailIDList.Add(i.ThumbnailID);
                        if (i.IsMovieFile == true)
                        {
                            // 子画像を取得する
                            for (var imageNext = i.NextMovie; imageNext != null; imageNext = imageNext.NextMovie)
                            {
                                // リネーム対象にする
                                thumbnailIDList.Add(imageNext.ThumbnailID);
                            }
                        }
                        else
                        {
                            // 子画像を取得する
                            var imageNext = i.Child;
                            if (imageNext != null)
                            {
                                // リネーム対象にする
                                thumbnailIDList.Add(imageNext.ThumbnailID);
                            }
                        }
                    }
                }));

                // リネーム情報の取得
                var rjFilter = _ctrl.EventGetRJFilterInfo.Request();

                // DAPBatchTaskProgressDlg
                using (DAPBatchTaskProgressDlg dlg = new DAPBatchTaskProgressDlg(
                    _ctrl, 0x0B000005u, imageList))
                {
                    // ShowDialog runs on the main window's thread. Succeeded and Canceled are read
                    // only after it returns.
                    this.InvokeHelper(() =>
                    {
                        dlg.ShowDialog(null);
                    });

                    // A failed or cancelled progress step ends the rename before any script
                    // exists, and the outer finally still resumes enumeration.
                    if (dlg.Succeeded == false)
                    {
                        return;
                    }

                    if (dlg.Canceled == true)
                    {
                        return;
                    }
                }

                DSFRenameScript script = null;
                // scriptPath stays empty until the script has been created, so the inner finally
                // deletes a file only once a save has been attempted.
                string scriptPath = string.Empty;

                try
                {
                    uint result = 2u;

                    // デコードのキャンセル
                    result = _dsf.ImageListManager.StopThumbnailProcessing(thumbnailIDList);

                    // Each failure from here on shows the same warning with the manager's result
                    // code and returns; the two finally blocks then clean up.
                    if (DPPMWare.IsError(result) == true)
                    {
                        // 警告(ファイルの保存に失敗しました。)
                        DAPMainWindow.Instance.Invoke(new Action(() =>
                        {
                            DAPMessageBox.ShowWarningSaveFileOrScript(result);
                        }));
                        return;
                    }

                    // リネームスクリプトの作成
                    result = _dsf.ImageListManager.CreateRenameScript(thumbnailIDList, rjFilter.Enable, out script);

                    // 失敗したか？
                    if (DPPMWare.IsError(result) == true)
                    {
                        // 警告(スクリプトファイルの作成に失敗しました。)
                        DAPMainWindow.Instance.Invoke(new Action(() =>
                        {
                            DAPMessageBox.ShowWarningSaveFileOrScript(result);
                        }));
                        return;
                    }

                    // スクリプトファイルの保存パスを取得する。
                    scriptPath = Path.Combine(
                        DSFUtility.GetJALLETOR4TempFolderPath(),
                        JALLETORConst.RenameScriptFileName);

                    // リネームスクリプトの保存
                    result = script.SaveRenameScriptFile(scriptPath);

                    // 失敗したか？
                    if (DPPMWare.IsError(result) == true)
                    {
                        // 警告(スクリプトファイルの保存に失敗しました。)
                        DAPMainWindow.Instance.Invoke(new Action(() =>
                        {
                            DAPMessageBox.ShowWarningSaveFileOrScript(result);
                        }));
                        return;
                    }

                    // リネームツールパス
                    string renamerExePath = DAPPathUtility.GetExternalExePath(JALLETORConst.RenamerExeName);

                    // exeが見つからなければ処理を行わない。
                    if (JALLETORUtility.FileExists(renamerExePath) == false)
                    {
                        // A missing renamer ends the rename with no warning, and the finally still
                        // deletes the saved script.
                        return;
                    }

                    // The start info is built from the window handle the dialog passes in. With
                    // UseShellExecute off, the exe path is started directly.
                    using (DAPExecuteProcessAsModalDialog dlg = new DAPExecuteProcessAsModalDialog(
                            _ctrl,
                            DAPMainWindow.Instance.Bounds,
                            new Func<IntPtr, ProcessStartInfo>(parentWindowHandle =>
                                new ProcessStartInfo
                                {
                                    UseShellExecute = false,
                                    // i：親ウィンドウハンドル(10進数文字列)
                                    // r：スクリプトファイルのパス
                                    Arguments = string.Format(JALLETORConst.RenamerArgFormat, parentWindowHandle, scriptPath),
                                    FileName = renamerExePath
                                }),
                            // 排他制御している機能であるので、プロセス起動中はアプリを操作できないようにする。
                            true))
                    {
                        this.InvokeHelper(() =>
                        {
                            // The process dialog gets the main window as its owner and runs on
                            // that window's thread.
                            dlg.ExecuteProcessAsModal(DAPMainWindow.Instance);
                        });
                    }

                    // リネームスクリプト実行結果を取得する。
                    if (JALLETORUtility.FileExists(scriptPath) == true)
                    {
                        // DlgWait
                        Action<Object> afterAction = action =>
                        {
                            // The wait dialog passes in an Action, which runs in finally whether
                            // or not reading the results succeeded.
                            Action eventAction = action as Action;
                            try
                            {
                                // リネーム実行結果からリネームが行われた画像とそうでないを判定し、リネーム画像の情報を更新する
                                _dsf.ImageListManager.SetRenameResult(scriptPath);
                            }
                            catch
                            {
                                // スクリプトファイルが読めなかった場合も例外は投げずに処理を続ける
                            }
                            finally
                            {
                                eventAction();
                            }
                        };

                        // DAPWaitMessageDlgThread
                        using (DAPWaitMessageDlgThread dlg = new DAPWaitMessageDlgThread(
                            _ctrl, afterAction, JALLETORConst.AppearDelayMilliSec))
                        {
                            // afterAction is the work the wait dialog runs, and
                            // AppearDelayMilliSec is passed as its delay.
                            this.InvokeHelper(() =>
                            {
                                dlg.Execute();
                            });
                        }

                        this.InvokeHelper(() =>
                        {
                            // Sort data is saved before the filter is reapplied. This happens only
                            // when the script file still exists after the renamer has run.
                            SetCustomSortInfoAndApplyFilter();
                        });
                    }

                    // カメラ調査プログラム連携通信
                    DAPCameraSurveyProgram.Instance.SurveyExcecute(DAPCameraSurveyProgramKey.RenameTool_ExecuteNum, imageList);
                    // The survey is reported only on this path; every earlier return skips it.
                    return;
                }
                finally
                {
                    // On every way out of the inner try, the script object is disposed and the
                    // temp script file is deleted.
                    if (script != null)
                    {
                        script.Dispose();
                        script = null;
                    }
                    if (!scriptPath.IsNullOrEmpty())
                    {
                        JALLETORUtility.FileDelete(scriptPath);
                    }
                }
            }
            finally
            {
                // Enumeration resumes and image-changed is raised for all collected IDs, even on
                // cancel or failure.
                _dsf.ImageListManager.ResumeEnumThumbnai();
                _dsf.ImageListManager.CallImageChanged(thumbnailIDList);
            }
        }

        /// <summary>
        /// 表示情報を保存し、フィルターを適用する。
        /// </summary>
        private void SetCustomSortInfoAndApplyFilter()
        {
            // 表示情報の保存要求
            _ctrl.EventSaveSortedData.Request(true);

            // フィルターの適用
            _ctrl.EventFilter.Request();
        }
        /// <summary>
        /// Runs the action through the main window's Invoke. The cast to Delegate selects the
        /// Invoke(Delegate) overload, and ExecuteRename sends every dialog and view step through
        /// here.
        /// </summary>
        private void InvokeHelper(Action invokeAction)
        {
            DAPMainWindow.Instance.Invoke((Delegate)invokeAction);
        }   
    }
}
