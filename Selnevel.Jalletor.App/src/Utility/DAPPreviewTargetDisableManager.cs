/*
 * Filters preview mode-change notifications before they reach the base DAPTargetDisableManager:
 * each override forwards to the base implementation only while IsActiveParentWindow is true. The
 * image-scale notification also forwards whenever the controller's PreviewSyncRatio is on.
 * IsActiveParentWindow is set from outside and starts false, so until a caller marks the parent
 * window active, only synchronized scale changes pass.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.CustomControl;
using System;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// プレビュー関連のモード変更処理で、特定のコントロールを抑止するための機能を提供します。
    /// </summary>
    /// <remarks>
    /// 親ウィンドウがアクティブでない場合、プレビューのモード変更通知を抑止します。
    /// </remarks>
    public class DAPPreviewTargetDisableManager<TargetT>
        : DAPTargetDisableManager<TargetT>
    {
        /// <summary>
        /// Each override reads this when its notification arrives, so every gate follows whatever
        /// value the owner set last.
        /// </summary>
        public bool IsActiveParentWindow { get; set; }


        public DAPPreviewTargetDisableManager(DAPController mainController, Action<TargetT, bool> action)
            : base(mainController, action)
        {
        }


        protected override void NotifyChangePreviewSpecialMode(DAPPreviewSpecialMode specialMode)
        {
            if (IsActiveParentWindow)
            {
                base.NotifyChangePreviewSpecialMode(specialMode);
            }
        }

        protected override void NotifyChangePreviewImageScale(float scale)
        {
            // The condition reduces to PreviewSyncRatio || IsActiveParentWindow. With sync on, the
            // scale passes even for an inactive window; with sync off and the window inactive, the
            // change is dropped.
            if (mainController.PreviewSyncRatio || (!mainController.PreviewSyncRatio && IsActiveParentWindow))
            {
                // レイアウト遷移中の倍率が下がる通知を阻害するために、片方はアクティブウィンドウ時のみ通知するように阻害を入れている。
                base.NotifyChangePreviewImageScale(scale);
            }
        }

       
        protected override void NotifyChangePreviewImageSingle(DAPPreviewSingleType previewSingleType)
        {
            if (IsActiveParentWindow)
            {
                base.NotifyChangePreviewImageSingle(previewSingleType);
            }
        }


        protected override void NotifyChangePreviewImageCompare(DAPPreviewCompareType previewCompareType)
        {
            if (IsActiveParentWindow)
            {
                base.NotifyChangePreviewImageCompare(previewCompareType);
            }
        }


        protected override void NotifyChangePreviewImagePinCandidate(bool enablePin, DAPPreviewPinCandidateType previewPinCandidateType, bool changePinCandidateType)
        {
            if (IsActiveParentWindow)
            {
                base.NotifyChangePreviewImagePinCandidate(enablePin, previewPinCandidateType, changePinCandidateType);
            }
        }


        protected override void NotifyChangePreviewImageSelectPreview(bool isSelectPreview, DAPSelectPreviewMode selectPreviewMode)
        {
            if (IsActiveParentWindow)
            {
                base.NotifyChangePreviewImageSelectPreview(isSelectPreview, selectPreviewMode);
            }
        }
    }
}
