/*
 * Holds the static setup and the public entry points of the settings dialog class. The static
 * constructor works out the printer profile folder and the CMYK profile folder once, before the
 * type is first used, so every instance shares the same two paths. The one-argument constructor
 * passes the static initialTabIndex on to the two-argument constructor, so setting that field
 * before construction picks the tab shown first. SelectedTabIndex reads the tab control's current
 * selection each time it is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.CustomControl.SettingDlgSubPanel;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;

namespace Selnevel.Jalletor.App.View.Dialog {
    /// <summary>
    /// 設定ダイアログ
    /// </summary>
    public partial class DAPSettingsDlgEx : DAPDialog {
        #region 内部定数

        /// <summary>プリンタプロファイルディレクトリ</summary>
        private const string printProfileSubFolder = @"spool\drivers\color";

        /// <summary>CMYKプロファイルディレクトリ</summary>
        /// <remarks>CMYKプロファイルディレクトリはアプリケーションのインストールパスを取得</remarks>
        private const string cmykProfileSubFolder = @"Profiles\CMYK";

        /// <summary>サムネイルキャッシュ最大サイズの既定値</summary>
        private const int DefaultMaxThumbnailCacheSize = 4;
        #endregion

        #region クラス変数

        /// <summary>プリンタプロファイルディレクトリ</summary>
        private static readonly string printProfileFolder;

        /// <summary>CMYKプロファイルディレクトリ</summary>
        private static readonly string cmykProfileFolder;

        /// <summary>
        /// ダイアログ表示時の初期インデックス
        /// </summary>
        /// <remarks> ダイアログ表示時表示タブを指定する処理を追加したために、
        /// 既存のアプリの表示初期表示タブを変更、Initialize以前にこの値を変更する事により
        /// 初期表示タブを指定して表示する事が出来る。
        /// 指定順に関しては、UIの一番上から0始まりの連番としている。</remarks>
        private static int initialTabIndex = DAPConst.SettingDialogGeneralTabIndex;
        #endregion

        #region インスタンス変数

        private bool initializingControls;
        private List<Tuple<string, uint, bool>> propertyGroupIDListBoxList;
        private List<Tuple<string, uint, bool>> propertyGroupIDListBoxListForThumbnail;
        private List<Tuple<string, uint, bool>> propertyGroupIDListBoxListForThumbnail2;
        private List<Tuple<string, uint, bool>> propertyGroupIDListBoxListForPreview;
        private int displayIndex;
        private FontStyle previewPropatyFontStyle;
        private bool oldThumbnailMountChecked;
        private bool oldThumbnailMountRecipeChecked;
        private bool oldHDRIconOnThumbnailCheck;
        private bool oldHDRIconOnPreviewCheck;
        private int oldDisplayIndex;
        private FontStyle oldPreviewPropatyFontStyle;
        private DCFSliderEditHelper yNoiseDetenteHelper;
        private DCFSliderEditHelper cNoiseDetenteHelper;
        private DCFComboBoxEditHelper sharpnessModeHelper;
        private DCFSliderEditHelper sharpnessLevelHelper;
        private DCFSliderEditHelper sharpnessFrequencyHelper;
        private DCFSliderEditHelper sharpnessThresholdHelper;
        private DCFSliderEditHelper sharpnessHelper;
        #endregion

        #region コントロール

        private IContainer components;
        #endregion

        /// <summary>
        /// 選択項目
        /// </summary>
        public int SelectedTabIndex {
            // Reads the tab control at call time, so once the user switches tabs it returns the
            // new index rather than initialTabIndex; a WinForms TabControl gives -1 when no tab is
            // selected.
            get { return settingTabControl.SelectedIndex; }
        }

        /// <summary>
        /// プリンタプロファイル項目にフォーカスを与えるかどうかのプロパティ
        /// </summary>
        public bool FocusPrintColorProfile { set; get; }

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static DAPSettingsDlgEx() {
            // Both folder fields are static readonly, so each is computed once per process and
            // keeps that value for every dialog opened afterwards, even if the underlying folder
            // setting changes while the application runs.
            printProfileFolder = DAPPathUtility.GetColorFolderPath();
            // Path.Combine appends the relative subfolder to the directory that
            // GetParentDirectoryPath returns for the executable path; for example a returned
            // directory of C:\Tools gives C:\Tools\Profiles\CMYK.
            cmykProfileFolder = Path.Combine(JALLETORUtility.GetParentDirectoryPath(Application.ExecutablePath), cmykProfileSubFolder);
        }

        #region Public Method

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>ダイアログ表示時に直接タブを指定する処理を追加した引数1つ版</remarks>
        public DAPSettingsDlgEx(DAPController mainController)
            : this(mainController, initialTabIndex) {
        }
        #endregion
    }
}
