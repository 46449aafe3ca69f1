/*
 * Draws a horizontally stretchable image from a left cap, a stretched center strip and a right
 * cap, and fills a DAPBitmapButton with the resource bitmaps for its normal and selected states.
 * DrawSeparateImage lays the three pieces side by side across a given width, fitting each source
 * bitmap into a box sized by the ScaledWidth and ScaledHeight extensions. Each SetBitmapImage
 * method sets IsValiableWidth to true and then assigns a left, center and right bitmap to each of
 * eight state properties, 24 assignments in all. Resources are chosen by family (_20_ or _24_) and
 * by the button's position within a group (first, middle or last). The methods share no state and
 * can be called in any order, and calling a setter again overwrites all 24 image properties.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// Static helpers with no fields; each method works only on the arguments passed to it.
    /// </summary>
    public static class DAPImageUtility
    {
        /// <summary>
        /// 指定された画像を左・中央・右部分に分けて描画する
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="drawLocation">描画位置</param>
        /// <param name="drawWidth">描画幅</param>
        /// <param name="left">左部分</param>
        /// <param name="center">中央部分</param>
        /// <param name="right">右部分</param>
        public static void DrawSeparateImage(Graphics g, Point drawLocation, int drawWidth,
            Bitmap left, Bitmap center, Bitmap right)
        {
            // Saved so the caller's interpolation mode can be put back once all three pieces are
            // drawn.
            var oldInterpolationMode = g.InterpolationMode;
            // With a half-pixel offset, pixel centers sit at half coordinates, so nearest-neighbor
            // scaling maps source pixels onto whole destination pixels instead of shifting the
            // image by half a pixel at its edges.
            g.PixelOffsetMode = PixelOffsetMode.Half;
            // Nearest-neighbor copies source pixels without blending, so stretching the center
            // strip keeps hard pixel edges and does not smear in transparent pixels from beyond
            // the bitmap's border.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;

            // The left cap is drawn at drawLocation in a ScaledWidth by ScaledHeight box; the
            // source rectangle is the whole bitmap in pixels, so the entire bitmap is fitted into
            // that box.
            g.DrawImage(left, new Rectangle(drawLocation.X, drawLocation.Y,
                left.ScaledWidth(),
                left.ScaledHeight()),
                new Rectangle(0, 0, left.Width, left.Height), GraphicsUnit.Pixel);

            // The center starts right after the left cap and fills the space between the caps.
            // With drawWidth 100 and cap scaled widths of 6 and 8, it is drawn at X+6 with width
            // 100-(6+8)=86. Its height comes from the center bitmap alone. When drawWidth is no
            // larger than the two cap widths combined, the computed width is zero or negative.
            g.DrawImage(center, new Rectangle(drawLocation.X + left.ScaledWidth(), drawLocation.Y,
                drawWidth - (left.ScaledWidth() + right.ScaledWidth()), center.ScaledHeight()),
                new Rectangle(0, 0, center.Width, center.Height), GraphicsUnit.Pixel);

            // The right cap is anchored to the right end of drawWidth rather than placed after the
            // center. In the example above it starts at X+100-8=92, which is exactly where the
            // center ends (6+86), so the three pieces meet without gap or overlap.
            g.DrawImage(right, new Rectangle(drawLocation.X + drawWidth - right.ScaledWidth(), drawLocation.Y,
                right.ScaledWidth(), right.ScaledHeight()),
                new Rectangle(0, 0, right.Width, right.Height), GraphicsUnit.Pixel);

            // Restores the mode saved at the top; the three DrawImage calls above are the only
            // drawing done between the save and the restore.
            g.InterpolationMode = oldInterpolationMode;
        }

        /// <summary>
        ///　ボタンの画像をセットする
        /// </summary>
        /// <param name="button">SetBitmapImageを実行するbutton</param>
        public static void SetBitmapImage20(ref DAPBitmapButton button)
        {
            // Every setter in this class sets this flag to true. The button parameter is taken by
            // ref but is never reassigned, so the ref only forces callers to pass an assignable
            // variable rather than a property or an expression.
            button.IsValiableWidth = true;

            // Each state gets three pieces: the Center resource goes to the unsuffixed property
            // and the Left and Right resources go to the Left and Right properties. The disabled
            // normal state uses the D resources of the _20_ family.
            button.NormalDisableImage = Properties.Resources.Palette_Button_20_Center_D;
            button.NormalDisableImageLeft = Properties.Resources.Palette_Button_20_Left_D;
            button.NormalDisableImageRight = Properties.Resources.Palette_Button_20_Right_D;
            // The pressed normal state uses the C resources, and so does SelectDown further down,
            // so a pressed button shows the same bitmaps whether or not it is selected.
            button.NormalDownImage = Properties.Resources.Palette_Button_20_Center_C;
            button.NormalDownImageLeft = Properties.Resources.Palette_Button_20_Left_C;
            button.NormalDownImageRight = Properties.Resources.Palette_Button_20_Right_C;
            // Only the normal hover state uses the R resources; the selected hover state below
            // uses S instead.
            button.NormalHoverImage = Properties.Resources.Palette_Button_20_Center_R;
            button.NormalHoverImageLeft = Properties.Resources.Palette_Button_20_Left_R;
            button.NormalHoverImageRight = Properties.Resources.Palette_Button_20_Right_R;
            // The N resources are used only for the resting normal state.
            button.NormalImage = Properties.Resources.Palette_Button_20_Center_N;
            button.NormalImageLeft = Properties.Resources.Palette_Button_20_Left_N;
            button.NormalImageRight = Properties.Resources.Palette_Button_20_Right_N;
            // The S resources are shared by three selected states (disabled, hover and resting),
            // so a selected button looks the same on hover or when disabled, and only pressing
            // switches it to the C set.
            button.SelectDisableImage = Properties.Resources.Palette_Button_20_Center_S;
            button.SelectDisableImageLeft = Properties.Resources.Palette_Button_20_Left_S;
            button.SelectDisableImageRight = Properties.Resources.Palette_Button_20_Right_S;
            // This reuses the C set from NormalDown, as noted above.
            button.SelectDownImage = Properties.Resources.Palette_Button_20_Center_C;
            button.SelectDownImageLeft = Properties.Resources.Palette_Button_20_Left_C;
            button.SelectDownImageRight = Properties.Resources.Palette_Button_20_Right_C;
            // Same S bitmaps as SelectDisable and SelectImage, so hovering over a selected button
            // changes nothing visually.
            button.SelectHoverImage = Properties.Resources.Palette_Button_20_Center_S;
            button.SelectHoverImageLeft = Properties.Resources.Palette_Button_20_Left_S;
            button.SelectHoverImageRight = Properties.Resources.Palette_Button_20_Right_S;
            button.SelectImage = Properties.Resources.Palette_Button_20_Center_S;
            button.SelectImageLeft = Properties.Resources.Palette_Button_20_Left_S;
            button.SelectImageRight = Properties.Resources.Palette_Button_20_Right_S;
        }

        /// <summary>
        ///　ボタンの画像をセットする
        /// </summary>
        /// <param name="button">SetBitmapImageを実行するbutton</param>
        public static void SetBitmapImage24(ref DAPBitmapButton button)
        {
            // This has the same flag and the same state-to-suffix mapping as SetBitmapImage20;
            // only the resource family changes from _20_ to _24_.
            button.IsValiableWidth = true;

            // Disabled normal uses D, pressed uses C in both modes, normal hover uses R, resting
            // normal uses N, and the other selected states use S, as in the _20_ setter.
            button.NormalDisableImage = Properties.Resources.Palette_Button_24_Center_D;
            button.NormalDisableImageLeft = Properties.Resources.Palette_Button_24_Left_D;
            button.NormalDisableImageRight = Properties.Resources.Palette_Button_24_Right_D;
            button.NormalDownImage = Properties.Resources.Palette_Button_24_Center_C;
            button.NormalDownImageLeft = Properties.Resources.Palette_Button_24_Left_C;
            button.NormalDownImageRight = Properties.Resources.Palette_Button_24_Right_C;
            button.NormalHoverImage = Properties.Resources.Palette_Button_24_Center_R;
            button.NormalHoverImageLeft = Properties.Resources.Palette_Button_24_Left_R;
            button.NormalHoverImageRight = Properties.Resources.Palette_Button_24_Right_R;
            button.NormalImage = Properties.Resources.Palette_Button_24_Center_N;
            button.NormalImageLeft = Properties.Resources.Palette_Button_24_Left_N;
            button.NormalImageRight = Properties.Resources.Palette_Button_24_Right_N;
            // As in the _20_ setter, the selected disabled, hover and resting states all take the
            // _24_ S resources.
            button.SelectDisableImage = Properties.Resources.Palette_Button_24_Center_S;
            button.SelectDisableImageLeft = Properties.Resources.Palette_Button_24_Left_S;
            button.SelectDisableImageRight = Properties.Resources.Palette_Button_24_Right_S;
            button.SelectDownImage = Properties.Resources.Palette_Button_24_Center_C;
            button.SelectDownImageLeft = Properties.Resources.Palette_Button_24_Left_C;
            button.SelectDownImageRight = Properties.Resources.Palette_Button_24_Right_C;
            button.SelectHoverImage = Properties.Resources.Palette_Button_24_Center_S;
            button.SelectHoverImageLeft = Properties.Resources.Palette_Button_24_Left_S;
            button.SelectHoverImageRight = Properties.Resources.Palette_Button_24_Right_S;
            button.SelectImage = Properties.Resources.Palette_Button_24_Center_S;
            button.SelectImageLeft = Properties.Resources.Palette_Button_24_Left_S;
            button.SelectImageRight = Properties.Resources.Palette_Button_24_Right_S;
        }


        /// <summary>
        ///　ボタンの画像をセットする
        /// </summary>
        /// <param name="button">SetBitmapImageを実行するbutton</param>
        public static void SetBitmapImageGroupButtonCenter20(ref DAPBitmapButton button)
        {
            // This is the middle button of a group. Every piece comes from the GroupButton _20_
            // Default resources, with the same state-to-suffix mapping as the plain button
            // setters.
            button.IsValiableWidth = true;

            // All three pieces come from Default, so neither end is replaced by a First or Last
            // cap.
            button.NormalDisableImage = Properties.Resources.Palette_GroupButton_20_Default_Center_D;
            button.NormalDisableImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_D;
            button.NormalDisableImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_D;
            button.NormalDownImage = Properties.Resources.Palette_GroupButton_20_Default_Center_C;
            button.NormalDownImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_C;
            button.NormalDownImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_C;
            button.NormalHoverImage = Properties.Resources.Palette_GroupButton_20_Default_Center_R;
            button.NormalHoverImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_R;
            button.NormalHoverImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_R;
            button.NormalImage = Properties.Resources.Palette_GroupButton_20_Default_Center_N;
            button.NormalImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_N;
            button.NormalImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_N;
            // The selected states again share the S resources, and SelectDown below reuses C.
            button.SelectDisableImage = Properties.Resources.Palette_GroupButton_20_Default_Center_S;
            button.SelectDisableImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_S;
            button.SelectDisableImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_S;
            button.SelectDownImage = Properties.Resources.Palette_GroupButton_20_Default_Center_C;
            button.SelectDownImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_C;
            button.SelectDownImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_C;
            button.SelectHoverImage = Properties.Resources.Palette_GroupButton_20_Default_Center_S;
            button.SelectHoverImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_S;
            button.SelectHoverImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_S;
            button.SelectImage = Properties.Resources.Palette_GroupButton_20_Default_Center_S;
            button.SelectImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_S;
            button.SelectImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_S;
        }

        /// <summary>
        ///　ボタンの画像をセットする
        /// </summary>
        /// <param name="button">SetBitmapImageを実行するbutton</param>
        public static void SetBitmapImageGroupButtonFirst20(ref DAPBitmapButton button)
        {
            // This matches SetBitmapImageGroupButtonCenter20 except that every Left property takes
            // a First_Left resource. Only the left end differs; the center and right pieces stay
            // Default.
            button.IsValiableWidth = true;

            button.NormalDisableImage = Properties.Resources.Palette_GroupButton_20_Default_Center_D;
            // Each of the eight Left properties gets the First_Left resource with the same suffix
            // as its state, for example D here and C for the two pressed states.
            button.NormalDisableImageLeft = Properties.Resources.Palette_GroupButton_20_First_Left_D;
            // Right pieces stay Default, so this button joins the next group member the same way a
            // middle button does.
            button.NormalDisableImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_D;
            button.NormalDownImage = Properties.Resources.Palette_GroupButton_20_Default_Center_C;
            button.NormalDownImageLeft = Properties.Resources.Palette_GroupButton_20_First_Left_C;
            button.NormalDownImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_C;
            button.NormalHoverImage = Properties.Resources.Palette_GroupButton_20_Default_Center_R;
            button.NormalHoverImageLeft = Properties.Resources.Palette_GroupButton_20_First_Left_R;
            button.NormalHoverImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_R;
            button.NormalImage = Properties.Resources.Palette_GroupButton_20_Default_Center_N;
            button.NormalImageLeft = Properties.Resources.Palette_GroupButton_20_First_Left_N;
            button.NormalImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_N;
            button.SelectDisableImage = Properties.Resources.Palette_GroupButton_20_Default_Center_S;
            button.SelectDisableImageLeft = Properties.Resources.Palette_GroupButton_20_First_Left_S;
            button.SelectDisableImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_S;
            button.SelectDownImage = Properties.Resources.Palette_GroupButton_20_Default_Center_C;
            button.SelectDownImageLeft = Properties.Resources.Palette_GroupButton_20_First_Left_C;
            button.SelectDownImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_C;
            button.SelectHoverImage = Properties.Resources.Palette_GroupButton_20_Default_Center_S;
            button.SelectHoverImageLeft = Properties.Resources.Palette_GroupButton_20_First_Left_S;
            button.SelectHoverImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_S;
            button.SelectImage = Properties.Resources.Palette_GroupButton_20_Default_Center_S;
            button.SelectImageLeft = Properties.Resources.Palette_GroupButton_20_First_Left_S;
            button.SelectImageRight = Properties.Resources.Palette_GroupButton_20_Default_Right_S;
        }

        /// <summary>
        ///　ボタンの画像をセットする
        /// </summary>
        /// <param name="button">SetBitmapImageを実行するbutton</param>
        public static void SetBitmapImageGroupButtonLast20(ref DAPBitmapButton button)
        {
            // This mirrors the First variant: every Right property takes a Last_Right resource,
            // while the left and center pieces stay Default.
            button.IsValiableWidth = true;

            button.NormalDisableImage = Properties.Resources.Palette_GroupButton_20_Default_Center_D;
            button.NormalDisableImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_D;
            // Each of the eight Right properties gets the Last_Right resource with the same suffix
            // as its state.
            button.NormalDisableImageRight = Properties.Resources.Palette_GroupButton_20_Last_Right_D;
            button.NormalDownImage = Properties.Resources.Palette_GroupButton_20_Default_Center_C;
            // Left pieces stay Default, so the joint with the previous group member matches that
            // of a middle button.
            button.NormalDownImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_C;
            button.NormalDownImageRight = Properties.Resources.Palette_GroupButton_20_Last_Right_C;
            button.NormalHoverImage = Properties.Resources.Palette_GroupButton_20_Default_Center_R;
            button.NormalHoverImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_R;
            button.NormalHoverImageRight = Properties.Resources.Palette_GroupButton_20_Last_Right_R;
            button.NormalImage = Properties.Resources.Palette_GroupButton_20_Default_Center_N;
            button.NormalImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_N;
            button.NormalImageRight = Properties.Resources.Palette_GroupButton_20_Last_Right_N;
            button.SelectDisableImage = Properties.Resources.Palette_GroupButton_20_Default_Center_S;
            button.SelectDisableImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_S;
            button.SelectDisableImageRight = Properties.Resources.Palette_GroupButton_20_Last_Right_S;
            button.SelectDownImage = Properties.Resources.Palette_GroupButton_20_Default_Center_C;
            button.SelectDownImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_C;
            button.SelectDownImageRight = Properties.Resources.Palette_GroupButton_20_Last_Right_C;
            button.SelectHoverImage = Properties.Resources.Palette_GroupButton_20_Default_Center_S;
            button.SelectHoverImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_S;
            button.SelectHoverImageRight = Properties.Resources.Palette_GroupButton_20_Last_Right_S;
            button.SelectImage = Properties.Resources.Palette_GroupButton_20_Default_Center_S;
            button.SelectImageLeft = Properties.Resources.Palette_GroupButton_20_Default_Left_S;
            button.SelectImageRight = Properties.Resources.Palette_GroupButton_20_Last_Right_S;
        }


        /// <summary>
        ///　ボタンの画像をセットする
        /// </summary>
        /// <param name="button">SetBitmapImageを実行するbutton</param>
        public static void SetBitmapImageGroupButtonCenter24(ref DAPBitmapButton button)
        {
            // This is the _24_ counterpart of SetBitmapImageGroupButtonCenter20, with an identical
            // mapping, and every piece comes from the Default resources.
            button.IsValiableWidth = true;

            button.NormalDisableImage = Properties.Resources.Palette_GroupButton_24_Default_Center_D;
            button.NormalDisableImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_D;
            button.NormalDisableImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_D;
            button.NormalDownImage = Properties.Resources.Palette_GroupButton_24_Default_Center_C;
            button.NormalDownImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_C;
            button.NormalDownImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_C;
            button.NormalHoverImage = Properties.Resources.Palette_GroupButton_24_Default_Center_R;
            button.NormalHoverImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_R;
            button.NormalHoverImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_R;
            button.NormalImage = Properties.Resources.Palette_GroupButton_24_Default_Center_N;
            button.NormalImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_N;
            button.NormalImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_N;
            button.SelectDisableImage = Properties.Resources.Palette_GroupButton_24_Default_Center_S;
            button.SelectDisableImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_S;
            button.SelectDisableImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_S;
            button.SelectDownImage = Properties.Resources.Palette_GroupButton_24_Default_Center_C;
            button.SelectDownImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_C;
            button.SelectDownImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_C;
            button.SelectHoverImage = Properties.Resources.Palette_GroupButton_24_Default_Center_S;
            button.SelectHoverImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_S;
            button.SelectHoverImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_S;
            button.SelectImage = Properties.Resources.Palette_GroupButton_24_Default_Center_S;
            button.SelectImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_S;
            button.SelectImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_S;
        }

        /// <summary>
        ///　ボタンの画像をセットする
        /// </summary>
        /// <param name="button">SetBitmapImageを実行するbutton</param>
        public static void SetBitmapImageGroupButtonFirst24(ref DAPBitmapButton button)
        {
            // This is the _24_ counterpart of SetBitmapImageGroupButtonFirst20: only the Left
            // properties take First_Left resources.
            button.IsValiableWidth = true;

            button.NormalDisableImage = Properties.Resources.Palette_GroupButton_24_Default_Center_D;
            // First_Left with the D suffix for the disabled normal left piece; the other seven
            // states follow the same pattern.
            button.NormalDisableImageLeft = Properties.Resources.Palette_GroupButton_24_First_Left_D;
            button.NormalDisableImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_D;
            button.NormalDownImage = Properties.Resources.Palette_GroupButton_24_Default_Center_C;
            button.NormalDownImageLeft = Properties.Resources.Palette_GroupButton_24_First_Left_C;
            button.NormalDownImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_C;
            button.NormalHoverImage = Properties.Resources.Palette_GroupButton_24_Default_Center_R;
            button.NormalHoverImageLeft = Properties.Resources.Palette_GroupButton_24_First_Left_R;
            button.NormalHoverImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_R;
            button.NormalImage = Properties.Resources.Palette_GroupButton_24_Default_Center_N;
            button.NormalImageLeft = Properties.Resources.Palette_GroupButton_24_First_Left_N;
            button.NormalImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_N;
            button.SelectDisableImage = Properties.Resources.Palette_GroupButton_24_Default_Center_S;
            button.SelectDisableImageLeft = Properties.Resources.Palette_GroupButton_24_First_Left_S;
            button.SelectDisableImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_S;
            button.SelectDownImage = Properties.Resources.Palette_GroupButton_24_Default_Center_C;
            button.SelectDownImageLeft = Properties.Resources.Palette_GroupButton_24_First_Left_C;
            button.SelectDownImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_C;
            button.SelectHoverImage = Properties.Resources.Palette_GroupButton_24_Default_Center_S;
            button.SelectHoverImageLeft = Properties.Resources.Palette_GroupButton_24_First_Left_S;
            button.SelectHoverImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_S;
            button.SelectImage = Properties.Resources.Palette_GroupButton_24_Default_Center_S;
            button.SelectImageLeft = Properties.Resources.Palette_GroupButton_24_First_Left_S;
            button.SelectImageRight = Properties.Resources.Palette_GroupButton_24_Default_Right_S;
        }

        /// <summary>
        ///　ボタンの画像をセットする
        /// </summary>
        /// <param name="button">SetBitmapImageを実行するbutton</param>
        public static void SetBitmapImageGroupButtonLast24(ref DAPBitmapButton button)
        {
            // This is the _24_ counterpart of SetBitmapImageGroupButtonLast20: only the Right
            // properties take Last_Right resources.
            button.IsValiableWidth = true;

            button.NormalDisableImage = Properties.Resources.Palette_GroupButton_24_Default_Center_D;
            button.NormalDisableImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_D;
            // Last_Right with the D suffix for the disabled normal right piece; the other seven
            // states follow the same pattern.
            button.NormalDisableImageRight = Properties.Resources.Palette_GroupButton_24_Last_Right_D;
            button.NormalDownImage = Properties.Resources.Palette_GroupButton_24_Default_Center_C;
            button.NormalDownImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_C;
            button.NormalDownImageRight = Properties.Resources.Palette_GroupButton_24_Last_Right_C;
            button.NormalHoverImage = Properties.Resources.Palette_GroupButton_24_Default_Center_R;
            button.NormalHoverImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_R;
            button.NormalHoverImageRight = Properties.Resources.Palette_GroupButton_24_Last_Right_R;
            button.NormalImage = Properties.Resources.Palette_GroupButton_24_Default_Center_N;
            button.NormalImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_N;
            button.NormalImageRight = Properties.Resources.Palette_GroupButton_24_Last_Right_N;
            button.SelectDisableImage = Properties.Resources.Palette_GroupButton_24_Default_Center_S;
            button.SelectDisableImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_S;
            button.SelectDisableImageRight = Properties.Resources.Palette_GroupButton_24_Last_Right_S;
            button.SelectDownImage = Properties.Resources.Palette_GroupButton_24_Default_Center_C;
            button.SelectDownImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_C;
            button.SelectDownImageRight = Properties.Resources.Palette_GroupButton_24_Last_Right_C;
            button.SelectHoverImage = Properties.Resources.Palette_GroupButton_24_Default_Center_S;
            button.SelectHoverImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_S;
            button.SelectHoverImageRight = Properties.Resources.Palette_GroupButton_24_Last_Right_S;
            button.SelectImage = Properties.Resources.Palette_GroupButton_24_Default_Center_S;
            button.SelectImageLeft = Properties.Resources.Palette_GroupButton_24_Default_Left_S;
            button.SelectImageRight = Properties.Resources.Palette_GroupButton_24_Last_Right_S;
        }

      /// <summary>
      /// ボタンの画像をセットする
      /// </summary>
      public static void SetBitmapImageButtonLeft24(ref DAPBitmapButton button)
        {
            // This follows SetBitmapImage24 for the left and center pieces, but each Right
            // property gets the Center resource of the same state, so no right cap bitmap is
            // assigned to any state.
            button.IsValiableWidth = true;

            button.NormalDisableImage = Properties.Resources.Palette_Button_24_Center_D;
            button.NormalDisableImageLeft = Properties.Resources.Palette_Button_24_Left_D;
            // The right slot reuses the center bitmap, so NormalDisableImageRight is the same
            // resource as NormalDisableImage.
            button.NormalDisableImageRight = Properties.Resources.Palette_Button_24_Center_D;
            button.NormalDownImage = Properties.Resources.Palette_Button_24_Center_C;
            button.NormalDownImageLeft = Properties.Resources.Palette_Button_24_Left_C;
            button.NormalDownImageRight = Properties.Resources.Palette_Button_24_Center_C;
            button.NormalHoverImage = Properties.Resources.Palette_Button_24_Center_R;
            button.NormalHoverImageLeft = Properties.Resources.Palette_Button_24_Left_R;
            button.NormalHoverImageRight = Properties.Resources.Palette_Button_24_Center_R;
            button.NormalImage = Properties.Resources.Palette_Button_24_Center_N;
            button.NormalImageLeft = Properties.Resources.Palette_Button_24_Left_N;
            button.NormalImageRight = Properties.Resources.Palette_Button_24_Center_N;
            // The selected states follow the same S and C mapping as SetBitmapImage24, and their
            // right pieces are again the Center resources.
            button.SelectDisableImage = Properties.Resources.Palette_Button_24_Center_S;
            button.SelectDisableImageLeft = Properties.Resources.Palette_Button_24_Left_S;
            button.SelectDisableImageRight = Properties.Resources.Palette_Button_24_Center_S;
            button.SelectDownImage = Properties.Resources.Palette_Button_24_Center_C;
            button.SelectDownImageLeft = Properties.Resources.Palette_Button_24_Left_C;
            button.SelectDownImageRight = Properties.Resources.Palette_Button_24_Center_C;
            button.SelectHoverImage = Properties.Resources.Palette_Button_24_Center_S;
            button.SelectHoverImageLeft = Properties.Resources.Palette_Button_24_Left_S;
            button.SelectHoverImageRight = Properties.Resources.Palette_Button_24_Center_S;
            button.SelectImage = Properties.Resources.Palette_Button_24_Center_S;
            button.SelectImageLeft = Properties.Resources.Palette_Button_24_Left_S;
            // This is the last of the 24 assignments; as with the others, SelectImageRight repeats
            // the center S resource instead of using Palette_Button_24_Right_S.
            button.SelectImageRight = Properties.Resources.Palette_Button_24_Center_S;
        }
    }
}
