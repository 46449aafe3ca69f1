/*
 * Builds the status bar for base-form windows and wires its labels to main controller
 * notifications. InitializeStatusStrip creates the items, stores the image status bar host and the
 * color-space label in fields, and subscribes local delegates to controller events. The same
 * delegate instances are unsubscribed when the form is disposed. SinglePreviewThumbnailID decides
 * whether the XY/RGB and color-space labels follow one fixed thumbnail or the focused one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.View.StatusBar;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.View.View
{
    public partial class DAPBaseForm
    {
        /// <summary>
        /// 1 画像ずつのプレビューウィンドウが表示している画像のサムネイル ID (それ以外のウィンドウは null)。
        /// ステータスバーの XY/RGB とカラースペースは、null のときフォーカス画像に従う。
        /// </summary>
        protected virtual ulong? SinglePreviewThumbnailID
        {
            get { return null; }
        }

        /// <summary>
        /// ステータスバーを組み立て、画像ステータスバーとカラースペースラベルを statusStripImageStatusBar /
        /// statusStripColorSpaceLabel に入れる。
        /// 左から 画像数 / 画像ステータスバー / XY・RGB / カラースペース / レイアウト / パレット
        /// (画像数・レイアウト・パレットはメインウィンドウだけ)。
        /// </summary>
        /// <param name="statusStrip">このウィンドウのステータスバー</param>
        protected void InitializeStatusStrip(StatusStrip statusStrip)
        {
            // The value is read once, so the value at setup time governs the bar for the form's
            // whole lifetime.
            ulong? singlePreviewThumbnailID = SinglePreviewThumbnailID;
            // Only the main window gets the image count, layout and palette items. Elsewhere
            // imageCountLabel stays null, which is why its later uses are null-conditional.
            bool isMainWindow = this is DAPMainWindow;

            // Layout is suspended while the items are added and resumed with a layout pass once
            // they are all in place.
            statusStrip.SuspendLayout();
            statusStrip.SizingGrip = false;
            statusStrip.Padding = new Padding(0);
            // ラベルはステータスバーの BackColor で背景を塗るので、ウィンドウと同じ色にする
            statusStrip.BackColor = BackColor;

            DAPToolStripImageCountLabel imageCountLabel = null;
            if (isMainWindow)
            {
                imageCountLabel = new DAPToolStripImageCountLabel(mainController);
                imageCountLabel.NotifyGetTotalThumbnailCount = () => mainController.ThumbnailList.Count;
                statusStrip.Items.Add(imageCountLabel);
            }

            statusStripImageStatusBar = CreateStatusStripHost(new DAPImageStatusBarView(mainController));
            statusStrip.Items.Add(statusStripImageStatusBar);

            DAPToolStripXYRGBLabel xyrgbLabel = new DAPToolStripXYRGBLabel();
            xyrgbLabel.NotifyGetFocusThumbnail = () => mainController.FocusThumbnail;
            if (singlePreviewThumbnailID.HasValue)
            {
                // A single-image preview fixes the target here, and the focus handler below never
                // overrides it in that case.
                xyrgbLabel.TargetThumbnailID = singlePreviewThumbnailID.Value;
            }
            statusStrip.Items.Add(xyrgbLabel);

            // Outside a single-image preview the ID is passed as 0, together with a flag telling
            // the label whether the ID is fixed.
            statusStripColorSpaceLabel = new DAPToolStripColorSpaceLabel(singlePreviewThumbnailID ?? 0, singlePreviewThumbnailID.HasValue);
            statusStripColorSpaceLabel.NotifyGetFocusThumbnail = () => mainController.FocusThumbnail;
            statusStripColorSpaceLabel.NotifyGetThumbnailList = () => mainController.ThumbnailList;
            statusStrip.Items.Add(statusStripColorSpaceLabel);

            if (isMainWindow)
            {
                statusStrip.Items.Add(CreateStatusStripHost(new DAPLayoutStatusBarView(mainController)));
                statusStrip.Items.Add(CreateStatusStripHost(new DAPPaletteStatusBarView(mainController)));
            }
            statusStrip.ResumeLayout(true);

            // The label is copied to a local so the handlers and the Disposed cleanup all refer to
            // the instance created here, even if the field is reassigned later.
            DAPToolStripColorSpaceLabel colorSpaceLabel = statusStripColorSpaceLabel;
            // The count update is built once and reused both as a handler and from the selection
            // handler, so the same instance can be unsubscribed later.
            Action updateImageCount = () => statusStrip.BeginInvokeIfRequired(() => imageCountLabel?.UpdateImageCountLabel(mainController.ThumbnailList));
            // On a focus change, the XY/RGB label is retargeted to the focused thumbnail, or 0
            // when there is none, and the color-space label is told about the change. The image
            // count is refreshed on every selection change, whether or not the focus moved.
            Action<DSFImage, DSFImage[], JALLETORThumbnailSelectChangedArgs> thumbnailSelectChanged = (image, images, args) =>
            {
                if (args.IsFocusChanged)
                {
                    // 1 画像ずつのプレビューウィンドウ以外は、フォーカス画像の XY/RGB を表示する
                    if (!singlePreviewThumbnailID.HasValue)
                    {
                        xyrgbLabel.TargetThumbnailID = image == null ? 0 : image.ThumbnailID;
                    }
                    colorSpaceLabel.ThumbnailFocusChanged(image);
                }
                updateImageCount();
            };
            Action<bool> tooManyThumbnails = show => imageCountLabel?.ShowTooManyThumbnailsWarning(show);

            mainController.EventSetMousePointXYRGB.Notify += xyrgbLabel.UpdateMousePointXYRGB;
            mainController.EventThumbnailSelectChanged.Notify += thumbnailSelectChanged;
            mainController.NotifyReadyPropertyThumbnail += colorSpaceLabel.ThumbnailReadyProperty;
            mainController.NotifyPropertyChangedThumbnail += colorSpaceLabel.ThumbnailPropertyChanged;
            mainController.NotifyUpdateThumbnailCount += updateImageCount;
            mainController.EventTooManyThumbnails.Notify += tooManyThumbnails;
            // Unsubscribing uses the exact delegate instances held in the locals above. A lambda
            // written anew here would not compare equal to them and would leave the subscriptions
            // in place.
            this.Disposed += delegate
            {
                mainController.EventSetMousePointXYRGB.Notify -= xyrgbLabel.UpdateMousePointXYRGB;
                mainController.EventThumbnailSelectChanged.Notify -= thumbnailSelectChanged;
                mainController.NotifyReadyPropertyThumbnail -= colorSpaceLabel.ThumbnailReadyProperty;
                mainController.NotifyPropertyChangedThumbnail -= colorSpaceLabel.ThumbnailPropertyChanged;
                mainController.NotifyUpdateThumbnailCount -= updateImageCount;
                mainController.EventTooManyThumbnails.Notify -= tooManyThumbnails;
            };
        }

        /// <summary>
        /// ビューをステータスバーに載せる (ビューの大きさのまま)
        /// </summary>
        private static ToolStripControlHost CreateStatusStripHost(DAPView view)
        {
            // With AutoSize off and zero margin and padding, each hosted view keeps the size it
            // had when the host was created.
            return new ToolStripControlHost(view)
            {
                AutoSize = false,
                Size = view.Size,
                Margin = new Padding(0),
                Padding = new Padding(0),
            };
        }
    }
}
