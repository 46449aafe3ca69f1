using System;
using System.Drawing;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    public partial class DAPVScrollbar : DAPScrollbar
    {
        /// <summary>
        /// 垂直滚动条的长度
        /// </summary>
        protected override int Length { get { return Height; } }
        /// <summary>
        /// 滑块开始位置
        /// </summary>
        protected override int ThumbBasePosition { get { return (ArrowHeight + ThumbMarginTop); } }
        /// <summary>
        /// 滑块的长度
        /// </summary>
        protected override int ThumbLength { get { return thumbInfo.ThumbRect.Height; } }
        /// <summary>
        /// 滑块滑动范围
        /// </summary>
        protected override int ThumbRange { get { return Length - ((ArrowHeight * 2) + ThumbMarginTop + ThumbMarginBottom); } }

        /// <summary>
        /// 初始化实例
        /// </summary>
        public DAPVScrollbar()
        {
            InitializeComponent();
            DoubleBuffered = true;
            Orientation = System.Windows.Forms.ScrollOrientation.VerticalScroll;
        }

        /// <summary>
        /// 设定背景矩形(高亮背景和滚动条背景)
        /// </summary>
        protected override void SetBgRect()
        {
            var bgRect = Rectangle.Empty;
            bgRect.X = 0;
            // 背景从上箭头的下方开始
            bgRect.Y = ArrowHeight;
            bgRect.Width = Common.Utility.DAPConst.VScrollbarWidth;
            // 去掉上下箭头的高度ArrowHeight*2
            bgRect.Height = Height - ArrowHeight * 2;
            // 设定控件宽度
            Width = bgRect.Width;
            bgInfo?.SetBgRect(bgRect);
        }

        /// <summary>
        /// 设定滑块矩形
        /// </summary>
        /// <param name="thumbLocation">滑块位置</param>
        /// <param name="thumbLength">滑块长度</param>
        protected override void SetThumbRect(int thumbLocation, int thumbLength)
        {
            thumbInfo.SetThumbRect(new Rectangle(ThumbMarginLeft, thumbLocation, Common.Utility.JALLETORConst.VScrollbarWidth - (ThumbMarginLeft + ThumbMarginRight), thumbLength));
        }

        /// <summary>
        /// 鼠标移动时滑块值改变
        /// </summary>
        /// <param name="mousePos">鼠标位置</param>
        protected override void ValueChangedWithMouseMove(Point mousePos)
        {
            // thumbInfo.MouseDownPos.Y 按下时滑块的y坐标, bgInfo.BgRect.Y 背景矩形y坐标, 滑块到背景的缩进
            var thumbPos = thumbInfo.MouseDownPos.Y - bgInfo.BgRect.Y - ThumbMarginTop;
            // 鼠标水平偏离不超过阈值时才跟随移动
            if (Math.Abs(mouseDownPos.X - mousePos.X) <= 130)
            {
                // mousePos.Y 鼠标位置y坐标, mouseDownPos.Y 鼠标按下位置y坐标
                var movedDis = mousePos.Y - mouseDownPos.Y;
                // 按下位置和当前鼠标位置之间的距离差
                thumbPos += movedDis;
            }
            SetThumbTrackValue(thumbPos);
        }

        /// <summary>
        /// 点击背景是否减少
        /// </summary>
        /// <param name="mousePos">鼠标位置</param>
        /// <returns>true：减少 false：不减少,则增加</returns>
        protected override bool IsDecreBgClick(Point mousePos)
        {
            // 在滑块上面，减少
            return mousePos.Y < thumbInfo.ThumbRect.Y;
        }

        /// <summary>
        /// 点击背景是否增加
        /// </summary>
        /// <param name="mousePos">鼠标位置</param>
        /// <returns>true: 增加 false：不增加,则减少</returns>
        protected override bool IsIncreBgClick(Point mousePos)
        {
            // 鼠标在滑块下面，增加
            return (thumbInfo.ThumbRect.Y + thumbInfo.ThumbRect.Height) < mousePos.Y;
        }
    }
}
