/*
 * Keeps the latest focused view and clipboard string collection together. A request for either one
 * stores the new value and then raises Notify with both current values, so subscribers always
 * receive the complete pair.
 */
using Selnevel.Jalletor.App.Utility;
using System;
using System.Collections.Specialized;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// ビューのFocusを変更する
    /// (指定されていないビュー上でクリック操作があった場合、そのビューにフォーカスを移す)
    /// Request時、Clipboarの更新があればセットする。
    /// </summary>
    public class DAPEventChangeViewFocusOrClipBoardData : IDAPRequest<DAPFocusView>, IDAPRequest<StringCollection>,
        IDAPNotify<DAPFocusView, StringCollection>
    {
        private DAPFocusView focusView;
        private StringCollection stringCollection;
        public void Request(DAPFocusView focusViewType)
        {
            focusView = focusViewType;
            // Notify has no default handler here, so the null-conditional call skips raising it
            // when nobody has subscribed. The collection stays null until it is first set.
            Notify?.Invoke(focusView, stringCollection);
        }

        public void Request(StringCollection stringCollection)
        {
            this.stringCollection = stringCollection;
            // focusView keeps its enum default until the first focus request.
            Notify?.Invoke(focusView, this.stringCollection);
        }

        public event Action<DAPFocusView, StringCollection> Notify;
    }
}
