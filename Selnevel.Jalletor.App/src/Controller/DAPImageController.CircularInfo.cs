/*
 * Writes a circular frame into the image controller's preview process and repaints the image.
 */
using Selnevel.Jalletor.Dsf.Image;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.Controller
{
    public partial class DAPImageController
    {
        /// <summary>
        /// 丸視野枠を設定する
        /// </summary>
        /// <param name="isChanging">ドラッグ中判断</param>
        /// <param name="circularInfo">丸視野枠</param>
        public void CropRotateSetCircularInfo(bool isChanging, JalletorCircularInfo circularInfo)
        {
            if (!ExistsPreviewProcess)
            {
                return;
            }
            // 確定時だけ変更を通知する
            var ret = ((DSFHandleObject)PreviewProcess).SetPropertyDataWithID(0x30103u, circularInfo, !isChanging);
            // The stored circularInfo changes only when the property write succeeds. The image is
            // repainted either way, and nothing happens at all without a preview process.
            if (IsOK(ret))
            {
                this.circularInfo = circularInfo;
            }
            Image.Invalidate();
        }
    }
}
