/*
 * Removes every thumbnail in the controller's total thumbnail list from the selected collection.
 * This happens only while a collection is selected, and only after the recipe save dialog returns
 * true.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventRemoveAllItemsFromCollection : IDAPRequest
    {
        DAPController _ctrl;
        DAPJalletorServiceFramework _dsf;

        public DAPEventRemoveAllItemsFromCollection(
            DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request()
        {
            //コレクション選択時のみ処理する
            if (!_ctrl.IsCollectionSelected)
            {
                return;
            }

            // レシピ保存確認し、「はい」もしくは「いいえ」の場合
            if (_ctrl.EventShowRecipeSaveDialog.Request())
            {
                // Removal works by thumbnail ID, so the images are reduced to their IDs before the
                // collection manager call.
                List<ulong> thumbnailIDList = _ctrl.TotalThumbnailList.ConvertAll(i => i.ThumbnailID);
                _dsf.CollectionManager.RemoveFiles(_dsf.ImageListManager, thumbnailIDList.ToArray());

                // The item count is refreshed here with the selected collection's name once
                // removal finishes.
                string collectionName = _ctrl.EventGetSelectedCollectionName.Request();
                _ctrl.EventCountCollectionItem.Request(collectionName);   // collectionを表示中にDAPEventShowSelectedTreeNodeInfo内のDAPUpdateStatusから呼ぶと例外発生するので
            }
        }
    }
}
