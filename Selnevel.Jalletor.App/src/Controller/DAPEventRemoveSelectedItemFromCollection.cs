/*
 * Removes images from the selected collection: either a given array or, with no argument, the
 * controller's apply target images. Each image is expanded with its following movie parts or its
 * child image. The recipe save dialog must return true, and for a cloud box each path first has
 * its cloud develop cancelled. Removal is by thumbnail ID, after which the collection's item count
 * is refreshed.
 */
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;

namespace Selnevel.Jalletor.App.Controller
{
    public class DAPEventRemoveSelectedItemFromCollection : IDAPRequest, IDAPRequest<DSFImage[]>
    {
        DAPController _ctrl;
        DAPJalletorServiceFramework _dsf;

        public DAPEventRemoveSelectedItemFromCollection(
            DAPController ctrl, DAPJalletorServiceFramework dsf)
        {
            _ctrl = ctrl;
            _dsf = dsf;
        }

        public void Request()
        {
            Request(_ctrl.EventGetApplyTargetImageList.Request(true, true, true));
        }

        public void Request(DSFImage[] arg)
        {
            // コレクション選択時のみ処理する
            if (!_ctrl.IsCollectionSelected)
            {
                return;
            }

            // サムネイルリストを作成
            List<DSFImage> thumbnailList = new List<DSFImage>();
            Array.ForEach(arg, i =>
                {
                    // A null entry is still added here but brings no related images; the dialog
                    // receives the original array, not this list.
                    thumbnailList.Add(i);
                    if (i != null)
                    {
                        if (i.IsMovieFile)
                        {
                            // Follows the NextMovie chain to its end, so a movie with three
                            // further parts adds four entries in total.
                            for (DSFImage n = i.NextMovie; n != null; n = n.NextMovie)
                                thumbnailList.Add(n);
                        }
                        else
                        {
                            // A still image adds at most its direct child; the child's own child
                            // is not followed.
                            DSFImage image = i.Child;
                            if (image != null)
                                thumbnailList.Add(image);
                        }
                    }
                }
            );


            // レシピ保存確認し、「はい」もしくは「いいえ」の場合
            if (_ctrl.EventShowRecipeSaveDialog.Request(arg, false))
            {
                List<DSFImage> filteredList = thumbnailList.FindAll(i => i != null); // コレクションからの削除を優先させるためここでフィルタ

                // クラウドBOX操作の場合
                if (_ctrl.IsCloudBoxSelected)
                {
                    foreach (var p in filteredList)
                    {
                        string path = p.GetFullName();
                        // Images whose full name is null skip the cancel but are still removed
                        // from the collection.
                        if (path != null)
                        {
                            // Each path is cancelled in its own call with a one-element array.
                            _ctrl.EventCloudDevelopCancel.Request(new string[] { path });
                        }
                    }
                }

                List<ulong> thumbnailIDList = filteredList.ConvertAll(i => i.ThumbnailID);
                _dsf.CollectionManager.RemoveFiles(_dsf.ImageListManager, thumbnailIDList.ToArray());

                string collectionName = _ctrl.EventGetSelectedCollectionName.Request();
                _ctrl.EventCountCollectionItem.Request(collectionName);   // collectionを表示中にDAPEventShowSelectedTreeNodeInfo内のDAPUpdateStatusから呼ぶと例外発生するので
            }
        }
    }
}
