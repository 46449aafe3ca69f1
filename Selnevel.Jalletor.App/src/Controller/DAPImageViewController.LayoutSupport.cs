/*
 * Arranges the preview image controllers inside imageView for a chosen layout. For multi-image
 * selection it picks a style by comparing how much fitted image area each candidate grid gives. It
 * builds or reuses preview processes for the focused, pin/candidate and selected images, and hands
 * them to the controllers while disposing the processes they replace. It also rebuilds the scroll
 * wrappers and the focus/select overlays. The shared state is imageControllerList,
 * imageView.Controls, savedBeforePreviewProcess (assigned under processHandleLock) and
 * changingLayoutType. AddOrRemoveImageController unwraps every image from its scroll before
 * changing the controller count, and InsertScrollIfNeeded wraps the images again.
 */
#pragma warning disable CS0067	// (backwards compatibility)

using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.View.ImagePreview;
using Selnevel.Jalletor.App.Utility;

using Selnevel.Jalletor.Common.Utility;

using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.App.Controller
{
	public partial class DAPImageViewController : IDisposable, INotifyPropertyChanged
	{
		/// <summary>
		/// Chooses a select-preview style for 1 to 8 processes. Each Calc method appends the summed
		/// fitted image area of its layouts to imageArea, and the index of the largest sum picks
		/// the style variant. A null array, or a count outside 1 to 8, yields SelectStyle1A.
		/// </summary>
		private PreviewShowStyle GetSelectPreviewStyle(DSFPreviewProcess[] processes)
		{
			PreviewShowStyle style = PreviewShowStyle.SelectStyle1A;

			if (processes == null)
			{
				return style;
			}

			// Areas are turned into percentages of the view, but only their order matters, so the
			// scaling does not change which layout wins.
			float previewArea = imageView.Width * imageView.Height;
			List<float> imageArea = new List<float>();
			List<float> previewRatio = new List<float>();
			List<Size> sizeType = new List<Size>();

			// Each Calc method returns at once unless the count suits it, so imageArea holds these
			// entries in this order. For 2: [columns, rows]. For 3: [columns, rows, upper-bigger,
			// lower-bigger]. For 4: [columns, rows, grid]. For 5 or 7: [upper-bigger,
			// lower-bigger]. For 6 or 8: [grid]. For 1 it stays empty and index remains 0. The
			// switch below depends on this order.
			CalcStraightLayout(processes, ref sizeType, ref imageArea);
			CalcEqualLayout(processes, ref sizeType, ref imageArea);
			Calc2RowLayout(processes, ref sizeType, ref imageArea);

			previewRatio = imageArea.ConvertAll(value => (value / previewArea) * 100);


			float ratioMax = 0.0f;
			int index = 0;

			for (int i = 0; i < previewRatio.Count; ++i)
			{
				ratioMax = Math.Max(previewRatio[i], ratioMax);
				// Because the test runs after Max, a later equal ratio takes the index, so ties go
				// to the later layout; ratios [40, 55, 55] give index 2.
				if(ratioMax == previewRatio[i])
				{
					index = i;
				}
			}

			switch (processes.Length)
			{
				case 1:
					style = PreviewShowStyle.SelectStyle1A;
					break;
				case 2:
					style = index == 0 ? PreviewShowStyle.SelectStyle2A : PreviewShowStyle.SelectStyle2B;
					break;
				case 3:
					// For 3 images, index 0 and 1 are the column and row layouts, 2 (upper row
					// bigger) maps to 3D, and 3 (lower row bigger) falls through to 3C.
					style = index == 2 ? PreviewShowStyle.SelectStyle3D : (index == 1 ? PreviewShowStyle.SelectStyle3B : (index == 0 ? PreviewShowStyle.SelectStyle3A : PreviewShowStyle.SelectStyle3C));
					break;
				case 4:
					// For 4 images, index 0 is columns (4A), 1 is rows (4B) and 2 is the 2x2 grid
					// (4C).
					style = index == 1 ? PreviewShowStyle.SelectStyle4B : (index == 0 ? PreviewShowStyle.SelectStyle4A : PreviewShowStyle.SelectStyle4C);
					break;
				case 5:
					style = index == 0 ? PreviewShowStyle.SelectStyle5A : PreviewShowStyle.SelectStyle5B;
					break;
				case 6:
					style = PreviewShowStyle.SelectStyle6A;
					break;
				case 7:
					style = index == 0 ? PreviewShowStyle.SelectStyle7A : PreviewShowStyle.SelectStyle7B;
					break;
				case 8:
					style = PreviewShowStyle.SelectStyle8A;
					break;
			}

			return style;
		 }

		/// <summary>
		/// Scores two layouts for 2 to 4 images where every image gets the same cell: a column each
		/// (width/n by full height) and a row each (full width by height/n). For 3 images in
		/// 1200x800 the cells are 400x800 and 1200x266.
		/// </summary>
		private void CalcStraightLayout(DSFPreviewProcess[] processes, ref List<Size> sizeType, ref List<float> imageArea)
		{
			if (processes == null || (processes.Length != 2 && processes.Length != 3 && processes.Length != 4))
			{
				return;
			}
			float areaSum = 0.0f;

			sizeType.Add(new Size(imageView.Width / processes.Length, imageView.Height));
			sizeType.Add(new Size(imageView.Width, imageView.Height / processes.Length));
			// The loop runs over all of sizeType; GetSelectPreviewStyle passes an empty list, so
			// exactly two sums are appended.
			for (int i = 0; i < sizeType.Count; ++i)
			{
				areaSum = 0;
				for (int j = 0; j < processes.Length; ++j)
				{
					areaSum += GetImageFitArea(processes[j], sizeType[i]);
				}
				imageArea.Add(areaSum);
			}
		}

		/// <summary>
		/// Scores one two-row grid with n/2 columns for 4, 6 or 8 images; 8 images in 1200x800 get
		/// 300x400 cells. sizeType is not touched.
		/// </summary>
		private void CalcEqualLayout(DSFPreviewProcess[] processes, ref List<Size> sizeType, ref List<float> imageArea)
		{
			if (processes == null || (processes.Length != 4 && processes.Length != 6 && processes.Length != 8))
			{
				return;
			}
			float areaSum = 0.0f;

			for (int i = 0; i < processes.Length; ++i)
			{
				areaSum += GetImageFitArea(processes[i], new Size(imageView.Width / (processes.Length / 2), imageView.Height / 2));
			}
			imageArea.Add(areaSum);
		}

		/// <summary>
		/// Scores two arrangements for 3, 5 or 7 images, where one row holds n/2 images and the
		/// other n/2+1, each row half the view height. The first sum has the shorter row on top and
		/// the second has it at the bottom.
		/// </summary>
		private void Calc2RowLayout(DSFPreviewProcess[] processes, ref List<Size> sizeType, ref List<float> imageArea)
		{
			if (processes == null || (processes.Length != 3 && processes.Length != 5 && processes.Length != 7))
			{
				return;
			}

			float areaSum = 0.0f;

			#region upperbigger
			// Clearing discards the straight-layout sizes added earlier for 3 images; sizeType is
			// only scratch, so the sums already in imageArea stay.
			sizeType.Clear();
			// For 5 images in a 1200x800 view, integer division gives n/2 = 2. The first two
			// images, in the upper row, get 600x400 cells (width/2) and the remaining three get
			// 400x400 cells (width/3).
			sizeType.Add(new Size(imageView.Width / (processes.Length / 2 + 1), imageView.Height / 2));
			sizeType.Add(new Size(imageView.Width / (processes.Length / 2), imageView.Height / 2));
			for (int i = 0; i < processes.Length; ++i)
			{
				// The first n/2 images use sizeType[1] and the rest use sizeType[0].
				areaSum += GetImageFitArea(processes[i], i < processes.Length / 2 ? sizeType[1] : sizeType[0]);
			}
			imageArea.Add(areaSum);

			#endregion

			areaSum = 0.0f;

			#region downbigger
			sizeType.Clear();
			// This is the mirror of the block above. For 5 images in 1200x800, the first three
			// images get 400x400 cells and the last two get 600x400 cells.
			sizeType.Add(new Size(imageView.Width / (processes.Length / 2), imageView.Height / 2));
			sizeType.Add(new Size(imageView.Width / (processes.Length / 2 + 1), imageView.Height / 2));
			for (int i = 0; i < processes.Length; ++i)
			{
				// Here the first n/2+1 images take the narrower width/(n/2+1) cell; for 3 images
				// in 1200x800 the first two get 600x400 and the last gets 1200x400.
				areaSum += GetImageFitArea(processes[i], i < processes.Length / 2 + 1 ? sizeType[1] : sizeType[0]);
			}
			imageArea.Add(areaSum);

			#endregion
			
		}

		/// <summary>
		/// Returns the pixel area the image would occupy when fitted into targetAreaSize, taken
		/// from the scaled size that GetImageFitRatio reports; the scale output is not used. For a
		/// null process the ScaleFit constant is returned as is.
		/// </summary>
		private float GetImageFitArea(DSFPreviewProcess process, Size targetAreaSize)
		{
			Size scaledImageSize = Size.Empty;
			double scale = JALLETORPreviewRegistryScales.ScaleFit;

			if (process == null)
			{
				return (float)scale;
			}
			try
			{
				// Sync mode is entered before the query and left in finally, so it is left even
				// when GetImageFitRatio throws.
				process.EnterGetPropertySyncMode();
				process.GetImageFitRatio(targetAreaSize, out scaledImageSize, out scale);
			}
			finally
			{
				process.LeaveGetPropertySyncMode();
			}

			return scaledImageSize.Width * scaledImageSize.Height;
		}

		/// <summary>
		/// For the two split styles, pairs controller i with i+1 and applies the paddings the
		/// enclosing scroll computes from contentsSize: the first pair goes to i and the second to
		/// i+1. A controller not found in any scroll is skipped. Every other style resets all
		/// controllers to Invalid with zero padding.
		/// </summary>
		private void SetImagePadding(PreviewShowStyle style, Size contentsSize)
		{
			if (style == PreviewShowStyle.PreviewStyle2_SplitHorizontal || style == PreviewShowStyle.PreviewStyle2_SplitVertical)
			{
				// スクロールバーが挿入されている前提
				for (int i = 0; i < imageControllerList.Count - 1; i++)
				{
					// InsertSplitScroll wraps controllers 0 and 1 in one scroll, so with two
					// controllers this loop runs once.
					DAPImageScroll scroll = GetParentImageScroll(imageControllerList[i]);
					if (scroll != null)
					{
						// スクロールバーの判定をコントロールの高さ、幅からではなくImageの表示領域を元に行う不都合修正用メソッド
						var paddings = scroll.GetPaddingTest(contentsSize);
						imageControllerList[i].SetPadding(paddings.Item1.Item1, paddings.Item1.Item2);
						imageControllerList[i + 1].SetPadding(paddings.Item2.Item1, paddings.Item2.Item2);
					}
				}
			}
			else
			{
				imageControllerList.ForEach(ic => ic.SetPadding(JALLETORSplitPaddingType.Invalid, 0));
			}
		}

		/// <summary>
		/// Uses the thumbnail that currently has focus.
		/// </summary>
		private Tuple<DSFPreviewProcess, DSFPreviewProcess, DSFImage> CreateFocusImageBeforeAndAfterPreviewProcess(bool needBeforeProcess)
		{
			return CreateFocusImageBeforeAndAfterPreviewProcess(this.EventGetFocusThumbnail.Request(), needBeforeProcess);
		}

		/// <summary>
		/// Creates a fresh process for the image and marks it as each controller's preFocusedImage.
		/// It sets the type to Second in the second window and Normal otherwise, and when asked
		/// copies the process as the before process. A null image yields (null, null, null). The
		/// copy is taken only if creation produced a process, and only after ProcessType is set.
		/// </summary>
		private Tuple<DSFPreviewProcess, DSFPreviewProcess, DSFImage> CreateFocusImageBeforeAndAfterPreviewProcess(DSFImage image, bool needBeforeProcess)
		{
			DSFPreviewProcess process = null;
			DSFPreviewProcess beforeProcess = null;

			if (image != null)
			{
				image.CreatePreviewProcess(out process);
				imageControllerList.ForEach(ic => ic.preFocusedImage = image);

				if (process != null)
				{
					//処理タイプを決定
					process.ProcessType = WindowType == DAPWindowType.SecondWindow ? DSFPreviewProcessType.Second : DSFPreviewProcessType.Normal;
					if (needBeforeProcess)
					{
						//プロセスをコピー
						process.CopyPreviewProcess(out beforeProcess);
					}
				}
			}
			return Tuple.Create(process, beforeProcess, image);
		}

		/// <summary>
		/// サムネイルの最新のピン・候補プロセスを取得
		/// </summary>
		/// <returns></returns>
		private Tuple<Tuple<DSFPreviewProcess, DSFImage>, Tuple<DSFPreviewProcess, DSFImage>> CreatePinAndCandidatePreviewProcessAndImage()
		{
			// For pin and candidate alike, reuses a controller's Normal process whose thumbnail ID
			// matches, else creates a new Normal process. A candidate whose ID equals the pin's
			// skips the search and always gets a new process, so the two never share one. A null
			// tuple leaves both images and both processes null.
			DSFPreviewProcess pinProcess = null;
			DSFPreviewProcess candidateProcess = null;
			ulong pinThumbID = 0;
			ulong candidateThumbID = 0;

			Tuple<DSFImage, DSFImage> pinAndCandidateImages = this.EventGetPinAndCandidateThumbnail.Request();

			if (pinAndCandidateImages != null)
			{
				if (pinAndCandidateImages.Item1 != null)
				{
					//ピンのサムネイルID
					pinThumbID = pinAndCandidateImages.Item1.ThumbnailID;
					//Normalのプロセスを探す
					foreach (var con in imageControllerList)
					{
						DSFPreviewProcess proc = null;
						if (con != null)
						{
							proc = con.PreviewProcess;
						}
						if (proc != null)
						{
							ulong procThumbID = 0;
							// Only a zero result counts as a readable ID; any other result skips
							// that controller.
							uint result = con.PreviewProcess.GetThumbnailID(out procThumbID);
							//プロセスが取得出来た、サムネイルIDが一致、ピンと候補DSFImage不一致、２画面指定外、ピン候補＝通常表示タイプの場合はそのプロセスを使用
							//２画面指定でないのは２画面の比較の時に２回目値が変わってしまうから
							if (result == 0 && procThumbID == pinThumbID && 
								this.PreviewLayoutType != DAPPreviewLayoutType.CompareSplitHorizontal &&
								this.PreviewLayoutType != DAPPreviewLayoutType.CompareSplitVertical &&
								this.PreviewLayoutType != DAPPreviewLayoutType.CompareHorizontal &&
								this.PreviewLayoutType != DAPPreviewLayoutType.CompareVertical &&
								pinAndCandidateImages.Item1 != proc.ParentImage &&
								proc.ProcessType == DSFPreviewProcessType.Normal)
							{
								pinProcess = proc;
								break;
							}
						}
					}
					//プロセスがなければ作る
					if (pinProcess == null)
					{
						pinAndCandidateImages.Item1.CreatePreviewProcess(out pinProcess);
						if (pinProcess != null)
						{
							pinProcess.ProcessType = DSFPreviewProcessType.Normal;
						}
					}
				}
				if (pinAndCandidateImages.Item2 != null)
				{
					//候補のサムネイルID
					candidateThumbID = pinAndCandidateImages.Item2.ThumbnailID;
					//ピンと候補のサムネイルIDが不一致なら
					if (pinThumbID != candidateThumbID)
					{
						//Normalのプロセスを探す
						foreach (var con in imageControllerList)
						{
							DSFPreviewProcess proc = null;
							if(con != null)
							{
								proc = con.PreviewProcess;
							}
							if (proc != null)
							{
								ulong procThumbID = 0;
								uint result = con.PreviewProcess.GetThumbnailID(out procThumbID);
								//プロセスが取得出来た、サムネイルIDが一致、候補＝通常表示タイプの場合はそのプロセスを使用
								if (result == 0 && procThumbID == candidateThumbID && proc.ProcessType == DSFPreviewProcessType.Normal)
								{
									candidateProcess = proc;
									break;
								}
							}
						}
					}
					//プロセスがなければ作る
					if (candidateProcess == null)
					{
						pinAndCandidateImages.Item2.CreatePreviewProcess(out candidateProcess);
						if (candidateProcess != null)
						{
							candidateProcess.ProcessType = DSFPreviewProcessType.Normal;
						}
					}
				}
			}
			else
			{
				// A pair of nulls lets the return statement read Item1 and Item2 without a null
				// check.
				pinAndCandidateImages = Tuple.Create<DSFImage, DSFImage>(null, null);
			}

			return Tuple.Create(Tuple.Create(pinProcess, pinAndCandidateImages.Item1), Tuple.Create(candidateProcess, pinAndCandidateImages.Item2));
		}


		private Tuple<DSFPreviewProcess[], DSFImage[]> CreateSelectMultiPreviewProcess()
		{
			// Gets the selected thumbnails, keeps at most SelectPreviewCountMax of them, and
			// treats null as empty. Processes are returned in the same order as the images.
			var images = this.EventGetSelectedThumbnailList.Request();

			// 保持数を制限
			images = images != null ? images.Take(JALLETORConst.SelectPreviewCountMax).ToArray() : new DSFImage[] { };
			DSFPreviewProcess[] processes = null;

			bool isSameImage = false;
			// Existing processes are reused only when the selection matches the controllers
			// position by position and none is before-edit. Selection [A,B] over controllers [A,B]
			// reuses them, while [B,A] creates new ones. An empty selection with no controllers
			// reuses an empty set.
			if (images.Length == imageControllerList.Count)
			{
				isSameImage = true;
				for (int i = 0; i < imageControllerList.Count; i++)
				{
					if (images[i].ThumbnailID != imageControllerList[i].GetThumbnailID() ||
						(imageControllerList[i].PreviewProcess != null && imageControllerList[i].PreviewProcess.IsBeforeEdit))
					{
						isSameImage = false;
						break;
					}
				}
			}

			if(isSameImage)
			{
				processes = imageControllerList.ConvertAll(ic => ic.PreviewProcess).ToArray();
			}
			else
			{
				processes = Array.ConvertAll(images, image =>
				{
					DSFPreviewProcess proc = null;
					if (image != null)
					{
						// A null image leaves a null entry so indexes stay aligned with images.
						image.CreatePreviewProcess(out proc);
					}
					return proc;
				});
			}

			Array.ForEach(processes, p =>
			{
				if (p != null)
				{
					// Applied to reused processes too, so their type follows the layout being
					// switched to.
					p.ProcessType = (this.changingLayoutType == DAPPreviewLayoutType.SelectPreviewMulti) ? DSFPreviewProcessType.SelectOrder : DSFPreviewProcessType.Normal;
				}
			});

			return Tuple.Create(processes, images);
		}

		/// <summary>
		/// Replaces savedBeforePreviewProcess; passing the same object does nothing, so the current
		/// one is not disposed while still in use. The old process is disposed only when its ID is
		/// readable and matches neither the pin nor the candidate thumbnail; otherwise the field is
		/// simply overwritten without disposal. Dispose runs outside the lock, and only the field
		/// writes take processHandleLock.
		/// </summary>
		private void UpdateSavedBeforePreviewProcess(DSFPreviewProcess newProcess)
		{
			if (savedBeforePreviewProcess == newProcess)
			{
				return;
			}

			// ピンと候補が混ざっていたら、保険で処理前の方はdisposeを許可
			if (savedBeforePreviewProcess != null)
			{
				//処理前のプロセスのサムネイルIDを取得。ハンドルが存在しているかの確認。
				//処理後のプロセスのサムネイルIDと候補・ピンのサムネイルIDが一致した場合はdisposeしない。
				ulong saveProcessThumbID = 0;
				uint result = this.savedBeforePreviewProcess.GetThumbnailID(out saveProcessThumbID);
				if (result == 0 && !IsSamePinProcess(saveProcessThumbID))
				{
					this.savedBeforePreviewProcess.Dispose();
					lock (processHandleLock)
					{
						this.savedBeforePreviewProcess = null;
					}
				}
			}

			lock (processHandleLock)
			{
				this.savedBeforePreviewProcess = newProcess;
			}
		}

		/// <summary>
		/// True when thumbnailID equals the pin's or the candidate's ID; a null tuple or null items
		/// give false.
		/// </summary>
		private bool IsSamePinProcess(ulong thumbnailID)
		{
			bool retValue = false;
			var tuple = this.EventGetPinAndCandidateThumbnail.Request();

			if (tuple != null)
			{
				if (tuple.Item1 != null)
				{
					if (thumbnailID == tuple.Item1.ThumbnailID)
					{
						retValue = true;
					}
				}
				if (tuple.Item2 != null)
				{
					if (thumbnailID == tuple.Item2.ThumbnailID)
					{
						retValue = true;
					}
				}
			}

			return retValue;
		}

		/// <summary>
		/// Gives processes[i] to controller i, and controllers beyond the array get null.
		/// Controller 0's develop parameter is read before the loop, because assigning controller 0
		/// replaces its process. When inheritance applies, each controller gets its own Clone so
		/// none share one parameter object; extra processes beyond the controller count are
		/// ignored.
		/// </summary>
		private void SetImageViewController(params DSFPreviewProcess[] processes)
		{
			DSFPreviewDevelopParam firstParam = null;
			if (imageControllerList.InRange(0) && imageControllerList[0].ExistsPreviewProcess)
			{
				firstParam = imageControllerList[0].PreviewProcess.DevelopmentParameter;
			}

			// Refer #10859 【Q&A3551】レイアウト変更時に最初の画像にAF枠が残る
			DSFPreviewDevelopParam applyParam = InheritFirstImageControllerDevelopParameter() ? firstParam : null;

			for (int requestIndex = 0; requestIndex < imageControllerList.Count; requestIndex++)
			{
				// 指定されたインデックス以上のImageViewControllerはnullを設定する
				SetImageViewControllerAtIndex(requestIndex, (requestIndex < processes.Length) ? processes[requestIndex] : null, applyParam != null ? (DSFPreviewDevelopParam)applyParam.Clone() : null);
			}
		}

		private bool InheritFirstImageControllerDevelopParameter()
		{
			// True only when changing to a single before/after or one of the four compare layouts,
			// and controller 0 exists with a develop parameter.
			bool applyChangingLayoutType =
				changingLayoutType == DAPPreviewLayoutType.SingleBefore ||
				changingLayoutType == DAPPreviewLayoutType.SingleAfter ||
				changingLayoutType == DAPPreviewLayoutType.CompareSplitHorizontal ||
				changingLayoutType == DAPPreviewLayoutType.CompareSplitVertical ||
				changingLayoutType == DAPPreviewLayoutType.CompareHorizontal ||
				changingLayoutType == DAPPreviewLayoutType.CompareVertical;

			bool applyFirstProcess =
				imageControllerList.Count >= 1 &&
				imageControllerList[0] != null && 
				imageControllerList[0].ExistsPreviewDevelopParam;

			return applyChangingLayoutType && applyFirstProcess;
		}

		private void SetImageViewControllerAtIndex(int index, DSFPreviewProcess process, DSFPreviewDevelopParam devParam)
		{
			SetAndDisposePreviewProcess(imageControllerList[index], process, devParam);
		}

		private void SetAndDisposePreviewProcess(DAPImageController ic, DSFPreviewProcess process, DSFPreviewDevelopParam devParam)
		{
			// The callback receives the process the controller held before. It is kept if it is
			// the one being set, since re-setting must not destroy it, and if it is
			// savedBeforePreviewProcess, whose lifetime UpdateSavedBeforePreviewProcess controls.
			ic.SetPreviewProcess(process, devParam, prevProcess =>
			{
				if ((prevProcess != null)&&(prevProcess != process)&&(prevProcess != savedBeforePreviewProcess))
				{
					prevProcess.Dispose();
				}
			});
		}

		private void InsertScrollIfNeeded(PreviewShowStyle style)
		{
			if (style == PreviewShowStyle.PreviewStyle2_SplitHorizontal || style == PreviewShowStyle.PreviewStyle2_SplitVertical)
			{
				// 2分割ならスプリットバーつきでスクロールを1個挿入
				var insertOrientation = (style == PreviewShowStyle.PreviewStyle2_SplitVertical)
													? Orientation.Vertical  // 上下分割表示
													: Orientation.Horizontal;  // 左右分割表示

				// Vertical is used for the vertical split style and Horizontal for the horizontal
				// one.
				InsertSplitScroll(insertOrientation);
			}
			else
			{
				// 2分割以外ならスクロールを各プレビューに挿入
				InsertNormalScroll();
			}
		}

		private void InsertSplitScroll(Orientation orientation)
		{
			// A split scroll needs two controllers; with fewer nothing is inserted.
			if (imageControllerList.Count < 2)
			{
				return;
			}

			DAPImageController upperIC = imageControllerList[0];
			DAPImageController lowerIC = imageControllerList[1];
			bool upperFit = upperIC.IsFitImage(upperIC);
			bool lowerFit = lowerIC.IsFitImage(lowerIC);

			// The scroll bar is shown only when VisibleScrollBar is set and at least one of the
			// two images does not fit.
			var scroll = new DAPImageScroll(this, orientation, this.VisibleScrollBar && (!upperFit || !lowerFit), true);
			scroll.SetImage(upperIC.Image, lowerIC.Image);

			Action<DAPImageController> codeToSync = ic =>
			{
				if (ic.ExistsPreviewDevelopParam)
				{
					// スクロールバーの追従を同時にします
					scroll.UpdateScrollBar(ic.PreviewProcess.DevelopmentParameter.MovableRect, ic.PreviewProcess.DevelopmentParameter.PreviewDisplayRect);
				}
			};
			// The scroll bar is updated from the upper controller first, then the lower, each only
			// if it has a develop parameter.
			codeToSync(upperIC);
			codeToSync(lowerIC);

			imageView.Controls.Add(scroll);
		}

		private void InsertNormalScroll()
		{
			List<Control> controlList = new List<Control>();
			// One scroll per controller, with scroll bars hidden in the second window; all are
			// added in a single AddRange, in controller order.
			imageControllerList.ForEach(ic =>
			{
				bool showScrollBar = !(this.WindowType == DAPWindowType.SecondWindow);
				DAPImageScroll scroll = new DAPImageScroll(this, showScrollBar);
				scroll.SetImage(ic.Image);
				// スクロールバーの追従を同時にします
				if (ic.ExistsPreviewDevelopParam)
				{
					scroll.UpdateScrollBar(ic.PreviewProcess.DevelopmentParameter.MovableRect, ic.PreviewProcess.DevelopmentParameter.PreviewDisplayRect);
				}
				controlList.Add(scroll);
			});
			imageView.Controls.AddRange(controlList.ToArray());
		}

		// 2分割の時、DAPImageScrollの外にDAPImageを移動します
		private void RemoveScrollControl()
		{
			// Unwraps every image: scrolls are emptied and disposed, bare DAPImages are detached,
			// then all images are added back unwrapped. Controls of other types stay where they
			// are.
			List<DAPImage> removedImages = new List<DAPImage>();

			// サムネイルでフォーカスが当たっていた画像のフォーカス
			bool hasFocus = imageView.ActiveControl != null && this.IsActiveWindow;

			// まずはスクロールを削除します
			for (int i = imageView.Controls.Count - 1; i >= 0; i--)
			{
				if (imageView.Controls[i] is DAPImageScroll scroll)
				{
					// 1回のGetterでしか動かないのでここで取ります
					var image = scroll.RemoveImage();
					// Each scroll's images are reversed here and the whole list is reversed at the
					// end, so the original forward order comes back.
					Array.Reverse(image);
					removedImages.AddRange(image);
					imageView.Controls.Remove(scroll);
					scroll.Dispose();
				}
				else if (imageView.Controls[i] is DAPImage image)
				{
					removedImages.Add(image);
					imageView.Controls.Remove(image);
				}
				else
				{
					continue;
				}

				// Refer #11077 【Q&A3689】プレビュー画面で比較する画像間の移動にAF枠が残る
				// Addすると激しくフォーカスが外れるので逐次入れます
				if (hasFocus) imageView.Focus();
			}

			// Example: controls [S(a,b), c] collect as [c, b, a] and, after this reverse, are
			// re-added as [a, b, c].
			removedImages.Reverse();
			// 再度追加します
			imageView.Controls.AddRange(removedImages.ToArray());
		}

		/// <summary>
		/// Returns the first scroll holding the controller's image, or null when the images are
		/// bare.
		/// </summary>
		private DAPImageScroll GetParentImageScroll(DAPImageController imageController)
		{
			DAPImageScroll imageScroll = null;

			foreach (Control control in imageView.Controls)
			{
				if ((control is DAPImageScroll)&&((DAPImageScroll)control).ExistsImage(imageController.Image))
				{
					imageScroll = control as DAPImageScroll;
					break;
				}
			}

			return imageScroll;
		}

		private DAPImageController[] AddOrRemoveImageController(PreviewShowStyle style)
		{
			// The target count comes from StyleImageCountTable. Scrolls are removed even when the
			// count already matches, leaving every image bare in imageView.Controls.
			int imageCount = StyleImageCountTable[style];
			List<DAPImageController> removedControllers = new List<DAPImageController>();
			int diff = Math.Abs(imageControllerList.Count - imageCount);

			RemoveScrollControl();

			if (imageControllerList.Count < imageCount)
			{
				// リストに到達していなければ足りないだけ追加する
				for (int i = 0; i < diff; ++i)
				{
					AddImageController();
				}
				// Overlays are set up only after controllers are added, not after removals.
				SetupInformationOverlay();
			}
			else if (imageControllerList.Count > imageCount)
			{
				// リストより多ければ足りないだけ削除する
				for (int i = 0; i < diff; ++i)
				{
					DAPImageController removedController = RemoveImageController();
					if (removedController != null)
					{
						removedControllers.Add(removedController);
					}
				}
			}

			// Removed controllers come from the end of the list and are returned undisposed.
			return removedControllers.ToArray();
		}

		/// <summary>
		/// The new controller's image goes straight into imageView, unwrapped, and the controller
		/// is appended at the end.
		/// </summary>
		private void AddImageController()
		{
			DAPImageController imageController = new DAPImageController();

			// DAPImage削除時の処理を受け取るため的付け
			AddImageControllerNotifyEventHandler(imageController);

			imageController.SmallWindowEnabled = this.EventGetSmallWindowModeState.Request();
			imageControllerList.Add(imageController);
			imageView.Controls.Add(imageController.Image);
		}

		/// <summary>
		/// Removes the last controller; the notify handler is detached in finally even if detaching
		/// its image throws. An empty list returns null.
		/// </summary>
		private DAPImageController RemoveImageController()
		{
			if (imageControllerList.Count <= 0)
			{
				return null;
			}

			DAPImageController imageController = null;
			var removeTarget = imageControllerList[imageControllerList.Count - 1];
			try
			{
				imageController = removeTarget;
				var image = removeTarget.Image;
				imageControllerList.RemoveAt(imageControllerList.Count - 1);
				if (imageView.Controls.Contains(image))
				{
					imageView.Controls.Remove(image);
				}
			}
			finally
			{
				if (imageController != null)
				{
					RemoveImageControllerNotifyEventHandler(imageController);
				}
			}

			// dispose handled by caller
			return imageController;
		}

		public void SetImageFocus()
		{
			// Requires at least one controller, and focuses the last one.
			imageControllerList[imageControllerList.Count - 1].SetImageFocus();
		}

		/// <summary>
		/// 画像間スクロールに対する画像コントローラーを取得する
		/// </summary>
		private DAPImageController[] GetImageControlsOnImageScroll(DAPImageScroll scroll)
		{
			// Returns the controllers whose images this scroll holds, in list order.
			return imageControllerList.Where(ic => scroll.ExistsImage(ic.Image)).ToArray();
		}

		// 画像のフォーカスが変わったタイミングで全ての画像オーバーレイを制御する
		private void UpdatePreviewDummyFocusOverlay()
		{
			// 見た目はフォーカス枠のみ表示するが、裏では何もフォーカスさせない
			// Updateの副作用で選択状態も更新してしまうのでそれは殺す
			imageControllerList.ForEach(ic => ic.SetDummyFocusState(true));
		}

		private void ClearPreviewDummyFocusOverlay()
		{
			// ダミー状態を殺すだけ
			imageControllerList.ForEach(ic => ic.SetDummyFocusState(false));
		}

		private void UpdatePreviewFocusOverlayForSecondWindow(DSFImage image)
		{
			// Every controller gets the same focus value, true only when ShowFocusPreviewImage is
			// set and image is not null.
			imageControllerList.ForEach(ic => ic.SetFocusState(ShowFocusPreviewImage && (image != null) ? true : false, false));
		}

		private void ClearPreviewFocusSelectOverlay()
		{
			// Clears both variants, true and false for the second argument, of focus and select
			// state on every controller.
			imageControllerList.ForEach(ic =>
			{
				ic.SetFocusState(false, true);
				ic.SetFocusState(false, false);
				ic.SetSelectState(false, true);
				ic.SetSelectState(false, false);
			});
		}

		private void UpdatePinCandidatePreviewFocusSelectOverlay(DSFImage img)
		{
			// A null image falls back to the currently focused thumbnail ID.
			UpdatePinCandidatePreviewFocusSelectOverlay((img != null) ? img.ThumbnailID : EventGetFocusThumbnailID.Request());
		}

		// ピン前後のフォーカス制御
		private void UpdatePinCandidatePreviewFocusSelectOverlay(ulong thumbnailID)
		{
			// Index 1 is the fallback when no controller reports focus, so at least two
			// controllers are needed.
			const int PinPreviewIndex = 1;

			if (imageControllerList.Count < PinPreviewIndex + 1)
			{
				return;
			}

			// 表裏どちらにフォーカスが当たっているのか
			bool inImageFocus = false;

			// フォーカスがあるのか
			DAPImageController focusIC = imageControllerList.Find(ic => ic.GetFocusState(inImageFocus));
			if (focusIC == null)
			{
				// フォーカスなし
				focusIC = imageControllerList[PinPreviewIndex];
			}

			// ピン=候補
			var ics = imageControllerList.FindAll(ic => ic.GetThumbnailID() == thumbnailID).ToArray();
			// Example: controllers [A, A] with focus on index 0 and ID A keep focus on 0; with ID
			// B shown only at index 1, focus moves there.
			if (ics.Length == 1)
			{
				// 一時的に1枚しかなければそこにフォーカスが集まる
				UpdatePinCandidatePreviewFocusSelectOverlay(ics[0]);
			}
			else if ((focusIC.GetThumbnailID() == thumbnailID) || (ics.Length == 0))
			{
				// フォーカスが移動している or 見つからない
				// 移動先の現在のフォーカス順を保持し続ける
				UpdatePinCandidatePreviewFocusSelectOverlay(focusIC);
			}
			else
			{
				// 見つかったところにフォーカスを当てる
				UpdatePinCandidatePreviewFocusSelectOverlay(ics[0]);
			}
		}

		private void UpdatePinCandidatePreviewFocusSelectOverlay(DAPImageController imageController)
		{
			// Every overlay is reset first, select state is set per thumbnail from
			// EventIsSelectImage, and then focus is set on the chosen controller alone.
			imageControllerList.ForEach(ic =>
			{
				ulong ictid = ic.GetThumbnailID();
				// 全ての画像コントローラーが出す自由なオーバーレイは消す
				ic.SetFocusState(false, true);
				ic.SetSelectState(false, true);
				ic.SetFocusState(false, false);
				// 阿呆なオーバーレイを上げない様に確認する
				ic.SetSelectState(EventIsSelectImage.Request(ictid), false);
			});

			ulong thumbnailID = imageController.GetThumbnailID();
			imageController.SetFocusState(EventIsFocusImage.Request(thumbnailID), false);
		}

		private void UpdateSelectPreviewFocusSelectOverlay(DSFImage img)
		{
			// A null image falls back to the currently focused thumbnail ID.
			UpdateSelectPreviewFocusSelectOverlay((img != null) ? img.ThumbnailID : EventGetFocusThumbnailID.Request());
		}

		private void UpdateSelectPreviewFocusSelectOverlay(DAPImageController ic)
		{
			UpdateSelectPreviewFocusSelectOverlay(ic.GetThumbnailID());
		}
	}
}
