using static Selnevel.Jalletor.Dsf.DPPMWare;
using System;

namespace Selnevel.Jalletor.App.View.CustomControl.Helper
{
    /// <summary>
    /// RAW ガンマ情報を表示するコントロールで値が変更された場合に呼ばれるメソッドの
    /// イベント引数を表します。
    /// </summary>
    public class DAPRawGammaInfoViewHelperEventArgs : EventArgs
    {

        /// <summary>
        /// <see cref="DAPRawGammaInfoViewHelperEventArgs"/> の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="isChanging">値の変更中かどうかを表す値。</param>
        /// <param name="dispRawGammaInfo">表示用の各パラメータを表すオブジェクト。</param>
        /// <param name="changedParam">変更されたパラメータを示す値。</param>
        /// <param name="modifiedValue">変更後の値。</param>
        /// <param name="isLinkMid">連動しているかどうかを表す値。</param>
        public DAPRawGammaInfoViewHelperEventArgs(bool isChanging, JalletorDispRawGammaInfo dispRawGammaInfo, JalletorRawGammaParam changedParam, double modifiedValue, bool isLinkMid)
        {
            // Holds one change to a raw tone-curve parameter; IsChanging separates updates made
            // while the value is still being changed from the final one.
            IsChanging = isChanging;
            DispRawGammaInfo = dispRawGammaInfo;
            ChangedParam = changedParam;
            ModifiedValue = modifiedValue;
            // IsLinkMid records whether the change was made with linking enabled, so handlers may
            // need to update the linked values too.
            IsLinkMid = isLinkMid;
        }


        /// <summary>
        /// 値の変更中かどうかを表す値を取得します。
        /// </summary>
        public bool IsChanging { get; private set; }


        /// <summary>
        /// 表示用の各パラメータを表すオブジェクトを取得します。
        /// </summary>
        public JalletorDispRawGammaInfo DispRawGammaInfo { get; private set; }


        /// <summary>
        /// 変更されたパラメータを示す値を取得します。
        /// </summary>
        public JalletorRawGammaParam ChangedParam { get; private set; }


        /// <summary>
        /// 変更後の値を取得します。
        /// </summary>
        public double ModifiedValue { get; private set; }


        /// <summary>
        /// 連動しているかどうかを表す値を取得します。
        /// </summary>
        public bool IsLinkMid { get; private set; }
    }
}
