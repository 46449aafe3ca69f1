/*
 * Maps keyboard shortcuts to commands that ask a controller to switch copy-stamp and
 * dust-reduction modes, undo, redo, revert or apply them, copy or paste the tool palette recipe,
 * open the rename dialog, and start cloud development. The constructor stores the controller and
 * builds one DAPShortcutData entry per action. Each entry takes its key from a fixed action-to-key
 * dictionary and pairs an execute lambda with a can-execute check that also queries the
 * controller. Callers look up an entry by exact key, by key with or without Alt, or by action, and
 * ExecuteCommand runs it only if its check passes. ClearCommands calls Clear on every entry's
 * command.
 */
using Selnevel.Jalletor.App.Controller;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// ショートカットデータ
    /// </summary>
    public class DAPShortcutData
    {
        /// <summary>指定アクション</summary>
        public DAPShortcutActions ActionName { get; set; }

        /// <summary>キー</summary>
        public Keys ShortcutKey { get; set; }

        /// <summary>アクションのコマンド</summary>
        public DAPRelayCommand Command { get; set; }
    }

    /// <summary>
    /// ショートカットマネージャクラス
    /// </summary>
    public class DAPShortcutManager
    {
        /// <summary>コントローラ</summary>
        private readonly DAPController _mainControl;

        /// <summary>ショートカット</summary>
        private List<DAPShortcutData> _shortcutList = new List<DAPShortcutData>();

        /// <summary>アクションごとのキー割り当て</summary>
        private Dictionary<DAPShortcutActions, Keys> _actionKeysList = new Dictionary<DAPShortcutActions, Keys>
        {
            // コピースタンプ、ダストリダクションに関わるショートカット
            {DAPShortcutActions.CopyStamp_PenMode, Keys.P},
            {DAPShortcutActions.CopyStamp_BrushMode, Keys.B},
            {DAPShortcutActions.CopyStamp_Light, Keys.W},
            {DAPShortcutActions.CopyStamp_Dark, Keys.D},
            {DAPShortcutActions.CopyStamp_CopySource, Keys.S},
            {DAPShortcutActions.CopyStamp_Undo, Keys.Z|Keys.Shift|Keys.Alt},
            {DAPShortcutActions.CopyStamp_Revert, Keys.Z|Keys.Shift|Keys.Control|Keys.Alt},
            {DAPShortcutActions.CopyStamp_Redo, Keys.Y|Keys.Shift|Keys.Alt},
            {DAPShortcutActions.Copystamp_ApplyAll, Keys.Y|Keys.Shift|Keys.Control|Keys.Alt},

            // レシピが関わるショートカット
            {DAPShortcutActions.RecipeCopyOnlySelectToolValue, Keys.C|Keys.Shift|Keys.Alt},
            {DAPShortcutActions.RecipePasteOnlySelectToolValue, Keys.V|Keys.Shift|Keys.Alt},

            // サムネイルに関わるショートカット
            {DAPShortcutActions.Thumbnail_Rename, Keys.R},

            // クラウド現像
            {DAPShortcutActions.CloudDevelop, Keys.C | Keys.Alt},
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainCnrl">コントローラ</param>
        public DAPShortcutManager(DAPController mainCnrl)
        {
            // The command lambdas read _mainControl each time they run, not when they are built,
            // so a null controller goes unnoticed here and only surfaces as a
            // NullReferenceException once a command or its check is invoked.
            _mainControl = mainCnrl;
            // Every action that SetupCommands looks up in _actionKeysList must be present there,
            // or the indexer throws KeyNotFoundException and the manager is never constructed.
            SetupCommands();
        }

        /// <summary>
        /// コマンドを設定する
        /// </summary>
        private void SetupCommands()
        {
            // --------------- コピースタンプ、ダストリダクションに関わるショートカット コマンド設定 ---------------
            // ブラシを選択
            DAPShortcutActions action = DAPShortcutActions.CopyStamp_BrushMode;
            // Each entry copies its key from _actionKeysList at this point, and Keys is a value
            // type. A later change to the dictionary would affect IsShortcutKey and
            // GetShortcutString but not the keys that the Execute methods match against.
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param => {
                                // Brush mode sends true to EventCopyStampTypeChanged, and the
                                // pen-mode entry below sends false. Both are allowed only while
                                // the preview is in the CopyStamp or Brush special mode.
                                _mainControl.EventCopyStampTypeChanged.Request(true);   // 操作モードの変更
                            },
                            param => {
                                // The param given to CanExecute is ignored here and in every check
                                // below, which pass null on. Every execute lambda likewise ignores
                                // its param, so execParam and canExecParam given to the Execute
                                // methods do not change what these commands do.
                                return CanExecuteIsCopyStamp(null); 
                            })
            });

            // 周囲色合成で修正
            action = DAPShortcutActions.CopyStamp_PenMode;
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param => {
                                _mainControl.EventCopyStampTypeChanged.Request(false);  // 操作モードの変更
                            },
                            param => {
                                return CanExecuteIsCopyStamp(null); 
                            })
            });
 
            // 暗点を修正
            action = DAPShortcutActions.CopyStamp_Light;
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param => {
                                // The light, dark and copy-source entries differ only in the
                                // DAPCopyStampMode value sent through EventCopyStampSetMode.
                                _mainControl.EventCopyStampSetMode.Request(DAPCopyStampMode.DustReductionLight);    // 操作モードの変更
                            },
                            param => {
                                return CanExecuteIsCopyStamp(null); 
                            })
            });

            // 明点を修正
            action = DAPShortcutActions.CopyStamp_Dark;
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param => {
                                _mainControl.EventCopyStampSetMode.Request(DAPCopyStampMode.DustReductionDark);     // 操作モードの変更
                            },
                            param => {
                                return CanExecuteIsCopyStamp(null); 
                            })
            });

            // コピー元を選択
            action = DAPShortcutActions.CopyStamp_CopySource;
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param => {
                                _mainControl.EventCopyStampSetMode.Request(DAPCopyStampMode.SelectCopySource);      // 操作モードの変更
                            },
                            param => {
                                return CanExecuteIsCopyStamp(null); 
                            })
            });

            // 閲覧モード
            action = DAPShortcutActions.CopyStamp_Scroll;
            // Scroll has no entry in _actionKeysList, so it gets Keys.None instead of an indexer
            // lookup. It is reached by ExecuteShortcut with the action, or by ExecuteShortcut or
            // ExecuteShortcutNotAlt with Keys.None, since every entry before it has a non-zero
            // key. Calling IsShortcutKey or GetShortcutString with this action throws
            // KeyNotFoundException.
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = Keys.None,
                Command = new DAPRelayCommand(
                            param => {
                                _mainControl.EventCopyStampSetMode.Request(DAPCopyStampMode.Scroll);                // 操作モードの変更
                            },
                            param => {
                                return CanExecuteIsCopyStamp(null); 
                            })
            });

            // 元に戻す
            action = DAPShortcutActions.CopyStamp_Undo;
            // Undo, Revert, Redo and ApplyAll all combine Alt with Shift, so
            // ExecuteShortcutWithAlt matches them and ExecuteShortcutNotAlt skips them. Because
            // key equality is exact, Shift+Alt+Z runs Undo, while Shift+Control+Alt+Z selects
            // Revert instead.
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param => {
                                _mainControl.EventCopyStampUndo.Request();                                          // 元に戻す
                            },
                            param => {
                                // Allowed only in the CopyStamp or Brush special mode and when the
                                // controller reports that an undo is possible. The && skips the
                                // controller query when the mode check fails.
                                return CanExecuteCanCopyStampUndo(null);
                            })
            });

            // やり直し
            action = DAPShortcutActions.CopyStamp_Redo;
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param => {
                                _mainControl.EventCopyStampRedo.Request();                                          // やり直し
                            },
                            param => {
                                return CanExecuteCanCopyStampRedo(null);
                            })
            });


            // 撮影時情報にリバート後閲覧モードに戻す
            action = DAPShortcutActions.CopyStamp_Revert;
            // Revert is gated by the same check as Undo, so it is available exactly when Undo is.
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param => {
                                _mainControl.EventCopyStampRevert.Request();                                        // リバート
                            },
                            param => {
                                return CanExecuteCanCopyStampUndo(null);
                            })
            });

            // すべてに適用
            action = DAPShortcutActions.Copystamp_ApplyAll;
            // ApplyAll is gated by the same check as Redo, so it is available exactly when Redo
            // is.
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param => {
                                _mainControl.EventCopyStampApplyAll.Request();                                      // すべてに適用
                            },
                            param => {
                                return CanExecuteCanCopyStampRedo(null);
                            })
            });


            // --------------- コピー＆ペースト処理に関わるショートカット コマンド設定 ---------------
            // 調整パレットのレシピをコピー（特殊モードであるときのみ）
            action = DAPShortcutActions.RecipeCopyOnlySelectToolValue;
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param => {
                                _mainControl.EventCopyToolPaletteRecipe.Request();
                            },
                            param => {
                                // Copying requires any special mode other than None plus the
                                // controller's permission. The mode is queried first, and a false
                                // result skips the second request.
                                return CanExecuteCanCopyToolPaletteRecipe(null);
                            })
            });

            // 調整パレットのレシピをペースト（コピーされていて特殊モードであるとき）
            action = DAPShortcutActions.RecipePasteOnlySelectToolValue;
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param => {
                                _mainControl.EventPasteToolPaletteRecipe.Request();
                            },
                            param => {
                                // Pasting uses the same mode condition as copying but asks the
                                // controller through EventCanPasteToolPaletteRecipe, so copy and
                                // paste can be enabled independently.
                                return CanExecuteCanPasteToolPaletteRecipe(null);
                            })
            });


            // --------------- サムネイルに関わるショートカット コマンド設定 ---------------
            // リネーム表示
            action = DAPShortcutActions.Thumbnail_Rename;
            // Rename is bound to plain R with no modifiers, and its check asks only the
            // controller, never the preview mode, so it can be available outside the special modes
            // too.
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param => {
                                _mainControl.EventShowRenameFileDialog.Request();     // リネームウインドウ表示
                            },
                            param => {
                                return CanExecuteCanRenameFile(null);
                            })
            });

            // --------------- クラウド現像に関わるコマンド ---------------
            // 選択したRAWに対してクラウド現像を実行
            action = DAPShortcutActions.CloudDevelop;
            // Alt+C differs from the recipe copy key Shift+Alt+C only by Shift. Exact equality
            // keeps them apart, so pressing Alt+C never triggers the recipe copy.
            _shortcutList.Add(new DAPShortcutData
            {
                ActionName = action,
                ShortcutKey = _actionKeysList[action],
                Command = new DAPRelayCommand(
                            param =>
                            {
                                _mainControl.EventCloudDevelopSelectedImages.Request();
                            },
                            param =>
                            {
                                return CanExecuteCloudDevelop(null);
                            })
            });
        }

        /// <summary>
        /// コマンドを削除する
        /// </summary>
        public void ClearCommands()
        {
            // 削除
            _shortcutList.ForEach(item => item.Command.Clear());
        }

        #region Public Method

        /// <summary>
        /// 対象のキー操作か確認
        /// </summary>
        /// <param name="action">指定アクションの列挙型</param>
        /// <param name="selectKey">selectKeyId キー値の列挙型</param>
        /// <returns>
        /// true：該当キー操作
        ///    false：非該当キー操作
        /// </returns>
        public bool IsShortcutKey(DAPShortcutActions action, Keys selectKey)
        {
            // Compares against the dictionary, not _shortcutList, and needs an exact match
            // including modifiers. For Thumbnail_Rename, Keys.R gives true but Keys.R | Keys.Shift
            // gives false. An action missing from the dictionary, such as CopyStamp_Scroll, throws
            // KeyNotFoundException.
            return _actionKeysList[action] == selectKey;
        }

        /// <summary>
        /// 指定したアクションにセットされているショートカット文字列を取得する
        /// </summary>
        /// <param name="action">指定アクション</param>
        /// <returns>指定のショートカット文字列</returns>
        public string GetShortcutString(DAPShortcutActions action)
        {
            var keysConverter = new KeysConverter();
            // KeysConverter turns the stored flag combination, such as Keys.C | Keys.Alt, into
            // display text naming the modifiers and the key. The same KeyNotFoundException rule as
            // in IsShortcutKey applies.
            return keysConverter.ConvertToString(_actionKeysList[action]);
        }

        /// <summary>
        /// アプリケーションでのキー操作の共通処理
        /// </summary>
        /// <param name="selectKey">キー操作</param>
        /// <param name="execParam">パラメータ</param>
        /// <param name="canExecParam">コマンド可用パラメータ</param>
        /// <returns>true：正常終了 / false：異常</returns>
        public bool ExecuteShortcutWithAlt(Keys selectKey, object execParam = null, object canExecParam = null)
        {
            // Altが含まれるショートカットのキーに到達する
            var shortcutAlt = _shortcutList.Where(item => item.ShortcutKey.HasFlag(Keys.Alt)).FirstOrDefault(item => item.ShortcutKey == selectKey);
            // The Alt filter only narrows the candidates and the match stays exact, so a key
            // without the Alt bit yields null and false. ExecuteShortcutWithAlt(Keys.R) returns
            // false although R is bound to Thumbnail_Rename, while Alt+C finds CloudDevelop.
            return ExecuteCommand(shortcutAlt, execParam, canExecParam);
        }

        /// <summary>
        /// アプリケーションでのキー操作の共通処理
        /// </summary>
        /// <param name="selectKey">キー操作</param>
        /// <param name="execParam">パラメータ</param>
        /// <param name="canExecParam">コマンド可用パラメータ</param>
        /// <returns>true：正常終了 / false：異常</returns>
        public bool ExecuteShortcutNotAlt(Keys selectKey, object execParam = null, object canExecParam = null)
        {
            // Altが含まれないショートカットのキーに到達する
            var shortcutNotAlt = _shortcutList.Where(item => !item.ShortcutKey.HasFlag(Keys.Alt)).FirstOrDefault(item => item.ShortcutKey == selectKey);
            // Mirror of ExecuteShortcutWithAlt: only entries without Alt are searched. Keys.R
            // finds Thumbnail_Rename, Alt+C yields false, and Keys.None matches the
            // CopyStamp_Scroll entry.
            return ExecuteCommand(shortcutNotAlt, execParam, canExecParam);
        }

        /// <summary>
        /// アプリケーションでのキー操作の共通処理
        /// </summary>
        /// <param name="selectKey">キー操作</param>
        /// <param name="execParam">パラメータ</param>
        /// <param name="canExecParam">コマンド可用パラメータ</param>
        /// <returns>true：正常終了 / false：異常</returns>
        public bool ExecuteShortcut(Keys selectKey, object execParam = null, object canExecParam = null)
        {
            // Searches every entry in list order. No two keys in _actionKeysList are equal, so at
            // most one keyed entry can match, and Keys.None reaches CopyStamp_Scroll.
            var shortcut = _shortcutList.FirstOrDefault(item => item.ShortcutKey == selectKey);
            return ExecuteCommand(shortcut, execParam, canExecParam);
        }

        /// <summary>
        /// アクション指定でアプリケーションでのキー操作の共通処理
        /// </summary>
        /// <param name="action">指定アクション</param>
        /// <param name="execParam">パラメータ</param>
        /// <param name="canExecParam">コマンド可用パラメータ</param>
        /// <returns>true：正常終了 / false：異常</returns>
        public bool ExecuteShortcut(DAPShortcutActions action, object execParam = null, object canExecParam = null)
        {
            // SetupCommands adds each action once, so this finds that single entry. An action that
            // was never added yields null and false.
            var shortcut = _shortcutList.FirstOrDefault(item => item.ActionName == action);
            return ExecuteCommand(shortcut, execParam, canExecParam);
        }
        #endregion

        #region Method

        /// <summary>
        /// コマンド実行処理
        /// </summary>
        /// <param name="shortcut">指定ショートカット</param>
        /// <param name="execParam">パラメータ</param>
        /// <param name="canExecParam">コマンド可用パラメータ</param>
        /// <returns>true：正常終了 / false：異常</returns>
        private bool ExecuteCommand(DAPShortcutData shortcut, object execParam = null, object canExecParam = null)
        {
            // A null shortcut, meaning no match was found, returns false just like a failed check.
            // Callers therefore cannot tell an unknown key from a command that is currently
            // disabled.
            if (shortcut != null)
            {
                // コマンド実行
                if(shortcut.Command.CanExecute(canExecParam))
                {
                    // Returning true reports only that Execute was called, not what the controller
                    // did with the request.
                    shortcut.Command.Execute(execParam);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 特殊モードかの判定
        /// </summary>
        /// <param name="obj">なし</param>
        /// <returns>
        /// true：特殊モード
        ///   false：非特殊モード
        /// </returns>
        private bool CanExecuteIsSpecialMode(object obj)
        {
            // 特殊モードか？
            return _mainControl.EventGetSelectedSpecialMode.Request() != DAPPreviewSpecialMode.None;
        }

        /// <summary>
        /// コピー＆スペンシルON/OFF判定
        /// </summary>
        /// <param name="obj">なし</param>
        /// <returns>
        /// true：ON
        ///   false：OFF
        /// </returns>
        private bool CanExecuteIsCopyStamp(object obj)
        {
            // 特殊モードか？
            DAPPreviewSpecialMode selectMode = _mainControl.EventGetSelectedSpecialMode.Request();
            // CopyStamp and Brush both count as the copy-stamp tool here. Every copy-stamp
            // shortcut, including undo, redo, revert and apply-all, is therefore active in either
            // mode and inactive in all others, including None.
            return DAPPreviewSpecialMode.CopyStamp == selectMode || DAPPreviewSpecialMode.Brush == selectMode;
        }

        /// <summary>
        /// レシピエリアのコピーができるか判定
        /// </summary>
        /// <param name="obj">なし</param>
        /// <returns>
        /// true  ：可能
        /// false ：不可
        /// </returns>
        private bool CanExecuteCanCopyToolPaletteRecipe(object obj)
        {
            // 特殊モードか？ コントローラにレシピのコピーが可能か確認する
            return CanExecuteIsSpecialMode(null) && _mainControl.EventCanCopyToolPaletteRecipe.Request();
        }

        /// <summary>
        /// レシピエリアのペーストができるか判定
        /// </summary>
        /// <param name="obj">なし</param>
        /// <returns>
        /// true  ：可能
        /// false ：不可
        /// </returns>
        private bool CanExecuteCanPasteToolPaletteRecipe(object obj)
        {
            // 特殊モードか？コントローラにレシピのペーストが可能か確認する
            return CanExecuteIsSpecialMode(obj) && _mainControl.EventCanPasteToolPaletteRecipe.Request();
        }

        /// <summary>
        /// コピースタンプ、ダストリダクションの戻す処理ができるか判定
        /// </summary>
        /// <param name="obj">なし</param>
        /// <returns>
        /// true  ：可能
        /// false ：不可
        /// </returns>
        private bool CanExecuteCanCopyStampUndo(object obj)
        {
            // 特殊モードか？コントローラにコピースタンプ、ダストリダクションの戻す処理が可能か確認する
            return CanExecuteIsCopyStamp(obj) && _mainControl.EventCanCopyStampUndo.Request();
        }

        /// <summary>
        /// コピースタンプ、ダストリダクションのやり直し処理ができるか判定
        /// </summary>
        /// <param name="obj">なし</param>
        /// <returns>
        /// true  ：可能
        /// false ：不可
        /// </returns>
        private bool CanExecuteCanCopyStampRedo(object obj)
        {
            // 特殊モードか？コントローラにコピースタンプ、ダストリダクションのやり直し処理が可能か確認する
            return CanExecuteIsCopyStamp(obj) && _mainControl.EventCanCopyStampRedo.Request();
        }

        /// <summary>
        /// リネームのショートカット可否判定
        /// </summary>
        /// <param name="obj">なし</param>
        /// <returns>
        /// true  ：可能
        /// false ：不可
        /// </returns>
        private bool CanExecuteCanRenameFile(object obj)
        {
            // コントローラにリネームのショートカットの有効・無効か確認する
            return _mainControl.EventCanRenameFile.Request();
        }

        /// <summary>
        /// クラウド現像のショートカットの実行可否判定
        /// </summary>
        /// <param name="obj">なし</param>
        /// <returns>
        /// true  ：可能
        /// false ：不可
        /// </returns>
        private bool CanExecuteCloudDevelop(object obj)
        {
            // Unlike the copy-stamp and recipe checks, this consults no preview mode; the
            // controller's EventCloudCanUseDcc answer alone decides.
            return _mainControl.EventCloudCanUseDcc.Request();
        }

        #endregion Method
    }
}
