/*
 * Serves as the WPF view model for a single-image development window. Initialize reads the file
 * path and window handles from the command line, starts a DPRAWProcess on that file, creates a
 * MainWindow bound to this object, and restores window placement and display options from an XML
 * user-settings file. Most settable properties write through to the shared _process object, raise
 * change notifications, and reach the window's controls through _mainWindow. Selection rectangles
 * move between three coordinate spaces: full image pixels, the fitted preview size, and the fit
 * scroll viewer's area. The _Convert helpers and the Commit methods translate between them.
 * Initialize must run before any member that touches _mainWindow, and Terminate clears both the
 * window reference and the process.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using DAPStrings.Properties;
using SystemInformation = System.Windows.Forms.SystemInformation;

using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.Jalletor4DPRAWTool
{
  /// <summary>
  /// Bridges the bound window and the process object. Most setters both update _process and push
  /// redraws or margin recalculations into the window, so setting one property can cascade into
  /// several others.
  /// </summary>
  public class MainViewModel : INotifyPropertyChanged
  {
    #region C/C++印加

    /// <summary>
    /// Holds user32 P/Invoke signatures for reading and writing a window's long values.
    /// SetResizeStyle picks the 32-bit pair or the pointer-sized pair at run time according to
    /// IntPtr.Size.
    /// </summary>
    static class NativeMethods
    {
      [DllImport("user32", CharSet = CharSet.Auto)]
      public static extern int GetWindowLong(
          HandleRef window, int index);

      [DllImport("user32", CharSet = CharSet.Auto)]
      public static extern int SetWindowLong(
          HandleRef window, int index, int value);

      [DllImport("user32", CharSet = CharSet.Auto)]
      public static extern IntPtr GetWindowLongPtr(
          HandleRef window, int index);

      [DllImport("user32", CharSet = CharSet.Auto)]
      public static extern IntPtr SetWindowLongPtr(
          HandleRef window, int index, IntPtr value);
    }

    // このスタイルを設定するとウィンドウの最小化ボタンが表示されず、
    // いかなるサイズやリサイズ方法でもウィンドウサイズのリサイズ時にちらつきが起こりにくくなるために設定する。
    private const int GWL_STYLE = -16;
    /// <summary>
    /// SetResizeStyle masks this bit out of the value read with GWL_STYLE and writes the result
    /// back, so the window loses its minimize box.
    /// </summary>
    private const int WS_MINIMIZEBOX = 131072;

    #endregion

    #region コンストラクター

    /// <summary>
    /// コンストラクター
    /// </summary>
    /// 
    public MainViewModel()
    {
    }

    #endregion

    #region プロパティー

    /// <summary>
    /// Switches zoom display on or off. Turning it on closes any range selection and recentres the
    /// view. Turning it off also leaves actual-pixels mode and re-applies the border margin.
    /// </summary>
    public bool IsZoomMode
    {
      get
      {
        return _isZoomMode;
      }
      set
      {
        _isZoomMode = value;
        // The notification is raised before the side effects below, so bindings already see the
        // new mode while the selection and scroll adjustments run.
        NotifyPropertyChanged();
        if( true == value )
        {
          // 範囲選択モードを終了。
          if( true == IsSelectingDPBoProcessRect ) { CommitDPBoProcessRect(); }
          else if( true == IsSelectingDPGoProcessRect ) { CommitDPGoProcessRect(); }

          // IsMouseZoom is set elsewhere when zoom starts from a mouse position. Only keyboard or
          // button entry recentres here.
          if( false == IsMouseZoom )
          {
            // マウスが画像上にない場合は、中央が表示されるようスクロールを調整。
            Size originalImageSize = _process.ImageSize;
            Point imageCenter = new Point();
            if( true == IsActualPixelsMode )
            {
              ScrollViewer scrollViewer = _mainWindow.ActualPixelsScrollViewer;
              Size actualPixelsImageSize = new Size( _mainWindow.ActualPixelsImage.Width,
                                                     _mainWindow.ActualPixelsImage.Height );
              Point imageMarginCenter = new Point( scrollViewer.HorizontalOffset + scrollViewer.ViewportWidth / 2,
                                                   scrollViewer.VerticalOffset + scrollViewer.ViewportHeight / 2 );
              // The displayed-to-original ratio maps the viewport centre back to image pixels.
              // Example: a 12000-wide displayed image over a 6000-wide original gives 2, and a
              // horizontal offset of 1000 plus half of a 600 viewport gives 1300, which becomes
              // image X 650.
              double xMagnitude = actualPixelsImageSize.Width / originalImageSize.Width;
              double yMagnitude = actualPixelsImageSize.Height / originalImageSize.Height;
              imageCenter.X = imageMarginCenter.X / xMagnitude;
              imageCenter.Y = imageMarginCenter.Y / yMagnitude;
            }
            else
            {
              // Outside actual-pixels mode the image centre is used. For a 6000 x 4000 image the
              // focus point is (3000, 2000).
              imageCenter.X = originalImageSize.Width / 2;
              imageCenter.Y = originalImageSize.Height / 2;
            }
            _mainWindow.FocusOnPositionAtActualPixelsImage( imageCenter );
          }

          // IsZoomMode is already true at this point, so the IsSelecting setters called below skip
          // their own Commit call and only clear the flag and status text.
          if( true == IsSelectingDPBoProcessRect )
          {
            IsSelectingDPBoProcessRect = false;
          }
          if( true == IsSelectingDPGoProcessRect )
          {
            IsSelectingDPGoProcessRect = false;
          }
          _mainWindow.ActualPixelsImage.InvalidateVisual();
        }
        else
        {
          // Leaving zoom always drops actual-pixels mode, whatever it was before.
          IsActualPixelsMode = false;

          // 境界線の表示状態を戻す。
          if( true == DPBoState )
          {
            // Re-assigning true re-runs the DPBoState setter, which sets IsBoBorderSelectingMargin
            // again and so recomputes SelectingMargin for the fitted view.
            if( true == IsBoBorderSelectingMargin )
            {
              // 通常サイズに戻してからOnPropertyChangedを発生させて、
              // マージン設定を再実行させる。
              DPBoState = true;
            }
          }
          else if( true == DPGoState )
          {
            // Same re-assignment as above, for DPGo. It recomputes the margin from
            // DPGoProcessRect.
            if( true == IsGoBorderSelectingMargin )
            {
              // 通常サイズに戻してからOnPropertyChangedを発生させて、
              // マージン設定を再実行させる。
              DPGoState = true;
            }
          }
        }
      }
    }

    /// <summary>
    /// Index into _previewRatios, so values must be 0 to 3. The same value plus one is used
    /// elsewhere as the scroll offset divisor.
    /// </summary>
    public int ZoomMode
    {
      get
      {
        return _ZoomMode;
      }
      set
      {
        _ZoomMode = value;
        // The field is stored before the array lookup, so an out-of-range value is kept even
        // though the lookup then throws.
        _mainWindow.ActualPixelsImage.PreviewRatio = _previewRatios[value];
        _mainWindow.ActualPixelsImage.InvalidateVisual();
        // The value is always written to UserSettings, even before initialization. The write into
        // _process and the toggle-button check only happen once IsInitialized is true, so the
        // startup defaults never reach the process.
        NotifyPropertyChanged();

        // ZoomModeの初期値を保存をしないように対応。
        if( true == IsInitialized )
        {
          // プロダクトにZoomModeを記録する。
          _process.ZoomMode = value;

          // ZoomModeの指定ボタンを選択状態にする。 
          _mainWindow.ZoomToggleButton.IsChecked = true;
        }

        // ユーザー設定に記録する。
        UserSettings.ZoomModeState = value;
      }
    }

    /// <summary>
    /// Plain flag without change notification. It is read only by the IsZoomMode setter to decide
    /// whether the view needs recentring.
    /// </summary>
    public bool IsMouseZoom
    {
      get
      {
        return _isMouseZoom;
      }
      set
      {
        _isMouseZoom= value;
      }
    }

    /// <summary>
    /// Rectangle in original image pixels, drawn dashed by _OnRenderOverlay while a selection is
    /// running. It is seeded from the process rectangle when a selection starts and copied back
    /// when it ends.
    /// </summary>
    public Rect SelectingRectOnImage
    {
      get
      {
        return _selectingRectOnImage;
      }
      set
      {
        _selectingRectOnImage = value;
        // Only the fitted view is repainted and no change notification is raised, because the
        // overlay reads the value directly while drawing.
        _mainWindow.FitOnWindowImage.InvalidateVisual();
      }
    }

    /// <summary>
    /// DPFoState, DPBoState and DPGoState are kept mutually exclusive. Turning this one on switches
    /// the other two off through their setters, which also clears their border margins and
    /// repaints.
    /// </summary>
    public bool DPFoState
    {
      get
      {
        return _process.DPFoState;
      }
      set
      {
        // The process value is written first, so the other setters see DPFo already enabled while
        // they run.
        _process.DPFoState = value;

        if( true == value )
        {
          if( true == DPBoState ) { DPBoState = false; }
          if( true == DPGoState ) { DPGoState = false; }
        }

        NotifyPropertyChanged();

        // Any DPFo change ends a running DPBo selection, which commits the margin unless zoom is
        // active.
        if( true == IsSelectingDPBoProcessRect )
        {
          IsSelectingDPBoProcessRect = false;
        }
      }
    }

    /// <summary>
    /// The getter has side effects. It splits the signed process value into the two non-negative
    /// properties on every read. Example: -0.3 gives Front 0.3 and Back 0, 0.5 gives Front 0 and
    /// Back 0.5, and 0 gives both 0.
    /// </summary>
    public double DPFoShift
    {
      get
      {
        // ポジション:-1、左倍率:0、右倍率:1。
        if( 0 <= _process.DPFoShift )
        {
          DPFoShiftFront = 0;
          DPFoShiftBack = _process.DPFoShift;
        }

        // フロント:1、左倍率:-1、右倍率:0。
        else 
        {
          DPFoShiftFront = Math.Abs( _process.DPFoShift );
          DPFoShiftBack = 0;
        }

        return _process.DPFoShift;
      }
      set
      {
        _process.DPFoShift = value;
        NotifyPropertyChanged();

        // Ending the selection before the split below follows the same pattern as every other
        // recipe setter.
        if( true == IsSelectingDPBoProcessRect )
        {
          IsSelectingDPBoProcessRect = false;
        }

        // ポジション:-1、左倍率:0、右倍率:1。
        if( 0 <= value )
        {
          DPFoShiftFront = 0;
          DPFoShiftBack = value;
        }

        // フロント:1、左倍率:-1、右倍率:0。
        else
        {
          DPFoShiftFront = Math.Abs( value );
          DPFoShiftBack = 0;
        }
      }
    }

    /// <summary>
    /// Holds only the non-negative part of DPFoShift. Setting it directly does not change _process.
    /// </summary>
    public double DPFoShiftBack
    {
      get
      {
        return _DPFoShiftBack;
      }
      set
      {
        _DPFoShiftBack = value;
        NotifyPropertyChanged();
      }
    }

    /// <summary>
    /// Holds the magnitude of a negative DPFoShift. Like DPFoShiftBack, it is display-only.
    /// </summary>
    public double DPFoShiftFront
    {
      get
      {
        return _DPFoShiftFront;
      }
      set
      {
        _DPFoShiftFront = value;
        NotifyPropertyChanged();
      }
    }

    /// <summary>
    /// Writes straight to the process. Like the other recipe values, it ends a running DPBo
    /// selection.
    /// </summary>
    public double DPFoStrength
    {
      get
      {
        return _process.DPFoStrength;
      }
      set
      {
        _process.DPFoStrength = value;
        NotifyPropertyChanged();

        if( true == IsSelectingDPBoProcessRect )
        {
          IsSelectingDPBoProcessRect = false;
        }
      }
    }

    /// <summary>
    /// Enables or disables the DPBo adjustment, disables the other two modes when enabled, and
    /// decides whether the border overlay is shown.
    /// </summary>
    public bool DPBoState
    {
      get
      {
        return _process.DPBoState;
      }
      set
      {
        // Written to the process before the exclusivity checks, unlike DPGoState, which writes
        // after its side effects.
        _process.DPBoState = value;

        if( true == value )
        {
          if( true == DPFoState ) { DPFoState = false; }
          if( true == DPGoState ) { DPGoState = false; }
        }

        NotifyPropertyChanged();

        // Only switching DPBo off ends a selection. Re-enabling while a selection runs keeps it.
        if( ( true == IsSelectingDPBoProcessRect ) &&
            ( false == value ) )
        {
          IsSelectingDPBoProcessRect = false;
        }

        // The border overlay follows the state: off always hides it, and on restores it only when
        // DPBoBorderState is true.
        if( false == value )
        {
          IsBoBorderSelectingMargin = false;
        }
        // 境界線をユーザー設定に従って復帰する。
        else if( true == DPBoBorderState )
        {
          IsBoBorderSelectingMargin = true;
        }

        // Both views are repainted because the overlay handler draws the DPBo rectangle on
        // whichever view is rendering.
        _mainWindow.FitOnWindowImage.InvalidateVisual();
        _mainWindow.ActualPixelsImage.InvalidateVisual();
      }
    }

    /// <summary>
    /// Border visibility for DPBo. It is kept in a local field, defaulting to true, mirrored into
    /// the process, and saved to UserSettings on every set.
    /// </summary>
    public bool DPBoBorderState
    {
      get
      {
        return _DPBoBorderState;
      }
      set
      {
        _DPBoBorderState = value;
        _process.DPBoBorderState = value;
        NotifyPropertyChanged();

        if( true == IsInitialized )
        {
          // While zoomed, the visible scroll region is converted back to pre-zoom units before
          // re-preparing. Example: ZoomMode 1 gives ratio 2, so a horizontal offset of 2000
          // becomes 1000. PrepareActualPixelsImageForRect does nothing unless actual-pixels mode
          // is on.
          if( true == IsZoomMode )
          {
            // 拡大表示時は、境界領域表示の有無によって画像に余白を付けて調整する。
            int ratio = ZoomMode + 1;
            Rect targetRect = new Rect( _mainWindow.ActualPixelsScrollViewer.HorizontalOffset / ratio,
                                        _mainWindow.ActualPixelsScrollViewer.VerticalOffset / ratio,
                                        _mainWindow.ActualPixelsScrollViewer.ViewportWidth / ratio,
                                        _mainWindow.ActualPixelsScrollViewer.ViewportHeight / ratio );
            PrepareActualPixelsImageForRect( targetRect );
          }
        }

        // 境界線表示切り替え。
        IsBoBorderSelectingMargin = value;

        // 境界線表示設定をユーザー設定に記録する。
        UserSettings.DPBoBorderState = value;

        // Repainting both views shows or hides the border right away, because _OnRenderOverlay
        // checks DPBoBorderState.
        _mainWindow.FitOnWindowImage.InvalidateVisual();
        _mainWindow.ActualPixelsImage.InvalidateVisual();
      }
    }

    /// <summary>
    /// Plain stored copy of the last committed or recorded DPBo rectangle in image pixels, without
    /// change notification.
    /// </summary>
    public Rect DPBoSelectedRect
    {
      get
      {
        return _DPBoSelectedRect;
      }
      set
      {
        _DPBoSelectedRect = value;
      }
    }

    /// <summary>
    /// 現像処理を行う範囲(原寸)のプロパティー
    /// </summary>
    public Rect DPBoProcessRect
    {
      // Image-pixel rectangle kept by the process. Assigning it also ends a running selection.
      get
      {
        return _process.DPBoProcessRect;
      }
      set
      {
        _process.DPBoProcessRect = value;
        NotifyPropertyChanged();

        if( true == IsSelectingDPBoProcessRect )
        {
          IsSelectingDPBoProcessRect = false;
        }
      }
    }

    /// <summary>
    /// 現像処理範囲(原寸)を選択中かを示すプロパティー
    /// </summary>
    public bool IsSelectingDPBoProcessRect
    {
      // Starting a selection converts the stored rectangle into a Thickness around the fitted
      // view. Ending it writes the result back into the process.
      get
      {
        return _isSelectingDPBoProcessRect;
      }
      set
      {
        _isSelectingDPBoProcessRect = value;
        NotifyPropertyChanged();

        // Range selection works on the fitted view, so actual-pixels mode is turned off and the
        // zoom toggle is unchecked.
        if( ( true == value ) &&
            ( true == IsActualPixelsMode ) )
        {
          // 範囲選択モード開始時に原寸モードの場合は解除。
          _mainWindow.ZoomToggleButton.IsChecked = false;
          IsActualPixelsMode = false;
        }

        // The stored image-pixel rectangle goes through fit size and then scroll-viewer area. The
        // right and bottom margins are the distances from the rectangle to the viewer's far edges.
        // Example: ActualWidth 800 and an area rect with Left 100 and Right 400 give a margin Left
        // of 100 and a Right of 400.
        if( true == value )
        {
          // 変換
          Rect fitRect = _ConvertRectToFit( _process.DPBoProcessRect );

          // マージンを設定。
          Rect targetRect = _ConvertRectToAreaView( fitRect );
          SelectingMargin = new Thickness( targetRect.Left,                                           // left
                                           targetRect.Top,                                            // top
                                           _mainWindow.FitOnWindowScrollViewer.ActualWidth - targetRect.Right,   // right
                                           _mainWindow.FitOnWindowScrollViewer.ActualHeight - targetRect.Bottom ); // bottom

          // 範囲選択モードの開始通知を表示する。
          StatusBarMessage = Resources.LOCAL1286;
        }
        else
        {
          // On exit, the status text is cleared. Unless zoom is active, the current margin is
          // committed into the process rectangle.
          StatusBarMessage = "";

          if( false == IsZoomMode )
          {
            // 値をDPBoProcessRectに設定。
            CommitDPBoProcessRect();
          }
        }

        // IsSelectingMargin mirrors this flag so the window can show the draggable margin.
        IsSelectingMargin = value;

        // On exit, the process rectangle is finally set from SelectingRectOnImage, after any
        // commit above. The value stored last is therefore SelectingRectOnImage.
        if( true == value )
        {
          SelectingRectOnImage = _process.DPBoProcessRect;
        }
        else
        {
          _process.DPBoProcessRect = SelectingRectOnImage;
        }

        _mainWindow.FitOnWindowImage.InvalidateVisual();
      }
    }

    /// <summary>
    /// 視点位置のプロパティー
    /// </summary>
    public double DPBoViewPoint
    {
      // Like DPFoShift, the getter splits the signed value on each read. Negative values go to
      // Left as a magnitude and zero or positive values go to Right. Example: -2 gives Left 2 and
      // Right 0.
      get
      {
        // ポジション:-1、左倍率:0、右倍率:1
        if( _process.DPBoViewPoint >= 0 )
        {
          DPBoViewPointLeft = 0;
          DPBoViewPointRight = _process.DPBoViewPoint;
        }

        // フロント:1、左倍率:-1、右倍率:0
        else 
        {
          DPBoViewPointLeft = Math.Abs( _process.DPBoViewPoint );
          DPBoViewPointRight = 0;
        }

        return _process.DPBoViewPoint;
      }
      set
      {
        _process.DPBoViewPoint = value;
        NotifyPropertyChanged();

        // Any view-point change ends a running DPBo selection before the split is updated.
        if( true == IsSelectingDPBoProcessRect )
        {
          IsSelectingDPBoProcessRect = false;
        }

        // ポジション:-1、左倍率:0、右倍率:1
        if( value >= 0 )
        {
          DPBoViewPointLeft = 0;
          DPBoViewPointRight = value;
        }

        // フロント:1、左倍率:-1、右倍率:0
        else
        {
          DPBoViewPointLeft = Math.Abs( value );
          DPBoViewPointRight = 0;
        }
      }
    }

    /// <summary>
    /// Display-only magnitude of a negative DPBoViewPoint. Setting it does not reach the process.
    /// </summary>
    public double DPBoViewPointLeft
    {
      get
      {
        return _DPBoViewPointLeft;
      }
      set
      {
        _DPBoViewPointLeft = value;
        NotifyPropertyChanged();
      }
    }

    /// <summary>
    /// Display-only non-negative DPBoViewPoint. Setting it does not reach the process.
    /// </summary>
    public double DPBoViewPointRight
    {
      get
      {
        return _DPBoViewPointRight;
      }
      set
      {
        _DPBoViewPointRight = value;
        NotifyPropertyChanged();
      }
    }

    /// <summary>
    /// Sharpness settings write straight to the process. Each change ends a running DPBo selection.
    /// </summary>
    public bool SharpnessState
    {
      get
      {
        return _process.SharpnessState;
      }
      set
      {
        _process.SharpnessState = value;
        NotifyPropertyChanged();

        if( true == IsSelectingDPBoProcessRect )
        {
          IsSelectingDPBoProcessRect = false;
        }
      }
    }

    public int SharpnessMode
    {
      get
      {
        return _process.SharpnessMode;
      }
      set
      {
        _process.SharpnessMode = value;
        NotifyPropertyChanged();
        // Sharpness reads a different process value depending on the mode, so its binding is told
        // to re-read it as well.
        NotifyPropertyChanged( "Sharpness" );

        if( true == IsSelectingDPBoProcessRect )
        {
          IsSelectingDPBoProcessRect = false;
        }
      }
    }

    public double Sharpness
    {
      get
      {
        double sharpness = 0.0;
        // Mode 0 uses Sharpness, and any other mode uses SharpnessLevel, on both get and set.
        if( 0 == SharpnessMode )
        {
          sharpness = _process.Sharpness;
        }
        else
        {
          sharpness = _process.SharpnessLevel;
        }
        return sharpness;
      }
      set
      {
        if( 0 == SharpnessMode )
        {
          _process.Sharpness = value;
        }
        else
        {
          _process.SharpnessLevel = value;
        }
        NotifyPropertyChanged();

        if( true == IsSelectingDPBoProcessRect )
        {
          IsSelectingDPBoProcessRect = false;
        }
      }
    }

    public double SharpnessFrequency
    {
      get
      {
        return _process.SharpnessFrequency;
      }
      set
      {
        _process.SharpnessFrequency = value;
        NotifyPropertyChanged();

        if( true == IsSelectingDPBoProcessRect )
        {
          IsSelectingDPBoProcessRect = false;
        }
      }
    }

    public double SharpnessThreshold
    {
      get
      {
        return _process.SharpnessThreshold;
      }
      set
      {
        _process.SharpnessThreshold = value;
        NotifyPropertyChanged();

        if( true == IsSelectingDPBoProcessRect )
        {
          IsSelectingDPBoProcessRect = false;
        }
      }
    }

    /// <summary>
    /// Same rules as DPBoState, but the process value is written only after the exclusivity,
    /// selection and border steps have run.
    /// </summary>
    public bool DPGoState
    {
      get
      {
        return _process.DPGoState;
      }
      set
      {
        if( true == value )
        {
          if( true == DPFoState ) { DPFoState = false; }
          if( true == DPBoState ) { DPBoState = false; }
        }
        if( ( true == IsSelectingDPGoProcessRect ) &&
            ( false == value ) )
        {
          IsSelectingDPGoProcessRect = false;
        }

        // Off always hides the DPGo border. On restores it only when DPGoBorderState is true.
        if( false == value )
        {
          IsGoBorderSelectingMargin = false;
        }
        // 境界線をユーザー設定に従って復帰する。
        else if( true == DPGoBorderState )
        {
          IsGoBorderSelectingMargin = true;
        }

        _process.DPGoState = value;
        NotifyPropertyChanged();

        _mainWindow.FitOnWindowImage.InvalidateVisual();
        _mainWindow.ActualPixelsImage.InvalidateVisual();
      }
    }

    /// <summary>
    /// DPGo counterpart of DPBoBorderState. It keeps a local copy, mirrors it into the process and
    /// saves it to UserSettings.
    /// </summary>
    public bool DPGoBorderState
    {
      get
      {
        return _DPGoBorderState;
      }
      set
      {
        _DPGoBorderState = value;
        _process.DPGoBorderState = value;
        NotifyPropertyChanged();

        if( true == IsInitialized )
        {
          // While zoomed, the visible scroll region divided by ZoomMode + 1 is handed to
          // PrepareActualPixelsImageForRect, which acts only in actual-pixels mode.
          if( true == IsZoomMode )
          {
            // 拡大表示時は、境界領域表示の有無によって画像に余白を付けて調整する。
            int ratio = ZoomMode + 1;
            Rect targetRect = new Rect( _mainWindow.ActualPixelsScrollViewer.HorizontalOffset / ratio,
                                        _mainWindow.ActualPixelsScrollViewer.VerticalOffset / ratio,
                                        _mainWindow.ActualPixelsScrollViewer.ViewportWidth / ratio,
                                        _mainWindow.ActualPixelsScrollViewer.ViewportHeight / ratio );
            PrepareActualPixelsImageForRect( targetRect );
          }
        }

        // 境界線表示切り替え。
        IsGoBorderSelectingMargin = value;

        // 境界線表示設定をユーザー設定に記録する。
        UserSettings.DPGoBorderState = value;

        _mainWindow.FitOnWindowImage.InvalidateVisual();
        _mainWindow.ActualPixelsImage.InvalidateVisual();
      }
    }

    /// <summary>
    /// Plain stored copy of the last committed or recorded DPGo rectangle in image pixels.
    /// </summary>
    public Rect DPGoSelectedRect
    {
      get
      {
        return _DPGoSelectedRect;
      }
      set
      {
        _DPGoSelectedRect = value;
      }
    }

    /// <summary>
    /// 現像処理を行う範囲(原寸)のプロパティー
    /// </summary>
    public Rect DPGoProcessRect
    {
      get
      {
        return _process.DPGoProcessRect;
      }
      // Assigning ends a running DPGo selection, just like DPBoProcessRect does for DPBo.
      set
      {
        _process.DPGoProcessRect = value;
        NotifyPropertyChanged();

        if( true == IsSelectingDPGoProcessRect )
        {
          IsSelectingDPGoProcessRect = false;
        }
      }
    }

    /// <summary>
    /// 現像処理範囲(原寸)を選択中かを示すプロパティー
    /// </summary>
    public bool IsSelectingDPGoProcessRect
    {
      get
      {
        return _isSelectingDPGoProcessRect;
      }
      // DPGo counterpart of IsSelectingDPBoProcessRect, with the same order of steps: leave actual
      // pixels, build the margin or commit it, mirror IsSelectingMargin, then seed or copy back
      // SelectingRectOnImage.
      set
      {
        _isSelectingDPGoProcessRect = value;
        NotifyPropertyChanged();

        if( ( true == value ) &&
            ( true == IsActualPixelsMode ) )
        {
          // 範囲選択モード開始時に原寸モードの場合は解除。
          _mainWindow.ZoomToggleButton.IsChecked = false;
          IsActualPixelsMode = false;
        }

        if( true == value )
        {
          // 変換
          Rect fitRect = _ConvertRectToFit( _process.DPGoProcessRect );

          // マージンを設定。
          Rect targetRect = _ConvertRectToAreaView( fitRect );
          SelectingMargin = new Thickness( targetRect.Left,                                           // left
                                           targetRect.Top,                                            // top
                                           _mainWindow.FitOnWindowScrollViewer.ActualWidth - targetRect.Right,   // right
                                           _mainWindow.FitOnWindowScrollViewer.ActualHeight - targetRect.Bottom ); // bottom

          // 範囲選択モードの開始通知を表示する。
          StatusBarMessage = Resources.LOCAL1286;
        }
        else
        {
          StatusBarMessage = "";

          if( false == IsZoomMode )
          {
            // 値をDPGoProcessRectに設定。
            CommitDPGoProcessRect();
          }
        }

        IsSelectingMargin = value;

        if( true == value )
        {
          SelectingRectOnImage = _process.DPGoProcessRect;
        }
        else
        {
          _process.DPGoProcessRect = SelectingRectOnImage;
        }

        _mainWindow.FitOnWindowImage.InvalidateVisual();
      }
    }

    /// <summary>
    /// The initial text comes from the field initializer. The process IsInitialized event clears
    /// it, and a selection start replaces it.
    /// </summary>
    public string StatusBarMessage
    {
      get
      {
        return _statusBarMessage;
      }
      private set
      {
        _statusBarMessage = value;
        NotifyPropertyChanged();
      }
    }

    /// <summary>
    /// Reads the live process value. Bindings refresh because _OnPropertyChanged re-raises
    /// StatusBarProgress.
    /// </summary>
    public uint StatusBarProgress
    {
      get
      {
        return _process.StatusBarProgress;
      }
      private set
      {
      }
    }

    public Visibility StatusBarProgressVisibility
    {
      get
      {
        return _statusBarProgressVisibility;
      }
      // The OK button is disabled only while progress is Visible. Hidden and Collapsed both
      // re-enable it.
      private set
      {
        _statusBarProgressVisibility = value;

        if( Visibility.Visible != value )
        {
          IsEnabledOKButton = true;
        }
        else
        {
          IsEnabledOKButton = false;

        }
        NotifyPropertyChanged();
      }
    }

    /// <summary>
    /// Read-only pass-through to the process without its own notification.
    /// </summary>
    public bool IsSwitchPreviewScaleWithSingleClick  {
      get
      {
        return _process.IsSwitchPreviewScaleWithSingleClick;
      }
    }

    public bool IsTooltipEnabled
    {
      get
      {
        return _process.IsTooltipEnabled;
      }
    }

    /// <summary>
    /// Null when no settings file exists or loading failed. Initialize then replaces it with
    /// defaults.
    /// </summary>
    public UserSettingsData UserSettings
    {
      get;
      set;
    }

    private string UserSettingsFilePath
    {
      get
      {
        // The settings file lives in the process data folder under UserSettingsData.FileName.
        return Path.Combine( _process.JalletorDataFolderPath, UserSettingsData.FileName );
      }
    }

    /// <summary>
    /// Set from the process IsInitialized event. Several setters check it so they don't save
    /// ZoomMode or recompute margins before the image is ready.
    /// </summary>
    public bool IsInitialized
    {
      get
      {
        return _isInitialized;
      }
      private set
      {
        _isInitialized = value;
        NotifyPropertyChanged();
      }
    }

    public bool IsEnabledOKButton
    {
      get
      {
        return _isEnabledOKButton;
      }
      private set
      {
        _isEnabledOKButton = value;
        NotifyPropertyChanged();
      }
    }

    public string WindowTitle
    {
      get
      {
        return _windowTitle;
      }
      private set
      {
        _windowTitle = value;
        NotifyPropertyChanged();
      }
    }

    public bool IsActualPixelsMode
    {
      get
      {
        return _isActualPixelsMode;
      }
      set
      {
        _isActualPixelsMode = value;
        NotifyPropertyChanged();
      }
    }

    public double ActualPixelsImageWidth
    {
      get
      {
        return _actualPixelsImageWidth;
      }
      set
      {
        _actualPixelsImageWidth = value;
        NotifyPropertyChanged();
      }
    }

    public double ActualPixelsImageHeight
    {
      get
      {
        return _actualPixelsImageHeight;
      }
      set
      {
        _actualPixelsImageHeight = value;
        NotifyPropertyChanged();
      }
    }

    public double ActualScrollViewWidth
    {
      get
      {
        return _actualScrollViewWidth;
      }
      set
      {
        _actualScrollViewWidth = value;
        NotifyPropertyChanged();
      }
    }

    public double ActualScrollViewHeight
    {
      get
      {
        return _actualScrollViewHeight;
      }
      set
      {
        _actualScrollViewHeight = value;
        NotifyPropertyChanged();
      }
    }

    /// <summary>
    /// Replaced whenever the process reports a new actual-pixels bitmap, through
    /// _OnPropertyChanged.
    /// </summary>
    public WriteableBitmap ActualPixelsImageSource
    {
      get
      {
        return _actualPixelsImageSource;
      }
      private set
      {
        _actualPixelsImageSource = value;
        NotifyPropertyChanged();
      }
    }

    /// <summary>
    /// Replaced whenever the process reports a new fitted bitmap, through _OnPropertyChanged.
    /// </summary>
    public BitmapSource FitOnWindowImageSource
    {
      get
      {
        return _fitOnWindowImageSource;
      }
      private set
      {
        _fitOnWindowImageSource = value;
        NotifyPropertyChanged();
      }
    }

    public Stretch Stretch
    {
      get;
      private set;
    }

    public bool IsSelectingMargin
    {
      get
      {
        return _isSelectingMargin;
      }
      set
      {
        _isSelectingMargin = value;
        NotifyPropertyChanged();
      }
    }

    /// <summary>
    /// Every set also recomputes SelectingMarginShadow, so the frame and its shadow stay paired.
    /// </summary>
    public Thickness SelectingMargin
    {
      get
      {
        return _selectingMargin;
      }
      set
      {
        _selectingMargin = value;
        NotifyPropertyChanged();
        SelectingMarginShadow = value;
      }
    }

    /// <summary>
    /// The shadow is offset 2 px right and down. Its right and bottom margins shrink by 1 unless
    /// the margin difference equals the scroll bar size. Example: a margin of (100, 50, 400, 300)
    /// with a 17 px scroll bar gives 400 - 100 = 300, so right is 399, and bottom is 299, giving a
    /// shadow of (102, 52, 399, 299).
    /// </summary>
    public Thickness SelectingMarginShadow
    {
      get
      {
        return _selectingMarginShadow;
      }
      set
      {
        double right = 0.0;
        double bottom = 0.0;
        if( SystemInformation.VerticalScrollBarWidth == value.Right - value.Left )
        {
          right = value.Right;
        }
        else
        {
          right = value.Right - 1;
        }
        if( SystemInformation.HorizontalScrollBarHeight == value.Bottom - value.Top )
        {
          bottom = value.Bottom;
        }
        else
        {
          bottom = value.Bottom - 1;
        }

        // 影は枠から右下にずらして表示する。
        Thickness shadowMargin = new Thickness( value.Left + 2, value.Top + 2, right, bottom );
        _selectingMarginShadow = shadowMargin;
        NotifyPropertyChanged();
      }
    }

    /// <summary>
    /// Set once in Initialize from the image orientation, before the window is built. There is no
    /// change notification.
    /// </summary>
    public string DPBoTitleLeft
    {
      get;
      set;
    }

    public string DPBoTitleRight
    {
      get;
      set;
    }

    /// <summary>
    /// Turning this on after initialization recomputes SelectingMargin from the stored DPBo
    /// rectangle. Turning it off leaves the last margin in place.
    /// </summary>
    public bool IsBoBorderSelectingMargin
    {
      get
      {
        return _isBoBorderSelectingMargin;
      }
      set
      {
        _isBoBorderSelectingMargin = value;
        NotifyPropertyChanged();

        if( ( true == value ) &&
            ( true == IsInitialized ) )
        {
          // 現像範囲を元にマージンを設定。
          Rect fitRect = _ConvertRectToFit( _process.DPBoProcessRect );
          Rect targetRect = _ConvertRectToAreaView( fitRect );
          SelectingMargin = new Thickness( targetRect.Left,                                           // left
                                           targetRect.Top,                                            // top
                                           _mainWindow.FitOnWindowScrollViewer.ActualWidth - targetRect.Right,   // right
                                           _mainWindow.FitOnWindowScrollViewer.ActualHeight - targetRect.Bottom ); // bottom
        }
      }
    }

    /// <summary>
    /// DPGo counterpart of IsBoBorderSelectingMargin. It recomputes the margin from
    /// DPGoProcessRect.
    /// </summary>
    public bool IsGoBorderSelectingMargin
    {
      get
      {
        return _isGoBorderSelectingMargin;
      }
      set
      {
        _isGoBorderSelectingMargin = value;
        NotifyPropertyChanged();

        if( ( true == value ) &&
            ( true == IsInitialized ) )
        {
          // 現像範囲を元にマージンを設定。
          Rect fitRect = _ConvertRectToFit( _process.DPGoProcessRect );
          Rect targetRect = _ConvertRectToAreaView( fitRect );
          SelectingMargin = new Thickness( targetRect.Left,                                           // left
                                           targetRect.Top,                                            // top
                                           _mainWindow.FitOnWindowScrollViewer.ActualWidth - targetRect.Right,   // right
                                           _mainWindow.FitOnWindowScrollViewer.ActualHeight - targetRect.Bottom ); // bottom
        }
      }
    }

    /// <summary>
    /// Size of the image as fitted into the preview. It sets the centring offsets used by every
    /// Commit and conversion method.
    /// </summary>
    public Size FitImageSize
    {
      get
      {
        return _fitImageSize;
      }
      set
      {
        _fitImageSize = value;
      }
    }

    /// <summary>
    /// 現在の表示倍率での画像サイズ
    /// </summary>
    public Size ImageSizeInRatio
    {
      // In actual-pixels mode the size is the original size times ZoomMode + 1. Otherwise it is
      // the aspect-preserving fit inside the viewport.
      get
      {
        Size originalImageSize = _process.ImageSize;
        Size imageSize = originalImageSize;
        if( true == IsActualPixelsMode )
        {
          // Example: a 6000 x 4000 image with ZoomMode 1 gives 12000 x 8000.
          int ratio = ZoomMode + 1;
          imageSize.Width = originalImageSize.Width * ratio;
          imageSize.Height = originalImageSize.Height * ratio;
        }
        else
        {
          // 画像表示領域に収まるように縦横比を保って縮小する。
          ScrollViewer scrollViewer = _mainWindow.FitOnWindowScrollViewer;
          Size viewportSize = new Size( scrollViewer.ViewportWidth, scrollViewer.ViewportHeight );
          double xMagnitude = viewportSize.Width / originalImageSize.Width;
          double yMagnitude = viewportSize.Height / originalImageSize.Height;
          // The smaller factor wins so the image fits both ways. Example: a 900 x 500 viewport
          // over 6000 x 4000 gives 0.15 and 0.125, so the size is 750 x 500. Equal factors take
          // the else branch.
          if( xMagnitude < yMagnitude )
          {
            imageSize.Width = viewportSize.Width;
            imageSize.Height = originalImageSize.Height * xMagnitude;
          }
          else
          {
            imageSize.Width = originalImageSize.Width * yMagnitude;
            imageSize.Height = viewportSize.Height;
          }
        }
        return imageSize;
      }
    }
    #endregion

    #region パブリックメソッド

    /// <summary>
    /// Returns false when no /PATH argument was given or the process rejects the file. In both
    /// cases no window is created.
    /// </summary>
    public bool Initialize()
    {
      bool isAccepted = false;

      // コマンドライン引数の解析。
      string fileName = _ParseCommandLineArgs();

      // DPRAWProcessの初期化。
      if( ( null != fileName ) && ( null != _process ) )
      {
        // Subscribing before the process Initialize call lets events raised during initialization
        // reach _OnPropertyChanged.
        _process.PropertyChanged += _OnPropertyChanged;
        isAccepted = _process.Initialize( fileName );
      }
      else
      {
        isAccepted = false;
      }

      if( true == isAccepted )
      {
        // ユーザー設定の読み込み。
        LoadUserSettings();

        // The window title shows the file name and pixel size, for example "name [6000 x 4000]".
        ActualPixelsImageWidth = _process.ImageSize.Width;
        ActualPixelsImageHeight = _process.ImageSize.Height;
        WindowTitle = string.Format( "{0} [{1} x {2}]", 
                                     _process.Filename, ActualPixelsImageWidth, ActualPixelsImageHeight );

        // 画像の向きに応じてDPBoの左右の表示文字を設定する。
        if( _process.Orientation == 0 )
        {
          // Orientations 0, 90, 180 and 270 choose the left and right labels. Any other value
          // leaves both null.
          DPBoTitleLeft = Resources.LOCAL0376_C;
          DPBoTitleRight = Resources.LOCAL1281_C;
        }
        else if( 90 == _process.Orientation )
        {
          DPBoTitleLeft = Resources.LOCAL1295_C;
          DPBoTitleRight = Resources.LOCAL0375_C;
        }
        else if( 180 == _process.Orientation )
        {
          DPBoTitleLeft = Resources.LOCAL1281_C;
          DPBoTitleRight = Resources.LOCAL0376_C;
        }
        else if( 270 == _process.Orientation )
        {
          DPBoTitleLeft = Resources.LOCAL0375_C;
          DPBoTitleRight = Resources.LOCAL1295_C;
        }

        // ウィンドウの生成と表示。
        _mainWindow = new MainWindow( this );
        var owner = _mainWindow;
        if( null != owner )
        {
          // The owner handle from /OWNERWND is attached before Show so the window stays above its
          // owner.
          if( IntPtr.Zero != _ownerWindowHandle )
          {
            WindowInteropHelper windowInteropHelper = new WindowInteropHelper( owner );
            windowInteropHelper.Owner = _ownerWindowHandle;
          }

          // First run or unreadable settings: fresh defaults are created and the window is centred
          // at the minimum size from the application settings. ZoomMode 0 and both border states
          // on are then recorded.
          if( null == UserSettings )
          {
            UserSettings = new UserSettingsData();

            owner.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            owner.Width = Properties.Settings.Default.MainWindow_MinWidth;
            owner.Height = Properties.Settings.Default.MainWindow_MinHeight;
            owner.WindowState = WindowState.Normal;

            // ユーザー設定を更新。
            UserSettings.MainWindowBounds = new Rect( owner.Left, owner.Top,
                                                      owner.Width, owner.Height );
            UserSettings.WindowState = owner.WindowState;
            // The window already exists here, which the ZoomMode and border setters require.
            // IsInitialized is still false, so the process does not receive ZoomMode.
            ZoomMode = 0;
            DPBoBorderState = true;
            DPGoBorderState = true;
            UserSettings.ZoomModeState = ZoomMode;
            UserSettings.DPBoBorderState = DPBoBorderState;
            UserSettings.DPGoBorderState = DPGoBorderState;
          }
          else
          {
            // A non-normal saved state is applied only after the first render, through
            // ContentRendered. A normal state is applied immediately.
            if( WindowState.Normal != UserSettings.WindowState )
            {
              // ビューポートが生成されるまではscrollViewer.ActualHeightの値が不正なため、
              // ビューポートが生成された時にコールバックをフックしておいて、フック内で割り戻す。
              owner.ContentRendered += ( object s, EventArgs e ) =>
              {
                SetupUserSettings();
              };
            }
            else
            {
              SetupUserSettings();
            }
          }

          // イベントハンドラーを追加。
          _mainWindow.FitOnWindowImage.ImageSize = _process.ImageSize;
          _mainWindow.FitOnWindowImage.PreviewRatio = JalletorPreviewRatio.RatioLCD;
          _mainWindow.FitOnWindowImage.RenderOverlay += _OnRenderOverlay;
          _mainWindow.ActualPixelsImage.ImageSize = _process.ImageSize;
          _mainWindow.ActualPixelsImage.PreviewRatio = _previewRatios[ZoomMode];
          _mainWindow.ActualPixelsImage.RenderOverlay += _OnRenderOverlay;
          _mainWindow.Show();
          // Runs after Show, because the native handle read by WindowInteropHelper exists only
          // once the window has been shown.
          SetResizeStyle();
        }
        else
        {
          isAccepted = false;
        }

      }

      return isAccepted;
    }

    /// <summary>
    /// After Terminate, any member that touches _mainWindow or _process will fail. A second call
    /// skips the process part.
    /// </summary>
    public void Terminate()
    {
      _mainWindow = null;

      if( null != _process )
      {
        _process.Terminate();
        _process = null;
      }
    }

    /// <summary>
    /// DPBoProcessRectへ選択している値を書き込む。
    /// </summary>
    public void CommitDPBoProcessRect()
    {
      // The margin becomes a rectangle in scroll-viewer space, the centring offset is removed to
      // get fit coordinates, and _ConvertRectToActual scales to image pixels. Example: ActualWidth
      // 817, a 17 px scroll bar and a fit width of 750 give an offset of 25, so a margin Left of
      // 125 becomes fit X 100 and image X 800.
      Rect selectedRect = new Rect( SelectingMargin.Left, SelectingMargin.Top,
                                    _mainWindow.FitOnWindowScrollViewer.ActualWidth - SelectingMargin.Right - SelectingMargin.Left,
                                    _mainWindow.FitOnWindowScrollViewer.ActualHeight - SelectingMargin.Bottom - SelectingMargin.Top );

      // 画像の中央を原点にして、はみ出した分だけマイナス座標になるように値を調整する。
      double xOffset = ( _mainWindow.FitOnWindowScrollViewer.ActualWidth - SystemInformation.VerticalScrollBarWidth - FitImageSize.Width ) / 2;
      double yOffset = ( _mainWindow.FitOnWindowScrollViewer.ActualHeight - SystemInformation.HorizontalScrollBarHeight - FitImageSize.Height ) / 2;
      Rect selectedRectInFit = new Rect( selectedRect.Left - xOffset, selectedRect.Top - yOffset,
                                         selectedRect.Right - selectedRect.Left, selectedRect.Bottom - selectedRect.Top );

      // The same converted rectangle is also kept in DPBoSelectedRect so both stay equal after a
      // commit.
      _process.DPBoProcessRect = _ConvertRectToActual( selectedRectInFit );
      DPBoSelectedRect = _process.DPBoProcessRect;
    }

    /// <summary>
    /// DPGoProcessRectへ選択している値を書き込む。
    /// </summary>
    public void CommitDPGoProcessRect()
    {
      // Same conversion as CommitDPBoProcessRect, stored into the DPGo rectangles.
      Rect selectedRect = new Rect( SelectingMargin.Left, SelectingMargin.Top,
                                    _mainWindow.FitOnWindowScrollViewer.ActualWidth - SelectingMargin.Right - SelectingMargin.Left,
                                    _mainWindow.FitOnWindowScrollViewer.ActualHeight - SelectingMargin.Bottom - SelectingMargin.Top );

      // 画像の中央を原点にして、はみ出した分だけマイナス座標になるように値を調整する。
      double xOffset = ( _mainWindow.FitOnWindowScrollViewer.ActualWidth - SystemInformation.VerticalScrollBarWidth - FitImageSize.Width ) / 2;
      double yOffset = ( _mainWindow.FitOnWindowScrollViewer.ActualHeight - SystemInformation.HorizontalScrollBarHeight - FitImageSize.Height ) / 2;
      Rect selectedRectInFit = new Rect( selectedRect.Left - xOffset, selectedRect.Top - yOffset,
                                         selectedRect.Right - selectedRect.Left, selectedRect.Bottom - selectedRect.Top );

      _process.DPGoProcessRect = _ConvertRectToActual( selectedRectInFit );
      DPGoSelectedRect = _process.DPGoProcessRect;
    }

    /// <summary>
    /// Does nothing after Terminate, because the process reference is then null.
    /// </summary>
    public void CommitDPRAWRecipe()
    {
      if( _process != null )
      {
        _process.CommitDPRAWRecipe();
      }
    }

    /// <summary>
    /// Acts only in actual-pixels mode. The region handed to PrepareImage comes from the view's
    /// ImageSizeForPrepare and SrcRectForPrepare, not from the rect argument.
    /// </summary>
    public void PrepareActualPixelsImageForRect( Rect rect )
    {
      if( ( null != _process ) &&
          ( true == IsActualPixelsMode ) )
      {
        Size imageSizeInRatio = new Size( _process.ImageSize.Width, _process.ImageSize.Height );
        Rect srcRectInRatio = rect;

        // 現在の表示状態で必要なファイルを先にダウンロードしておけるように情報を取得。
        imageSizeInRatio = _mainWindow.ActualPixelsImage.ImageSizeForPrepare;
        srcRectInRatio = _mainWindow.ActualPixelsImage.SrcRectForPrepare;
        // イメージサイズについてはウィンドウサイズを変更しても変はらないが、
        // 表示範囲は変わることがあるので、差分ダウンロードの関係上先にダウンロードさせておく必要がある。
        _process.PrepareImage( IsActualPixelsMode, imageSizeInRatio, srcRectInRatio, true, false );

        // ウィンドウ全体の中における画像サイズ。
        Size windowSize = FitImageSize;
        double xMagnitude = rect.Width / windowSize.Width;
        double yMagnitude = rect.Height / windowSize.Height;
        Size imageMarginSize = new Size();
        if( xMagnitude < yMagnitude )
        {
          imageMarginSize.Width = rect.Width;
          imageMarginSize.Height = windowSize.Height * xMagnitude;
        }
        else
        {
          imageMarginSize.Width = windowSize.Width * yMagnitude;
          imageMarginSize.Height = rect.Height;
        }
      }
    }

    /// <summary>
    /// Acts only in the fitted mode. It prepares using the fitted view's values and records the
    /// fitted size in FitImageSize for later offset maths.
    /// </summary>
    public void PrepareFitOnWindowImageForSize( Size size )
    {
      if( ( null != _process ) &&
          ( false == IsActualPixelsMode ) )
      {
        Size imageSizeInRatio = _mainWindow.FitOnWindowImage.ImageSizeForPrepare;
        Rect srcRectInRatio = _mainWindow.FitOnWindowImage.SrcRectForPrepare;
        // イメージサイズについてはウィンドウサイズを変更しても変はらないが、
        // 表示範囲は変わることがあるので、差分ダウンロードの関係上先にダウンロードさせておく必要がある。
        _process.PrepareImage( IsActualPixelsMode, imageSizeInRatio, srcRectInRatio, true, false );

        // 画像表示領域全体に対する原寸の大きさ。
        FitImageSize = imageSizeInRatio;
      }
    }

    /// <summary>
    /// Recomputes the margin after the scroll viewer changes size, so the frame keeps covering the
    /// same image area.
    /// </summary>
    public void ResizeSelectingMargin( Size previousSize, Size newSize )
    {
      // StatusBarやImageView周辺UIのリサイズによるFitOnWindowScrollVewerのリサイズ処理で
      // PropertyChangedを発生させて常にマージン設定を実行するように設定しているため、
      // この処理からは有無判定をしない。
      NotifyPropertyChanged( "ResizeSelectingMargin" );

      // 範囲選択モードの場合は、処理範囲を元にマージンを設定する。
      if( ( true == DPBoState ) || ( true == DPGoState ) )
      {
        // 原寸から表示サイズへの変換。
        double xMagnitude = FitImageSize.Width / ActualPixelsImageWidth;
        double yMagnitude = FitImageSize.Height / ActualPixelsImageHeight;
        Rect fitRect = new Rect();
        // DPBo takes priority when both flags are set. Otherwise the DPGo rectangle is used.
        if( true == DPBoState )
        {
          fitRect = new Rect( _process.DPBoProcessRect.X * xMagnitude,
                              _process.DPBoProcessRect.Y * yMagnitude,
                              _process.DPBoProcessRect.Width * xMagnitude,
                              _process.DPBoProcessRect.Height * yMagnitude );
        }
        else
        {
          fitRect = new Rect( _process.DPGoProcessRect.X * xMagnitude,
                              _process.DPGoProcessRect.Y * yMagnitude,
                              _process.DPGoProcessRect.Width * xMagnitude,
                              _process.DPGoProcessRect.Height * yMagnitude );
        }
        // 画像の中央を原点にして、はみ出した分だけマイナス座標になるように値を調整する。
        Rect targetRect = _ConvertRectToAreaViewForUpdate( fitRect, newSize );
        SelectingMargin = new Thickness( targetRect.Left,                                   // left
                                         targetRect.Top,                                    // top
                                         _mainWindow.FitOnWindowScrollViewer.ActualWidth - targetRect.Right,    // right
                                         _mainWindow.FitOnWindowScrollViewer.ActualHeight - targetRect.Bottom ); // bottom
      }
    }

    /// <summary>
    /// Scales a view point by the original size times zoom over the current displayed size.
    /// Example: a 6000-wide original shown at 750 with zoom 2 gives 16, so X 10 becomes 160.
    /// </summary>
    public Point ConvertPositionToActualPixels( Point position, int zoom )
    {
      // 現在の拡大率を算出。
      Size originalImageSize = _process.ImageSize;
      Size actualPixelsImageSize = ImageSizeInRatio;
      double xMagnitude = ( originalImageSize.Width * zoom ) / actualPixelsImageSize.Width;
      double yMagnitude = ( originalImageSize.Height * zoom ) / actualPixelsImageSize.Height;

      // 指定した座標を拡大率ぶん増加させて計算。
      double x = position.X * xMagnitude;
      double y = position.Y * yMagnitude;
      Point convertedPosition = new Point( x, y );

      return convertedPosition;
    }

    /// <summary>
    /// Same as ConvertPositionToActualPixels without the zoom factor. Example: 6000 over 750 gives
    /// 8, so X 10 becomes image X 80.
    /// </summary>
    public Point ConvertPointToInImage( Point pointInView )
    {
      // 現在の原寸 / 表示サイズの 拡大率を算出。
      Size originalImageSize = _process.ImageSize;
      Size actualPixelsImageSize = ImageSizeInRatio;
      double xMagnitude = ( originalImageSize.Width ) / actualPixelsImageSize.Width;
      double yMagnitude = ( originalImageSize.Height ) / actualPixelsImageSize.Height;

      // 指定した座標を拡大率ぶん増加させて計算。
      Point convertedPosition = new Point( pointInView.X * xMagnitude, pointInView.Y * yMagnitude );

      return convertedPosition;
    }

    /// <summary>
    /// DPFoのレシピ項目を元に戻す。
    /// </summary>
    public void RevertDPFoRecipeItems()
    {
      _process.RevertDPFoRecipeItems();
      // Explicit notifications make bindings re-read the reverted values. Reading DPFoShift also
      // re-derives the front and back halves.
      NotifyPropertyChanged( "DPFoShift" );
      NotifyPropertyChanged( "DPFoStrength" );
      // Re-enabling DPFo also switches the other two modes off through the exclusivity rule.
      DPFoState = true;
    }

    /// <summary>
    /// DPBoのレシピ項目を元に戻す。
    /// </summary>
    public void RevertDPBoRecipeItems()
    {
      _process.RevertDPBoRecipeItems();
      NotifyPropertyChanged( "DPBoProcessRect" );
      NotifyPropertyChanged( "DPBoViewPoint" );

      // Any running selection is closed before re-enabling, so its commit happens against the
      // reverted rectangle.
      if( true == IsSelectingDPBoProcessRect )
      {
        IsSelectingDPBoProcessRect = false;
      }

      // Re-enabling restores the border margin from the reverted rectangle, and DPBoSelectedRect
      // is then synced to it.
      DPBoState = true;
      DPBoSelectedRect = DPBoProcessRect;

      _mainWindow.FitOnWindowImage.InvalidateVisual();
      _mainWindow.ActualPixelsImage.InvalidateVisual();
    }

    /// <summary>
    /// DPGoのレシピ項目を元に戻す。
    /// </summary>
    public void RevertDPGoRecipeItems()
    {
      _process.RevertDPGoRecipeItems();
      NotifyPropertyChanged( "DPGoProcessRect" );

      if( true == IsSelectingDPGoProcessRect )
      {
        IsSelectingDPGoProcessRect = false;
      }

      DPGoState = true;
      DPGoSelectedRect = DPGoProcessRect;

      _mainWindow.FitOnWindowImage.InvalidateVisual();
      _mainWindow.ActualPixelsImage.InvalidateVisual();
    }

    private void LoadUserSettings()
    {
      // A missing file or any failure while reading or deserializing leaves UserSettings null,
      // which makes Initialize fall back to defaults.
      if( false == File.Exists( UserSettingsFilePath ) )
      {
        UserSettings = null;
        return;
      }

      try
      {
        var serializer = new XmlSerializer( typeof( UserSettingsData ) );
        using( var sr = new StreamReader( UserSettingsFilePath ) )
        {
          UserSettings = (UserSettingsData)serializer.Deserialize( sr );
        }
      }
      catch
      {
        UserSettings = null;
      }
    }

    /// <summary>
    /// Overwrites the file rather than appending. Exceptions from writing are passed on to the
    /// caller.
    /// </summary>
    public void SaveUserSettings()
    {
      var serializer = new XmlSerializer( typeof( UserSettingsData ) );
      using( var sw = new StreamWriter( UserSettingsFilePath, false ) )
      {
        serializer.Serialize( sw, UserSettings );
      }
    }

    /// <summary>
    /// 選択中の範囲を原寸に変換して記録する。
    /// </summary>
    public void SetSelectingMargin( Rect selectedRect )
    {
      // 画像の中央を原点にして、はみ出した分だけマイナス座標になるように値を調整する。
      double xOffset = ( _mainWindow.FitOnWindowScrollViewer.ActualWidth - SystemInformation.VerticalScrollBarWidth - FitImageSize.Width ) / 2;
      double yOffset = ( _mainWindow.FitOnWindowScrollViewer.ActualHeight - SystemInformation.HorizontalScrollBarHeight - FitImageSize.Height ) / 2;
      Rect selectedRectInFit = new Rect( selectedRect.Left - xOffset, selectedRect.Top - yOffset,
                                         selectedRect.Right - selectedRect.Left, selectedRect.Bottom - selectedRect.Top );

      if( true == _process.DPBoState )
      {
        DPBoSelectedRect = _ConvertRectToActual( selectedRectInFit );
      }
      else
      {
        DPGoSelectedRect = _ConvertRectToActual( selectedRectInFit );
      }
    }
    #endregion

    #region INotifyPropertyChangedメンバー

    /// <summary>
    /// プロパティ変更時に発行されるイベントのインスタンス。
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// プロパティ変更通知を発行する。
    /// </summary>
    /// <param name="name">プロパティ名。</param>
    private void NotifyPropertyChanged( [CallerMemberName] string name = null )
    {
      // CallerMemberName supplies the calling property's name. Explicit names are passed where a
      // related property must refresh.
      if( PropertyChanged != null )
      {
        PropertyChanged( this, new PropertyChangedEventArgs( name ) );
      }
    }

    #endregion

    #region プライベートメソッド

    /// <summary>
    /// Mirrors process property changes into this object's properties, keyed by the process
    /// property name.
    /// </summary>
    private void _OnPropertyChanged( object sender, PropertyChangedEventArgs e )
    {
      switch( e.PropertyName )
      {
        // プロダクトの初期化確認。
        case "IsInitialized":
          if( null != _process )
          {
            StatusBarMessage = "";
            // When the process finishes initializing, the startup status text is cleared and both
            // selected rectangles are seeded from the process.
            IsInitialized = _process.IsInitialized;
            DPBoSelectedRect = _process.DPBoProcessRect;
            DPGoSelectedRect = _process.DPGoProcessRect;
          }
          break;

        // イメージの更新を確認。
        case "ActualPixelsImageSource":
          if( null != _process )
          {
            ActualPixelsImageSource = _process.ActualPixelsImageSource;
          }
          break;
        case "FitOnWindowImageSource":
          if( null != _process )
          {
            FitOnWindowImageSource = _process.FitOnWindowImageSource;
          }
          break;
        
        // プログレスバーの動作状態を確認。
        case "IsProgressing":
          // Progress visibility drives IsEnabledOKButton, so OK stays disabled while work is
          // running.
          if( true == _process.IsProgressing )
          {
            StatusBarProgressVisibility = Visibility.Visible;
          }
          else
          {
            StatusBarProgressVisibility = Visibility.Hidden;
          }
          break;
        // プログレスバーを動かす。
        case "StatusBarProgress":
          // The StatusBarProgress getter reads the process directly, so re-raising the name is
          // enough to refresh the progress bar.
          NotifyPropertyChanged( "StatusBarProgress" ); 
          break;

        // 参照扱いのイメージ運用中の更新で、イメージがサイズが変わっていないか確認。
        case "IsProcessImageCalledSinceImageChanged":
          if( ( null != _process ) &&
              ( null != _mainWindow ) )  // プロパティが呼ばれる順番の都合でmainWindowはnullになる場合がある。
          {
            Size imageSizeInRatio = new Size();
            Rect srcRectInRatio = new Rect();

            // Actual pixels: the source region is the scroll offsets divided by ZoomMode + 1.
            // Fitted: the whole image at the fitted size, which is also stored as FitImageSize.
            if( true == IsActualPixelsMode )
            {
              ScrollViewer scrollViewer = _mainWindow.ActualPixelsScrollViewer;
              imageSizeInRatio = _process.ImageSize;
              int ratio = ZoomMode + 1;
              srcRectInRatio = new Rect( 
                scrollViewer.HorizontalOffset / ratio, scrollViewer.VerticalOffset / ratio,
                scrollViewer.ViewportWidth / ratio, scrollViewer.ViewportHeight / ratio );
            }
            else
            {
              imageSizeInRatio = ImageSizeInRatio;
              srcRectInRatio.Size = imageSizeInRatio;

              // 画像表示領域全体に対する原寸の大きさ。
              FitImageSize = imageSizeInRatio;
            }

            // modelとviewで少しタイミングがずれるため少し遅らせてからPrepareImageを呼び出す。
            _mainWindow.Dispatcher.BeginInvoke( new Action( () =>
            {
              // The queued callback runs later on the dispatcher. It reads the mode again and
              // replaces the values computed above with the view's current prepare size and
              // region.
              if( true == IsActualPixelsMode )
              {
                imageSizeInRatio = _mainWindow.ActualPixelsImage.ImageSizeForPrepare;
                srcRectInRatio = _mainWindow.ActualPixelsImage.SrcRectForPrepare;
              }
              else
              {
                imageSizeInRatio = _mainWindow.FitOnWindowImage.ImageSizeForPrepare;
                srcRectInRatio = _mainWindow.FitOnWindowImage.SrcRectForPrepare;
              }
              _process.PrepareImage( IsActualPixelsMode, imageSizeInRatio, srcRectInRatio, true, false );

            } ) );
          }
          break;
      }
    }

    /// <summary>
    /// Draws the selection or border frame on whichever view raised the event, converting image
    /// pixels to that view's scale.
    /// </summary>
    private void _OnRenderOverlay( object sender, DPRAWImageViewRenderOverlayEventArgs e )
    {
      DPRAWImageView imageView = sender as DPRAWImageView;
      DrawingContext drawingContext = e.DrawingContext;

      // 表示を行う範囲を決定。
      Rect featureRect = new Rect();
      // 範囲選択中
      bool isSelectingMode = false;
      // A running selection shows SelectingRectOnImage as a dashed frame. Otherwise the stored
      // process rectangle is shown solid when its border state is on. If neither applies, the
      // rectangle stays empty and nothing is drawn.
      if( ( true == IsInitialized ) && ( null != FitOnWindowImageSource ) )
      {
        if( true == DPBoState )
        {
          if( true == IsSelectingDPBoProcessRect )
          {
            // 範囲選択中
            featureRect = SelectingRectOnImage;
            isSelectingMode = true;
          }
          else if( true == DPBoBorderState )
          {
            // 通常では、現像範囲のみを表示
            featureRect = _process.DPBoProcessRect;
          }
        }
        else if( true == DPGoState )
        {
          if( true == IsSelectingDPGoProcessRect )
          {
            // 範囲選択中
            featureRect = SelectingRectOnImage;
            isSelectingMode = true;
          }
          else if( true == DPGoBorderState )
          {
            // 通常では、現像範囲のみを表示。
            featureRect = _process.DPGoProcessRect;
          }
        }
      }

      // A default Rect has zero width and height, so this check also covers the case where no mode
      // is active.
      if( ( 0 != featureRect.Width ) && ( 0 != featureRect.Height ) )
      {
        // 範囲の表示位置を表示拡大率に変換。
        Rect convertedRect = imageView.ConvertFromRectOnImage( featureRect );

        // 端の線が見えなくならないように枠を1pxずつ内側に寄せる。
        if( 0 == convertedRect.X )
        {
          convertedRect.X = 1;
          convertedRect.Width -= 1;
        }
        if( imageView.Width <= convertedRect.Right )
        {
          convertedRect.Width -= 1;
        }
        if( imageView.Height <= convertedRect.Bottom )
        {
          convertedRect.Height -= 1;
        }

        // 1pxずらした枠を重ねて表示。
        Rect topLeftOfConvertedRect = convertedRect;
        // The black pen draws the copy shifted 1 px right and down, and the white pen draws the
        // original on top. The frame is two-toned so it shows on both light and dark images.
        topLeftOfConvertedRect.X = topLeftOfConvertedRect.X + 1;
        topLeftOfConvertedRect.Y = topLeftOfConvertedRect.Y + 1;

        Pen rectPenLeftTop = new Pen( Brushes.Black, 1.0 );
        Pen rectPenRightBottom = new Pen( Brushes.White, 1.0 );

        // 範囲選択中は破線を表示する。
        if( true == isSelectingMode )
        {
          rectPenLeftTop.DashStyle = DashStyles.Dash;
          rectPenRightBottom.DashStyle = DashStyles.Dash;
        }

        // 枠線を描く。
        drawingContext.DrawRectangle( null, rectPenLeftTop, topLeftOfConvertedRect );
        drawingContext.DrawRectangle( null, rectPenRightBottom, convertedRect );
      }
    }

    /// <summary>
    /// Skips args[0] and matches the switches exactly, case-sensitively. Each switch consumes the
    /// following argument, a switch in last position is ignored, and a later /PATH overrides an
    /// earlier one.
    /// </summary>
    private string _ParseCommandLineArgs()
    {
      string fileName = null;
      string[] args = Environment.GetCommandLineArgs();
      for( int index = 1; index < args.Length; index++ )
      {
        string arg = args[index];
        if( arg.Equals( "/MAIN" ) && ( ( index + 1 ) < args.Length ) )
        {
          string value = args[index + 1];
          // Convert.ToInt64 throws on a non-numeric value. /MAIN is only stored in
          // _mainWindowHandle.
          _mainWindowHandle = new IntPtr( Convert.ToInt64( value ) );
          index++;
        }
        else if( arg.Equals( "/OWNERWND" ) && ( ( index + 1 ) < args.Length ) )
        {
          string value = args[index + 1];
          _ownerWindowHandle = new IntPtr( Convert.ToInt64( value ) );
          index++;
        }
        else if( arg.Equals( "/PATH" ) && ( ( index + 1 ) < args.Length ) )
        {
          fileName = args[index + 1];
          index++;
        }
      }

      return fileName;
    }

    /// <summary>
    /// 値を実際の表示サイズから現像原寸に変換。
    /// </summary>
    /// <returns>変換後の座標</returns>
    private Rect _ConvertRectToActual( Rect selectedRect )
    {
      // 表示拡大率を元に現像範囲に変換。
      Size originalImageSize = _process.ImageSize;
      Size actualPixelsImageSize = ImageSizeInRatio;
      double xMagnitude = originalImageSize.Width / actualPixelsImageSize.Width;
      double yMagnitude = originalImageSize.Height / actualPixelsImageSize.Height;
      double yTop = selectedRect.Top * yMagnitude;
      double yBottom = selectedRect.Bottom * yMagnitude;
      double xLeft = selectedRect.Left * xMagnitude;
      double xRight = selectedRect.Right * xMagnitude;

      return new Rect( xLeft, yTop, xRight - xLeft, yBottom - yTop );
    }

    /// <summary>
    /// Inverse of _ConvertRectToActual. It divides by the same factor, so (800, 400, 1600, 800)
    /// becomes (100, 50, 200, 100) for a 750-wide fit.
    /// </summary>
    private Rect _ConvertRectToFit( Rect actualRect )
    {
      // 原寸から表示サイズへの倍率計算して変換。
      Size originalImageSize = _process.ImageSize;
      Size fitImageSize = ImageSizeInRatio;
      double xMagnitude = originalImageSize.Width / fitImageSize.Width;
      double yMagnitude = originalImageSize.Height / fitImageSize.Height;
      double top = actualRect.Top / yMagnitude;
      double bottom = actualRect.Bottom / yMagnitude;
      double left = actualRect.Left / xMagnitude;
      double right = actualRect.Right / xMagnitude;

      return new Rect( left, top, right - left, bottom - top );
    }

    /// <summary>
    /// Adds half the free space left after the scroll bars and the fitted image, which centres the
    /// image. The Commit methods subtract the same offset.
    /// </summary>
    private Rect _ConvertRectToAreaView( Rect fitRect )
    {
      // 値をプレビュー画面用に変換。
      // 画像の中央を原点にして、はみ出した分だけマイナス座標になるように値を調整する。
      double xOffset = ( _mainWindow.FitOnWindowScrollViewer.ActualWidth - SystemInformation.VerticalScrollBarWidth - FitImageSize.Width ) / 2;
      double yOffset = ( _mainWindow.FitOnWindowScrollViewer.ActualHeight - SystemInformation.HorizontalScrollBarHeight - FitImageSize.Height ) / 2;
      return new Rect( fitRect.Left + xOffset, fitRect.Top + yOffset,
                       fitRect.Right - fitRect.Left, fitRect.Bottom - fitRect.Top );
    }

    /// <summary>
    /// Same as _ConvertRectToAreaView but measured against a supplied viewer size, for use during a
    /// resize.
    /// </summary>
    private Rect _ConvertRectToAreaViewForUpdate( Rect fitRect, Size newSize )
    {
      // 値をプレビュー画面用に変換。
      // 画像の中央を原点にして、はみ出した分だけマイナス座標になるように値を調整する。
      double xOffset = ( newSize.Width - SystemInformation.VerticalScrollBarWidth - FitImageSize.Width ) / 2;
      double yOffset = ( newSize.Height - SystemInformation.HorizontalScrollBarHeight - FitImageSize.Height ) / 2;
      return new Rect( fitRect.Left + xOffset, fitRect.Top + yOffset,
                       fitRect.Right - fitRect.Left, fitRect.Bottom - fitRect.Top );
    }

    /// <summary>
    /// 通常のリサイズ時とウィンドウサイズのリサイズ時にちらつきが起こらないようにスタイルを設定。
    /// </summary>
    private void SetResizeStyle()
    {
      WindowInteropHelper interopHelper = new WindowInteropHelper( _mainWindow );
      if ( null != interopHelper )
      {
        IntPtr hwnd = interopHelper.Handle;
        var style = 0;
        var hRef = new HandleRef( this, hwnd );
        // Four-byte pointers mean a 32-bit process, which uses GetWindowLong. Otherwise the
        // pointer-sized calls are used, with the style truncated to int.
        if ( 4 == IntPtr.Size )
        {
          style = NativeMethods.GetWindowLong( hRef, GWL_STYLE );
        }
        else
        {
          style = (int)NativeMethods.GetWindowLongPtr( hRef, GWL_STYLE );
        }

        // Only the minimize-box bit is cleared. All other style bits are written back unchanged.
        style &= ~WS_MINIMIZEBOX;

        if ( 4 == IntPtr.Size )
        {
          NativeMethods.SetWindowLong( hRef, GWL_STYLE, style );
        }
        else
        {
          NativeMethods.SetWindowLongPtr( hRef, GWL_STYLE, new IntPtr( style ) );
        }
      }
    }


    /// <summary>
    /// Opacity is set to 0 while the bounds and state are applied. ZoomMode and both border states
    /// are then replayed through their setters, which also write them back into UserSettings.
    /// </summary>
    private void SetupUserSettings()
    {
      _mainWindow.Opacity = 0;
      _mainWindow.WindowStartupLocation = WindowStartupLocation.Manual;
      _mainWindow.Width = UserSettings.MainWindowBounds.Width;
      _mainWindow.Height = UserSettings.MainWindowBounds.Height;
      _mainWindow.Left = UserSettings.MainWindowBounds.X;
      _mainWindow.Top = UserSettings.MainWindowBounds.Y;
      _mainWindow.WindowState = UserSettings.WindowState;
      _mainWindow.Opacity = 100;
      ZoomMode = UserSettings.ZoomModeState;
      DPBoBorderState = UserSettings.DPBoBorderState;
      DPGoBorderState = UserSettings.DPGoBorderState;
    }

    #endregion

    #region プライベートメンバ

    /// <summary>
    /// Created with the view model. Terminate calls its Terminate and clears it.
    /// </summary>
    private DPRAWProcess _process = new DPRAWProcess();
    private IntPtr _mainWindowHandle = IntPtr.Zero;
    private IntPtr _ownerWindowHandle = IntPtr.Zero;
    private bool _isZoomMode;
    private int _ZoomMode;
    private bool _isMouseZoom;
    private Rect _selectingRectOnImage;
    private Size _fitImageSize;
    private Rect _DPBoSelectedRect;
    /// <summary>
    /// Both border flags start true, so the borders are shown until the settings say otherwise.
    /// </summary>
    private bool _DPBoBorderState = true;
    private Rect _DPGoSelectedRect;
    private bool _DPGoBorderState = true;
    private double _DPBoViewPointLeft;
    private double _DPBoViewPointRight;
    private double _DPFoShiftBack;
    private double _DPFoShiftFront;
    private bool _isSelectingDPBoProcessRect;
    private bool _isSelectingDPGoProcessRect;
    private bool _isInitialized;
    private bool _isEnabledOKButton;
    private string _windowTitle;
    private bool _isActualPixelsMode;
    private double _actualPixelsImageWidth;
    private double _actualPixelsImageHeight;
    private double _actualScrollViewWidth;
    private double _actualScrollViewHeight;
    /// <summary>
    /// Indexed by ZoomMode, so valid ZoomMode values run from 0 to 3.
    /// </summary>
    private JalletorPreviewRatio[] _previewRatios = new JalletorPreviewRatio[]
    {
      JalletorPreviewRatio.RatioX2,
      JalletorPreviewRatio.RatioX4,
      JalletorPreviewRatio.RatioX8,
      JalletorPreviewRatio.RatioRAW
    };
    private WriteableBitmap _actualPixelsImageSource;
    private BitmapSource _fitOnWindowImageSource;
    private bool _isSelectingMargin;
    private Thickness _selectingMargin;
    private Thickness _selectingMarginShadow;
    private bool _isBoBorderSelectingMargin;
    private bool _isGoBorderSelectingMargin;

    /// <summary>
    /// Shown from startup until the process reports IsInitialized.
    /// </summary>
    private string _statusBarMessage = Resources.LOCAL0018;
    private Visibility _statusBarProgressVisibility = Visibility.Hidden;

    /// <summary>
    /// Null until Initialize creates the window and again after Terminate. Most setters dereference
    /// it without a check.
    /// </summary>
    private MainWindow _mainWindow;

    #endregion
  }
}
