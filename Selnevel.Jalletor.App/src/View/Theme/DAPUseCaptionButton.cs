/*
 * Holds the state of one caption button tied to a fixed HitTest value: its bounds and its hovered,
 * pressed and enabled flags. Each setter stores a new value only when it differs from the old one,
 * then raises PropertyChanged with the property's name. Listeners therefore hear only real
 * changes.
 */
using System.ComponentModel;
using System.Drawing;
using static Selnevel.Jalletor.Common.Win32.NativeDefinitions;

namespace Selnevel.Jalletor.App.View.Theme
{
    /// <summary>
    /// システム付属ボタン
    /// </summary>
    internal class DAPUseCaptionButton : Component, INotifyPropertyChanged
    {
        /// <summary>
        /// ヒット判定
        /// </summary>
        public HitTest HitTest { get; private set; }

        /// <summary>
        /// 領域
        /// </summary>
        public Rectangle Bounds
        {
            get { return _bounds; }
            set
            {
                // Rectangle compares by location and size, so assigning an equal rectangle returns
                // here and raises no event.
                if (value == _bounds)
                {
                    return;
                }

                _bounds = value;

                // The name passed here must match the property name exactly, because listeners
                // pick the changed property by this string.
                var args = new PropertyChangedEventArgs("Bounds");
                OnPropertyChanged(args);
            }
        }

        /// <summary>
        /// プロパティ変更通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// 領域
        /// </summary>
        private Rectangle _bounds;

        /// <summary>
        /// ホバリング中です
        /// </summary>
        public bool Hovered
        {
            get { return _hovered; }
            set
            {
                // Setting Hovered to true twice in a row raises one event, not two.
                if (value == _hovered)
                {
                    return;
                }

                _hovered = value;

                var args = new PropertyChangedEventArgs("Hovered");
                OnPropertyChanged(args);
            }
        }

        /// <summary>
        /// ホバリング中です
        /// </summary>
        private bool _hovered;

        /// <summary>
        /// 押下中です
        /// </summary>
        public bool Pressed
        {
            get { return _pressed; }
            set
            {
                if (value == _pressed)
                {
                    return;
                }

                _pressed = value;

                // Raised only after the field is updated, so a handler reading Pressed sees the
                // new value.
                var args = new PropertyChangedEventArgs("Pressed");
                OnPropertyChanged(args);
            }
        }

        /// <summary>
        /// 押下中です
        /// </summary>
        private bool _pressed;

        /// <summary>
        /// 有効ですか？
        /// </summary>
        [DefaultValue(false)]
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                // The constructor sets this to true, so the first change that raises an event is a
                // change to false.
                if (value == _enabled)
                {
                    return;
                }
                _enabled = value;

                PropertyChangedEventArgs args = new PropertyChangedEventArgs("Enabled");
                OnPropertyChanged(args);
            }
        }

        /// <summary>
        /// <see cref="Enabled"/>
        /// </summary>
        private bool _enabled;


        /// <summary>
        /// constructor
        /// </summary>
        public DAPUseCaptionButton(HitTest hitTest)
        {
            // Fields are assigned directly, not through the setters, so building a button raises
            // no PropertyChanged. Hovered and pressed start false and enabled starts true.
            HitTest = hitTest;
            _hovered = false;
            _enabled = true;
            _pressed = false;
        }


        /// <summary>
        /// OnPropertyChanged
        /// </summary>
        /// <param name="e">引数</param>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no subscribers the event is null, and the notification is simply dropped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }
}
