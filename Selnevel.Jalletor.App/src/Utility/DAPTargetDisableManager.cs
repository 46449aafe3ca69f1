/*
 * Enables and disables UI items according to a set of application conditions. Items are registered
 * under a condition mask in DisableTargetDictionary, and each entry keeps a state mask of which of
 * its conditions are currently active. The constructor subscribes a handler to many controller
 * events. Each handler builds the affected conditions plus the bits to set and to clear, then
 * calls UpdateTargetEnable. That call updates every entry whose key intersects them and queues,
 * through the dispatcher, the state-change action for each item, passing true only when the
 * entry's state equals DontCare. A few private flags also drive the HDR view and icon requests
 * sent back to the controller.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.ImagePreview;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Tether.Interface;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Utility
{
	/// <summary>
	/// ON/OFF制御を行うクラス
	/// </summary>
	public class DAPTargetDisableManager<TargetT> : DSFDispatcherObject, IDisposable
	{
		#region variable
		#region public
		#endregion

		#region protected
		/// <summary>main controller</summary>
		protected DAPController mainController;
		/// <summary>
		/// 制御情報の辞書
		/// キーに制御を行う対象の条件を指定し、値に条件に該当した場合と,該当しない場合の状態を持つクラスを指定する字首
		/// </summary>
		protected Dictionary<JALLETORFlag, DisableTargetInfo> DisableTargetDictionary = new Dictionary<JALLETORFlag, DisableTargetInfo>();
		#endregion

		#region private
		/// <summary>
		/// state change action
		/// </summary>
		private Action<TargetT, bool> changeStateAction;

		/// <summary>disposed flag</summary>
		private bool disposed = false;

		// 追加変更なし.
		private bool previewSpecialMode = true;
		// 追加変更なし.
		private bool selectPreview = true;
		// 追加条件.
		private bool pinCandidate = true;
		// 追加条件.
		private bool changeMode = true;
		#endregion
		#endregion

		#region property

		#region preview_window
		#endregion

		#region override
		#endregion

		#endregion

		#region method

		#region preview_window

		/// <summary>
		/// The manager never touches a TargetT itself; enabling or disabling is left entirely to
		/// the supplied action, so the same class can drive menu items, buttons or any other item
		/// type.
		/// </summary>
		public DAPTargetDisableManager(DAPController mainController, Action<TargetT, bool> action)
		{
			// This controller is used by every handler: its events are subscribed here, and
			// handlers query it for focus, the thumbnail list, the tree type, collection count,
			// cloud state and pin/candidate images.
			this.mainController = mainController;
			// Called for every item of an entry each time that entry is re-applied, with true when
			// none of the entry's conditions is active and false otherwise.
			this.changeStateAction = action;

			// Subscription happens inside the constructor, so handlers can run as soon as it
			// returns, even before any item is registered; with an empty dictionary
			// UpdateTargetEnable simply finds no matching keys and does nothing.
			this.AddNotifyEventHandler();
		}
		#endregion
		#region override
		/// <summary>
		/// DAPTargetDisableManagerクラスリソース解放
		/// </summary>
		public void Dispose()
		{
			// Unsubscribes from the controller events first; suppressing finalization afterwards
			// skips the finalizer, which would only mark the object disposed again.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// DAPTargetDisableManagerクラスリソース解放用
		/// </summary>
		/// <param name="disposing">管理リソース解放フラグ</param>
		protected virtual void Dispose(bool disposing)
		{
			// Guards against a second Dispose call running the unsubscription twice.
			if (disposed)
			{
				return;
			}

			// 管理リソースの解放
			if (disposing)
			{
				// Only the explicit Dispose path unsubscribes; the finalizer passes false and
				// skips this step, so the controller keeps this manager's handlers until Dispose
				// is called.
				this.RemoveNotifyEventHandler();
			}

			// 解放フラグのセット
			disposed = true;
		}

		/// <summary>
		/// DAPTargetDisableManagerクラスデストラクタ
		/// </summary>
		~DAPTargetDisableManager()
		{
			// 非管理リソースの明示的解放処理
			Dispose(false);
		}
		#endregion
		#region public method
		/// <summary>
		/// 制御対象を登録
		/// </summary>
		/// <param name="targetDisableCondition">制御対象の条件</param>
		/// <param name="currentTargetDisableCondition">現在の条件の状態</param>
		/// <param name="targetItems">制御対象の項目一覧</param>
		public void RegisterDisableTargetItem(JALLETORFlag targetDisableCondition, JALLETORFlag currentTargetDisableCondition, params TargetT[] targetItems)
		{
			// Registration has to come first so the key exists, because the two-argument
			// UpdateTargetEnable reads the entry through the dictionary indexer, which throws
			// KeyNotFoundException for a missing key.
			this.RegisterDisableTargetItem(targetDisableCondition, targetItems);
			// Overwrites the entry's state with the caller's current state and applies it at once;
			// for example passing DontCare enables the items immediately, while passing the key
			// itself disables them.
			this.UpdateTargetEnable(targetDisableCondition, currentTargetDisableCondition);
		}

		/// <summary>
		/// 制御対象を登録
		/// </summary>
		/// <param name="targetDisableCondition">制御対象の条件</param>
		/// <param name="targetItems">制御対象の項目一覧</param>
		public void RegisterDisableTargetItem(JALLETORFlag targetDisableCondition, params TargetT[] targetItems)
		{
			// Supplies a no-op additional action so a new entry's delegate is not null;
			// registering alone never calls the state-change action, so items keep their present
			// enabled state until an update reaches this key.
			this.RegisterDisableTargetItem(targetDisableCondition, (t, b) => { }, targetItems);
		}

		/// <summary>
		/// 追加の動作を持った制御対象を登録
		/// </summary>
		/// <param name="targetDisableCondition">制御対象の条件</param>
		/// <param name="additionalAction">追加の動作</param>
		/// <param name="targetItems">制御対象の項目一覧</param>
		public void RegisterDisableTargetItem(JALLETORFlag targetDisableCondition, Action<TargetT, bool> additionalAction, params TargetT[] targetItems)
		{
			DisableTargetInfo info = null;

			// Keys are whole condition masks compared by equality, so registering under A|B and
			// under A creates two separate entries; only an identical mask merges into the
			// existing entry.
			if (this.DisableTargetDictionary.ContainsKey(targetDisableCondition))
			{
				info = this.DisableTargetDictionary[targetDisableCondition];
				// Combining delegates means each registration under the same key adds one more
				// call per item on every later update.
				info.AdditionalAction += additionalAction;
				// AddRange does not skip duplicates, so registering the same item twice under one
				// key puts it in the list twice and it receives both actions twice per update.
				info.TargetItems.AddRange(targetItems);
			}
			else
			{
				// A new entry's state starts equal to its key, so every condition in the mask
				// counts as active until some handler clears it; for example an entry keyed
				// NoUndo|NoRedo stays disabled until both bits have been unflagged.
				info = new DisableTargetInfo(targetDisableCondition, additionalAction, targetItems);
				this.DisableTargetDictionary.Add(targetDisableCondition, info);
			}
		}

		/// <summary>
		/// 登録済みの制御対象の条件を更新
		/// </summary>
		/// <param name="oldDisableCondition">登録されている制御対象の条件</param>
		/// <param name="newDisableCondition">新しい制御対象の条件</param>
		/// <param name="targetItems">制御対象の項目一覧</param>
		public void UpdateDisableTargetItem(JALLETORFlag oldDisableCondition, JALLETORFlag newDisableCondition, params TargetT[] targetItems)
		{
			// GetValueOrDefault yields null for an unknown key, in which case the method does
			// nothing and the items are not added anywhere.
			DisableTargetInfo info = this.DisableTargetDictionary.GetValueOrDefault(oldDisableCondition);

			if (info != null)
			{
				// temp holds the bits present in the old key but not in the new one; for example
				// old A|B and new B|C give (A|B|C)^(B|C) = A.
				var temp = (oldDisableCondition | newDisableCondition) ^ newDisableCondition;
				var state = info.TargetDisableState;
				// Removes those dropped bits from the carried state, so in the example only B can
				// survive; C, which is new to the key, starts cleared rather than active.
				state = state & (~temp);

				// Merges the extra items while skipping ones already present, unlike the AddRange
				// used by registration.
				foreach (var targetItem in targetItems)
				{
					if (!info.TargetItems.Contains(targetItem))
					{
						info.TargetItems.Add(targetItem);
					}
				}

				// Removal comes before re-registration so that when both keys are equal a fresh
				// entry is created instead of merging the old entry's items into themselves.
				this.DisableTargetDictionary.Remove(oldDisableCondition);
				// Re-registers through the overload that supplies a no-op action, so the old
				// entry's additional action is not carried over; if newDisableCondition already
				// has an entry, the items are appended to it and its state is overwritten with the
				// carried state before being applied.
				this.RegisterDisableTargetItem(newDisableCondition, state, info.TargetItems.ToArray());
			}
		}

		/// <summary>
		/// 指定条件の現在の統合状態を取得
		/// </summary>
		/// <param name="targetDisableCondition"></param>
		/// <returns></returns>
		public JALLETORFlag GetCurrentTargetDisableFlag(JALLETORFlag targetDisableCondition)
		{
			// An exact key match returns that entry's stored state directly, without looking at
			// any other entry.
			DisableTargetInfo info = this.DisableTargetDictionary.GetValueOrDefault(targetDisableCondition);

			if (info != null)
			{
				return info.TargetDisableState;
			}

			// filter tracks which requested bits have not yet been covered by a visited key, while
			// state gathers the active bits of the query found across entries.
			JALLETORFlag filter = targetDisableCondition;
			JALLETORFlag state = DAPTargetDisableConditions.DontCare;

			foreach (JALLETORFlag disableCondition in this.DisableTargetDictionary.Keys)
			{
				if ((disableCondition | targetDisableCondition) != DAPTargetDisableConditions.DontCare)
				{
					// Only the part of an entry's state that lies inside the query is kept; for
					// example query A against an entry keyed A|B whose state is A|B adds just A.
					state = state | (targetDisableCondition & this.DisableTargetDictionary[disableCondition].TargetDisableState);
					// XOR toggles the key's overlap with the query out of filter, so query A|B
					// meeting key A and then key B goes A|B, then B, then DontCare, and the loop
					// stops early.
					filter = filter ^ (disableCondition & targetDisableCondition);

					if (filter == DAPTargetDisableConditions.DontCare)
					{
						break;
					}
				}
			}

			// With no exact match and no visited entry contributing a bit, this returns DontCare.
			return state;
		}

		/// <summary>
		/// 制御対象の項目を登録解除
		/// </summary>
		/// <param name="targetItems">制御対象の項目</param>
		public void DeregisterDisableItem(params TargetT[] targetItems)
		{
			// Keys are collected and removed only after the enumeration, because removing from a
			// Dictionary while a foreach walks it throws InvalidOperationException.
			var removeKeys = new List<JALLETORFlag>();

			Array.ForEach(targetItems, (targetItem) =>
			{
				foreach (var disableTargetDictionary in this.DisableTargetDictionary)
				{
					if (disableTargetDictionary.Value.TargetItems.Contains(targetItem))
					{
						// List.Remove takes out only the first occurrence, so an item registered
						// twice under one key remains once after a single deregistration.
						disableTargetDictionary.Value.TargetItems.Remove(targetItem);

						// An entry is queued only when its list first becomes empty; later passes
						// no longer find the item in it, so no key is queued twice.
						if (disableTargetDictionary.Value.TargetItems.Count <= 0)
						{
							removeKeys.Add(disableTargetDictionary.Key);
						}
					}
				}
			});

			// Removal never calls the state-change action, so a deregistered item keeps whatever
			// enabled state it last received.
			removeKeys.ForEach((key) =>
			{
				var item = this.DisableTargetDictionary[key];
				item.TargetDisableState = DAPTargetDisableConditions.DontCare;
				item.AdditionalAction = null;
				item.TargetItems.Clear();
				// Clear empties the same list object that a callback already queued by
				// UpdateTargetEnableItems holds, so such a callback then finds no items to change.
				item.TargetItems = null;
				this.DisableTargetDictionary.Remove(key);
			});
		}

		/// <summary>
		/// プレビューウインドウに対するコンテキストメニューのDisabled制御
		/// </summary>
		public void InitDisableContextMenuForPreviewWindow()
		{
			// Pushes current values through the same handlers the events use, so items registered
			// before these events first fire get correct state; the result of GetFileBreakStack is
			// passed straight in as the file-break flag.
			this.NotifyFileBreakChanged(this.mainController.GetFileBreakStack());
			// Uses the layout manager's current mode, which also resets changeMode and sends the
			// HDR view request.
			this.NotifyChangeMode(DAPLayoutManager.Instance.CurrentLayoutMode);
			// Only the camera control palette is refreshed here, treated as shown exactly when
			// tether mode is on; the other palettes keep their state.
			this.NotifyFloatingPaletteWindowShowHideChanged(
				"CameraControlPalette",
				DAPLayoutManager.Instance.IsTetherMode);
			// Both cloud handlers query the controller themselves, so they take no arguments.
			NotifyCloudCanUseDccUpdated();
			NotifyCloudIsLoggedInUpdated();
		}

		/// <summary>
		/// Addボタンに対するコンテキストメニューのDisabled制御
		/// </summary>
		public void InitDisableContextMenuForAddCollection()
		{
			// Requests the current collection count synchronously and applies it as if the
			// count-changed event had fired.
			this.NotifyCollectionCountchanged(this.mainController.EventGetCollectionCount.Request());
		}

		#endregion

		#region private method
		#region methods private
		#endregion
		#endregion
		#region methods protected
		/// <summary>
		/// 対象の条件を更新
		/// </summary>
		/// <param name="target">対象</param>
		/// <param name="flagged">フラグがついたときに制御する対象</param>
		/// <param name="unflagged">フラグがはずれたときに制御する対象</param>
		private void UpdateTargetEnable(JALLETORFlag target, JALLETORFlag flagged, JALLETORFlag unflagged)
		{
			// Every entry whose key intersects target (the AND is not DontCare) is updated and
			// re-applied, even when flagged and unflagged leave its state unchanged; entries with
			// no overlap are untouched. The loop only changes entry properties, so enumerating the
			// keys stays valid.
			foreach (JALLETORFlag disableCondition in this.DisableTargetDictionary.Keys)
			{
				if ((disableCondition & target) != DAPTargetDisableConditions.DontCare)
				{
					// Setting happens before clearing, so a bit in both flagged and unflagged ends
					// cleared. Example: key NoUndo|NoRedo, state NoUndo, flagged NoRedo, unflagged
					// NoUndo|NoThumbnailFocus gives NoUndo|NoRedo and then NoRedo, so the items
					// stay disabled. flagged is masked by the key, so a handler can only set
					// conditions the entry lists.
					var info = this.DisableTargetDictionary[disableCondition];

					// フラグがFLAGGEDだったら、trueを加算.
					info.TargetDisableState |= flagged & disableCondition;

					// フラグがNON_FLAGGEDだったら、falseを減算.
					info.TargetDisableState &= ~unflagged;

					// 追加処理を含め、enable/disableに反映.
					UpdateTargetEnableItems(info.TargetDisableState, info.AdditionalAction, info.TargetItems);
				}
			}
		}

		/// <summary>
		/// HDRビューメニューの有効無効を更新
		/// </summary>
		private void UpdateVisibleHDRView()
		{
			// All four flags start true and each is written by one handler: previewSpecialMode by
			// the special-mode handler, selectPreview by the select-preview handler, pinCandidate
			// by the pin handler and changeMode by the mode handler.
			bool enabled = false;

			// プレビュー特殊モードが通常、かつ単一選択、かつピンの対象じゃなく、かつ、直接クリックでモードを変更した場合.
			if (this.previewSpecialMode && this.selectPreview && this.pinCandidate && this.changeMode)
			{
				enabled = true;
			}

			// The request is sent on every call, whether or not the result differs from the
			// previous one.
			this.mainController.EventUpdateVisibleHDRView.Request(enabled);
		}

		/// <summary>
		/// HDR対応画像確認アイコンの表示/非表示更新
		/// </summary>
		private void UpdateVisibleHDRIcon()
		{
			// Depends only on selectPreview, which holds true while select preview is off.
			bool enabled = false;

			// 単一選択.
			if (this.selectPreview)
			{
				enabled = true;
			}

			// Like the HDR view request, this is sent on every call even when the value is
			// unchanged.
			this.mainController.EventUpdateVisibleHDRIcon.Request(enabled);
		}

		/// <summary>
		/// 対象の条件を更新
		/// </summary>
		/// <param name="targetDisableCondition">対象の条件</param>
		/// <param name="currentTargetDisableCondition">現在の条件の状態</param>
		private void UpdateTargetEnable(JALLETORFlag targetDisableCondition, JALLETORFlag currentTargetDisableCondition)
		{
			// Its only caller registers the key immediately before, so the indexer lookup finds
			// the entry.
			DisableTargetInfo info = this.DisableTargetDictionary[targetDisableCondition];
			// Replaces the state outright instead of merging flagged and unflagged bits into it.
			info.TargetDisableState = currentTargetDisableCondition;
			this.UpdateTargetEnableItems(info.TargetDisableState, info.AdditionalAction, info.TargetItems);
		}

		/// <summary>
		/// 表示状態を更新
		/// </summary>
		/// <param name="targetDisableCondition">統合されたフラグ</param>
		/// <param name="additionalAction">追加の動作</param>
		/// <param name="targetItems">制御する項目</param>
		protected void UpdateTargetEnableItems(JALLETORFlag targetDisableCondition, Action<TargetT, bool> additionalAction, List<TargetT> targetItems)
		{
			// enable is fixed before queuing, so items get the value current at this call even if
			// the state changes before the callback runs; for example a state of NoUndo gives
			// false, a state of DontCare gives true.
			var enable = (targetDisableCondition == DAPTargetDisableConditions.DontCare);

			// BeginInvoke queues the work on the dispatcher and returns at once, so changes are
			// applied asynchronously and in queue order relative to other updates; the list itself
			// is read only when the callback runs.
			this.Dispatcher.BeginInvoke((Action)(() =>
			{
				targetItems.ForEach((t) =>
				{
					// For each item the main state-change action runs before the entry's
					// additional action.
					this.changeStateAction(t, enable);

					// additionalAction is null after DeregisterDisableItem has reset the entry, so
					// it is checked before each call.
					if (additionalAction != null)
					{
						additionalAction(t, enable);
					}
				});
			}));
		}

		/// <summary>
		/// <para>イベントハンドラの追加</para>
		/// <para>親CLASSで呼ばれることが前提</para>
		/// </summary>
		private void AddNotifyEventHandler()
		{
			// Several events share a handler: both layout events go to NotifyChangeLayout,
			// special-mode and single-preview-shown go to NotifyChangePreviewSpecialMode, tree
			// selection and menu enable go to NotifySelectedTreeNodeChanged, and
			// save-overwrite-complete and property-changed go to NotifyPropertyChangedThumbnail.
			this.mainController.EventChangeMode.Notify += new Action<DAPLayoutMode>(this.NotifyChangeMode);
			this.mainController.EventChangeLayout.Notify += new Action<DAPLayoutType>(this.NotifyChangeLayout);
			this.mainController.EventChangeThumbnailLayout.Notify += new Action<DAPLayoutType>(this.NotifyChangeLayout);
			this.mainController.EventThumbnailSelectChanged.Notify += new Action<DSFImage, DSFImage[], JALLETORThumbnailSelectChangedArgs>(this.NotifyThumbnailSelectChanged);
			this.mainController.EventUpdateControlState.Notify += new Action<DSFImage>(this.NotifyUpdateControlState);
			this.mainController.EventChangeThumbnailListOrder.Notify += new Action<ulong[]>(this.NotifyChangeThumbnailListOrder);
			this.mainController.EventChangePreviewSpecialMode.Notify += new Action<DAPPreviewSpecialMode>(this.NotifyChangePreviewSpecialMode);
			this.mainController.EventSinglePreviewShown.Notify += new Action<DAPPreviewSpecialMode>(this.NotifyChangePreviewSpecialMode);
			this.mainController.EventChangePreviewImageSelectPreviewMode.Notify += new Action<DAPSelectPreviewMode>(this.NotifyChangePreviewImageSelectPreviewMode);
			this.mainController.EventChangeSinglePreviewWindowCount.Notify += new Action<int>(this.NotifyChangeSinglePreviewWindowCount);
			this.mainController.EventWindowActivated.Notify += new Action<ulong, DAPWindowType, bool, DAPImageView>(this.NotifyWindowActivated);
			this.mainController.EventChangePreviewImageCompare.Notify += new Action<DAPPreviewCompareType>(this.NotifyChangePreviewImageCompare);
			this.mainController.EventPaletteOrderChanged.Notify += new Action<Selnevel.Jalletor.App.View.Palette.DAPPalette[]>(this.NotifyPaletteOrderChanged);
			this.mainController.EventChangePreviewImageScale.Notify += new Action<float>(this.NotifyChangePreviewImageScale);
			this.mainController.EventSelectedTreeNodeChanged.Notify += new Action<TreeNode, DAPReasonForChangedTreeNode, bool>(this.NotifySelectedTreeNodeChanged);
			this.mainController.EventUpdateMenuEnable.Notify += new Action<TreeNode, DAPReasonForChangedTreeNode, bool>(this.NotifySelectedTreeNodeChanged);
			this.mainController.EventChangeViewFocusOrClipBoardData.Notify += new Action<DAPFocusView, System.Collections.Specialized.StringCollection>(this.NotifyChangeViewFocusOrClipBoardData);
			this.mainController.EventUpdateSecoundWindowCount.Notify += new Action<int>(this.NotifyUpdateSecoundWindowCount);
			this.mainController.EventChangePreviewImagePinCandidate.Notify += new Action<bool, DAPPreviewPinCandidateType, bool>(this.NotifyChangePreviewImagePinCandidate);
			this.mainController.EventChangePreviewImageSelectPreview.Notify += new Action<bool, DAPSelectPreviewMode>(this.NotifyChangePreviewImageSelectPreview);
			this.mainController.EventChangePreviewImageSingle.Notify += new Action<DAPPreviewSingleType>(this.NotifyChangePreviewImageSingle);
			this.mainController.EventFloatingPaletteWindowShowHideChanged.Notify += new Action<string, bool>(this.NotifyFloatingPaletteWindowShowHideChanged);
			this.mainController.EventUpdatePreviewWindowCount.Notify += new Action(this.NotifyUpdatePreviewWindowCount);
			this.mainController.EventUpdateUndoRedoState.Notify += new Action<DSFImage>(this.NotifyUpdateUndoRedoState);
			this.mainController.EventSaveOverwriteComplete.Notify += new Action<DSFImage>(this.NotifyPropertyChangedThumbnail);
			this.mainController.EventPreviewSetupCompleted.Notify += new Action(this.NotifyPreviewSetupCompleted);
			this.mainController.EventRightPaneEnableChanged.Notify += new Action<bool>(this.NotifyRightPaneEnableChanged);
			this.mainController.EventOpenPreviewWindow.Notify += new Action(this.NotifyOpenPreviewWindow);
			this.mainController.EventClipBoardDataIsRecipe.Notify += new Action<bool>(this.NotifyClipBoardDataIsRecipe);
			this.mainController.EventFullScreenChanged.Notify += new Action<bool>(this.NotifyFullScreenChanged);
			this.mainController.EventTetherDataReceived.Notify += new Action<object, DSFTetherEventArgs>(this.NotifyTetherDataReceived);
			this.mainController.EventBookmarkViewFocused.Notify += new Action<bool>(this.NotifyBookmarkViewFocused);
			this.mainController.EventFileBreakChanged.Notify += new Action<bool>(this.NotifyFileBreakChanged);
			// These controller members are events themselves rather than objects exposing a Notify
			// event, so += attaches directly to them.
			this.mainController.NotifyCompleteThumbnailList += new Action<List<DSFImage>, bool, bool>(this.NotifyCompleteThumbnailList);
			this.mainController.NotifyReadyPropertyThumbnail += new Action<ulong>(this.NotifyReadyPropertyThumbnail);
			this.mainController.NotifyPropertyChangedThumbnail += new Action<DSFImage>(this.NotifyPropertyChangedThumbnail);
			this.mainController.NotifyCollectionCountChanged += new Action<int>(this.NotifyCollectionCountchanged);
			this.mainController.EventContextMenuThumbnailFrameChecked.Notify += new Action<DAPThumbnailDrawType, bool>(this.NotifyContextMenuThumbnailFrameChecked);
			this.mainController.EventSetPreviewLayout.Notify += new Action<DAPPreviewLayoutType>(this.NotifySetPreviewLayout);
			this.mainController.NotifyCloudCanUseDccUpdated += new Action(this.NotifyCloudCanUseDccUpdated);
			this.mainController.NotifyCloudIsLoggedInUpdated += new Action(this.NotifyCloudIsLoggedInUpdated);
			this.mainController.EventApplyToolbarSettings.Notify += new Action(this.NotifyToolbarSettingsUpdated);
		}

		/// <summary>
		/// <para>イベントハンドラの削除</para>
		/// <para>親CLASSで呼ばれることが前提</para>
		/// </summary>
		private void RemoveNotifyEventHandler()
		{
			// イベントの登録解除
			this.mainController.EventChangeMode.Notify -= new Action<DAPLayoutMode>(this.NotifyChangeMode);
			// Removal builds new delegate instances; delegate equality compares target and method,
			// so each one matches the delegate added in AddNotifyEventHandler. This list has to
			// stay in step with the additions, or the controller keeps a handler pointing at this
			// manager.
			this.mainController.EventChangeLayout.Notify -= new Action<DAPLayoutType>(this.NotifyChangeLayout);
			this.mainController.EventChangeThumbnailLayout.Notify -= new Action<DAPLayoutType>(this.NotifyChangeLayout);
			this.mainController.EventThumbnailSelectChanged.Notify -= new Action<DSFImage, DSFImage[], JALLETORThumbnailSelectChangedArgs>(this.NotifyThumbnailSelectChanged);
			this.mainController.EventUpdateControlState.Notify -= new Action<DSFImage>(this.NotifyUpdateControlState);
			this.mainController.EventChangeThumbnailListOrder.Notify -= new Action<ulong[]>(this.NotifyChangeThumbnailListOrder);
			this.mainController.EventChangePreviewSpecialMode.Notify -= new Action<DAPPreviewSpecialMode>(this.NotifyChangePreviewSpecialMode);
			this.mainController.EventSinglePreviewShown.Notify -= new Action<DAPPreviewSpecialMode>(this.NotifyChangePreviewSpecialMode);
			this.mainController.EventChangePreviewImageSelectPreviewMode.Notify -= new Action<DAPSelectPreviewMode>(this.NotifyChangePreviewImageSelectPreviewMode);
			this.mainController.EventChangeSinglePreviewWindowCount.Notify -= new Action<int>(this.NotifyChangeSinglePreviewWindowCount);
			this.mainController.EventWindowActivated.Notify -= new Action<ulong, DAPWindowType, bool, DAPImageView>(this.NotifyWindowActivated);
			this.mainController.EventChangePreviewImageCompare.Notify -= new Action<DAPPreviewCompareType>(this.NotifyChangePreviewImageCompare);
			this.mainController.EventPaletteOrderChanged.Notify -= new Action<Selnevel.Jalletor.App.View.Palette.DAPPalette[]>(this.NotifyPaletteOrderChanged);
			this.mainController.EventChangePreviewImageScale.Notify -= new Action<float>(this.NotifyChangePreviewImageScale);
			this.mainController.EventUpdateMenuEnable.Notify -= new Action<TreeNode, DAPReasonForChangedTreeNode, bool>(this.NotifySelectedTreeNodeChanged);
			this.mainController.EventSelectedTreeNodeChanged.Notify -= new Action<TreeNode, DAPReasonForChangedTreeNode, bool>(this.NotifySelectedTreeNodeChanged);
			this.mainController.EventChangeViewFocusOrClipBoardData.Notify -= new Action<DAPFocusView, System.Collections.Specialized.StringCollection>(this.NotifyChangeViewFocusOrClipBoardData);
			this.mainController.EventUpdateSecoundWindowCount.Notify -= new Action<int>(this.NotifyUpdateSecoundWindowCount);
			this.mainController.EventChangePreviewImagePinCandidate.Notify -= new Action<bool, DAPPreviewPinCandidateType, bool>(this.NotifyChangePreviewImagePinCandidate);
			this.mainController.EventChangePreviewImageSelectPreview.Notify -= new Action<bool, DAPSelectPreviewMode>(this.NotifyChangePreviewImageSelectPreview);
			this.mainController.EventChangePreviewImageSingle.Notify -= new Action<DAPPreviewSingleType>(this.NotifyChangePreviewImageSingle);
			this.mainController.EventFloatingPaletteWindowShowHideChanged.Notify -= new Action<string, bool>(this.NotifyFloatingPaletteWindowShowHideChanged);
			this.mainController.EventUpdatePreviewWindowCount.Notify -= new Action(this.NotifyUpdatePreviewWindowCount);
			this.mainController.EventUpdateUndoRedoState.Notify -= new Action<DSFImage>(this.NotifyUpdateUndoRedoState);
			this.mainController.EventSaveOverwriteComplete.Notify -= new Action<DSFImage>(this.NotifyPropertyChangedThumbnail);
			this.mainController.EventPreviewSetupCompleted.Notify -= new Action(this.NotifyPreviewSetupCompleted);
			this.mainController.EventRightPaneEnableChanged.Notify -= new Action<bool>(this.NotifyRightPaneEnableChanged);
			this.mainController.EventOpenPreviewWindow.Notify -= new Action(this.NotifyOpenPreviewWindow);
			this.mainController.EventClipBoardDataIsRecipe.Notify -= new Action<bool>(this.NotifyClipBoardDataIsRecipe);
			this.mainController.EventFullScreenChanged.Notify -= new Action<bool>(this.NotifyFullScreenChanged);
			this.mainController.EventTetherDataReceived.Notify -= new Action<object, DSFTetherEventArgs>(this.NotifyTetherDataReceived);
			this.mainController.EventBookmarkViewFocused.Notify -= new Action<bool>(this.NotifyBookmarkViewFocused);
			this.mainController.EventFileBreakChanged.Notify -= new Action<bool>(this.NotifyFileBreakChanged);
			this.mainController.NotifyCompleteThumbnailList -= new Action<List<DSFImage>, bool, bool>(this.NotifyCompleteThumbnailList);
			this.mainController.NotifyReadyPropertyThumbnail -= new Action<ulong>(this.NotifyReadyPropertyThumbnail);
			this.mainController.NotifyPropertyChangedThumbnail -= new Action<DSFImage>(this.NotifyPropertyChangedThumbnail);
			this.mainController.NotifyCollectionCountChanged -= new Action<int>(this.NotifyCollectionCountchanged);
			this.mainController.EventContextMenuThumbnailFrameChecked.Notify -= new Action<DAPThumbnailDrawType, bool>(this.NotifyContextMenuThumbnailFrameChecked);
			this.mainController.EventSetPreviewLayout.Notify -= new Action<DAPPreviewLayoutType>(this.NotifySetPreviewLayout);
			this.mainController.NotifyCloudCanUseDccUpdated -= new Action(this.NotifyCloudCanUseDccUpdated);
			this.mainController.NotifyCloudIsLoggedInUpdated -= new Action(this.NotifyCloudIsLoggedInUpdated);
			this.mainController.EventApplyToolbarSettings.Notify -= new Action(this.NotifyToolbarSettingsUpdated);
		}

		/// <summary>
		/// <para>モードが変更されたことを通知</para>
		/// </summary>
		/// <param name="mode">モード</param>
		protected virtual void NotifyChangeMode(DAPLayoutMode mode)
		{
			// Target covers all four mode conditions, so every entry keyed on any of them is
			// re-applied on each mode change.
			var targetDisableCondition = (DAPTargetDisableConditions.MainEditMode | DAPTargetDisableConditions.SelectEditMode
				| DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.TetherMode);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Reset to true on every call and cleared only for QuickCheck; it is one of the four
			// inputs of the HDR view request.
			this.changeMode = true;

			// Each known mode sets its own bit and clears the other three; an unlisted mode leaves
			// both masks as DontCare, so matching entries are re-applied with their states
			// unchanged.
			switch (mode)
			{
				case DAPLayoutMode.MainEdit:
					flagged = flagged | DAPTargetDisableConditions.MainEditMode;
					unflagged = unflagged | (DAPTargetDisableConditions.SelectEditMode | DAPTargetDisableConditions.QuickCheckMode
						| DAPTargetDisableConditions.TetherMode);
					break;
				case DAPLayoutMode.SelectEdit:
					flagged = flagged | DAPTargetDisableConditions.SelectEditMode;
					unflagged = unflagged | (DAPTargetDisableConditions.MainEditMode | DAPTargetDisableConditions.QuickCheckMode
						| DAPTargetDisableConditions.TetherMode);
					break;
				case DAPLayoutMode.QuickCheck:
					// QuickCheck is the only mode that turns changeMode off, which hides the HDR
					// view below.
					this.changeMode = false;
					flagged = flagged | DAPTargetDisableConditions.QuickCheckMode;
					unflagged = unflagged | (DAPTargetDisableConditions.MainEditMode | DAPTargetDisableConditions.SelectEditMode
						| DAPTargetDisableConditions.TetherMode);
					break;
				case DAPLayoutMode.Tether:
					flagged = flagged | DAPTargetDisableConditions.TetherMode;
					unflagged = unflagged | (DAPTargetDisableConditions.MainEditMode | DAPTargetDisableConditions.SelectEditMode
						| DAPTargetDisableConditions.QuickCheckMode);
					break;
			}

			// Entries are updated before the HDR request so both reflect the same mode.
			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);

			// 表示状態を更新.
			this.UpdateVisibleHDRView();
		}

		/// <summary>
		/// <para>レイアウトが変更されたことを通知</para>
		/// </summary>
		/// <param name="type">レイアウト</param>
		private void NotifySetPreviewLayout(DAPPreviewLayoutType type)
		{
			// Only re-evaluates the HDR view request from the stored flags; the layout type itself
			// is not inspected.
			this.UpdateVisibleHDRView();
		}

		/// <summary>
		/// <para>レイアウトが変更されたことを通知</para>
		/// </summary>
		/// <param name="layout">レイアウト</param>
		protected virtual void NotifyChangeLayout(DAPLayoutType layout)
		{
			// ActiveWindowIsMainWindowAndThumbnailLayout is also written by NotifyWindowActivated;
			// here it is set for the thumbnail layouts and cleared for the multi layouts
			// regardless of which window is active.
			var targetDisableCondition = (DAPTargetDisableConditions.ThumbnailMultiPreviewLayout | DAPTargetDisableConditions.ThumbnailSinglePreviewLayout
				| DAPTargetDisableConditions.Multi1Layout | DAPTargetDisableConditions.Multi2Layout | DAPTargetDisableConditions.MainMulti2AndTetherMulti2
				| DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout | DAPTargetDisableConditions.SelectEditMulti1AndQuickCheckMulti1);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			switch (layout)
			{
				// Main and tether variants of a layout share a case and produce identical masks;
				// the Select and Quick variants further down likewise share theirs.
				case DAPLayoutType.MainThumbnailSingle:
				case DAPLayoutType.TetherThumbnailSingle:
					flagged = flagged | (DAPTargetDisableConditions.ThumbnailSinglePreviewLayout | DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout);
					unflagged = unflagged | (DAPTargetDisableConditions.ThumbnailMultiPreviewLayout | DAPTargetDisableConditions.Multi1Layout | DAPTargetDisableConditions.Multi2Layout
						| DAPTargetDisableConditions.MainMulti2AndTetherMulti2 | DAPTargetDisableConditions.SelectEditMulti1AndQuickCheckMulti1);
					break;
				case DAPLayoutType.MainThumbnailMulti:
				case DAPLayoutType.TetherThumbnailMulti:
					flagged = flagged | (DAPTargetDisableConditions.ThumbnailMultiPreviewLayout | DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout);
					unflagged = unflagged | (DAPTargetDisableConditions.ThumbnailSinglePreviewLayout | DAPTargetDisableConditions.Multi1Layout | DAPTargetDisableConditions.Multi2Layout
						| DAPTargetDisableConditions.MainMulti2AndTetherMulti2 | DAPTargetDisableConditions.SelectEditMulti1AndQuickCheckMulti1);
					break;
				case DAPLayoutType.MainMultiBottom:
				case DAPLayoutType.TetherMultiBottom:
					flagged = flagged | DAPTargetDisableConditions.Multi1Layout;
					unflagged = unflagged | (DAPTargetDisableConditions.ThumbnailSinglePreviewLayout | DAPTargetDisableConditions.ThumbnailMultiPreviewLayout
						| DAPTargetDisableConditions.Multi2Layout | DAPTargetDisableConditions.MainMulti2AndTetherMulti2
						| DAPTargetDisableConditions.SelectEditMulti1AndQuickCheckMulti1 | DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout);
					break;
				case DAPLayoutType.SelectMultiBottom:
				case DAPLayoutType.QuickMultiBottom:
					// Only the Select and Quick bottom layouts add
					// SelectEditMulti1AndQuickCheckMulti1 on top of Multi1Layout.
					flagged = flagged | (DAPTargetDisableConditions.Multi1Layout | DAPTargetDisableConditions.SelectEditMulti1AndQuickCheckMulti1);
					unflagged = unflagged | (DAPTargetDisableConditions.ThumbnailSinglePreviewLayout | DAPTargetDisableConditions.ThumbnailMultiPreviewLayout
						| DAPTargetDisableConditions.Multi2Layout | DAPTargetDisableConditions.MainMulti2AndTetherMulti2
						| DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout);
					break;
				case DAPLayoutType.MainMultiLeft:
				case DAPLayoutType.TetherMultiLeft:
					// Only the Main and Tether left layouts add MainMulti2AndTetherMulti2 on top
					// of Multi2Layout.
					flagged = flagged | (DAPTargetDisableConditions.Multi2Layout | DAPTargetDisableConditions.MainMulti2AndTetherMulti2);
					unflagged = unflagged | (DAPTargetDisableConditions.ThumbnailSinglePreviewLayout | DAPTargetDisableConditions.ThumbnailMultiPreviewLayout
						| DAPTargetDisableConditions.Multi1Layout | DAPTargetDisableConditions.SelectEditMulti1AndQuickCheckMulti1
						| DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout);
					break;
				case DAPLayoutType.SelectMultiLeft:
				case DAPLayoutType.QuickMultiLeft:
					flagged = flagged | DAPTargetDisableConditions.Multi2Layout;
					unflagged = unflagged | (DAPTargetDisableConditions.ThumbnailSinglePreviewLayout | DAPTargetDisableConditions.ThumbnailMultiPreviewLayout
						| DAPTargetDisableConditions.Multi1Layout | DAPTargetDisableConditions.MainMulti2AndTetherMulti2
						| DAPTargetDisableConditions.SelectEditMulti1AndQuickCheckMulti1 | DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout);
					break;
			}

			// An unlisted layout leaves both masks at DontCare, so entries are only re-applied.
			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);

			// Preview-window conditions depend on whether the layout is a thumbnail layout, so
			// they are recomputed after every layout change.
			this.NotifyUpdatePreviewWindowCount();
		}

		/// <summary>
		/// <para>サムネイルの選択状態が変更されたことを通知</para>
		/// </summary>
		/// <param name="image">フォーカスされているサムネイル</param>
		/// <param name="images">選択状態のサムネイル</param>
		/// <param name="args">イベント引数</param>
		protected virtual void NotifyThumbnailSelectChanged(DSFImage image, DSFImage[] images, JALLETORThumbnailSelectChangedArgs args)
		{
			// Updates focus-dependent conditions first, then the many-selection condition from the
			// selected array's length, then both HDR requests.
			this.NotifyUpdateDisableOnImage(image);
			this.NotifyThumbnailSelectCountChanged(images.Length);

			// HDRに対応した機能の更新.
			this.UpdateVisibleHDRView();
			this.UpdateVisibleHDRIcon();
		}

		/// <summary>
		/// <para>コントロールの状態更新が必要であることを通知</para>
		/// </summary>
		/// <param name="image">該当するサムネイルイメージ</param>
		protected virtual void NotifyUpdateControlState(DSFImage image)
		{
			// Re-runs the focus-dependent conditions for the given image, which may be null.
			this.NotifyUpdateDisableOnImage(image);
		}

		/// <summary>
		/// <para>選択状態のサムネイルの数が変更されたことを通知</para>
		/// </summary>
		/// <param name="imageCount">サムネイルの数</param>
		protected virtual void NotifyThumbnailSelectCountChanged(int imageCount)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.SelectManyThumbnails);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// More than one selected thumbnail sets SelectManyThumbnails; zero or one clears it,
			// so a count of 1 clears it and a count of 2 sets it.
			flagged = flagged | (imageCount > 1 ? DAPTargetDisableConditions.SelectManyThumbnails : DAPTargetDisableConditions.DontCare);
			unflagged = unflagged | (imageCount > 1 ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.SelectManyThumbnails);

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>表示方式が変更された事を通知</para>
		/// </summary>
		/// <param name="drawType">表示方式</param>
		/// <param name="check">縁表示/台紙表示</param>
		protected virtual void NotifyContextMenuThumbnailFrameChecked(DAPThumbnailDrawType drawType, bool check)
		{
			// Only a checked notification changes anything; unchecking any draw type leaves
			// TableView as it was.
			if (check)
			{
				var targetDisableCondition = (DAPTargetDisableConditions.TableView);
				var flagged = DAPTargetDisableConditions.DontCare;
				var unflagged = DAPTargetDisableConditions.DontCare;

				// TableView is set when the checked type is Table and cleared when any other type
				// is checked.
				flagged = flagged | (drawType == DAPThumbnailDrawType.Table ? DAPTargetDisableConditions.TableView : DAPTargetDisableConditions.DontCare);
				unflagged = unflagged | (drawType == DAPThumbnailDrawType.Table ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.TableView);

				this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
			}
		}

		/// <summary>
		/// <para>サムネイルに依存して、ON/OFFされる機能の処理</para>
		/// </summary>
		/// <param name="image">状態の確認を行うサムネイルイメージ</param>
		protected virtual void NotifyUpdateDisableOnImage(DSFImage image)
		{
			// Target lists every condition this handler can change; the candidate conditions are
			// included but stay untouched when the image is null.
			var targetDisableCondition = (DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.FirstThumbnailFocus
				| DAPTargetDisableConditions.LastThumbnailFocus | DAPTargetDisableConditions.FirstThumbnailCandidate | DAPTargetDisableConditions.LastThumbnailCandidate
				| DAPTargetDisableConditions.NoUndo | DAPTargetDisableConditions.NoRedo | DAPTargetDisableConditions.IsMovieFile
				| DAPTargetDisableConditions.MovieIsThumbnailSinglePreviewLayout | DAPTargetDisableConditions.SettingPreviewSetup);

			// SettingPreviewSetup is set on every call and only NotifyPreviewSetupCompleted clears
			// it, so items keyed on it stay disabled from a focus update until preview setup
			// completes.
			var flagged = DAPTargetDisableConditions.SettingPreviewSetup;
			var unflagged = DAPTargetDisableConditions.DontCare;

			if (image == null)
			{
				// With no focused image, undo and redo count as unavailable, while the movie and
				// first/last position conditions are cleared.
				flagged = flagged | (DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.NoUndo | DAPTargetDisableConditions.NoRedo);
				unflagged = unflagged | (DAPTargetDisableConditions.IsMovieFile | DAPTargetDisableConditions.MovieIsThumbnailSinglePreviewLayout
					| DAPTargetDisableConditions.FirstThumbnailFocus | DAPTargetDisableConditions.LastThumbnailFocus);
			}
			else
			{
				// 元に戻す状態の項目.
				var canUndo = image.CanUndo();
				var canRedo = image.CanRedo();
				// Each missing capability sets its bit; for example canUndo true and canRedo false
				// sets only NoRedo.
				flagged = flagged | (
					!canUndo && !canRedo ? (DAPTargetDisableConditions.NoUndo | DAPTargetDisableConditions.NoRedo)
					: (!canUndo ? DAPTargetDisableConditions.NoUndo
					: (!canRedo ? DAPTargetDisableConditions.NoRedo : DAPTargetDisableConditions.DontCare)));
				// NoThumbnailFocus is always cleared for a non-null image, plus NoUndo or NoRedo
				// for each capability that is available; in the same example NoUndo is cleared.
				unflagged = unflagged | ((canUndo && canRedo) ? (DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.NoUndo | DAPTargetDisableConditions.NoRedo)
					: (canUndo ? (DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.NoUndo)
					: (canRedo ? (DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.NoRedo) : DAPTargetDisableConditions.NoThumbnailFocus)));

				// 画像がムービーファイルかどうか.
				flagged = flagged | (image.IsMovieFile ? DAPTargetDisableConditions.IsMovieFile : DAPTargetDisableConditions.DontCare);
				unflagged = unflagged | (image.IsMovieFile ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.IsMovieFile);

				// サムネイルリストの中で、順序が最初であるかどうか.
				var index = this.mainController.ThumbnailList.IndexOf(image);
				// IndexOf gives -1 when the image is not in ThumbnailList, which clears
				// FirstThumbnailFocus; a one-item list gives index 0, which also equals Count - 1,
				// so both first and last are set.
				flagged = flagged | (index == 0 ? DAPTargetDisableConditions.FirstThumbnailFocus : DAPTargetDisableConditions.DontCare);
				unflagged = unflagged | (index == 0 ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.FirstThumbnailFocus);

				// サムネイルリストの中で、順序が最後であるどうか.
				flagged = flagged | (index == this.mainController.ThumbnailList.Count - 1 ? DAPTargetDisableConditions.LastThumbnailFocus : DAPTargetDisableConditions.DontCare);
				// The last-position test compares against Count - 1, so with an empty list an
				// index of -1 also matches and sets LastThumbnailFocus.
				unflagged = unflagged | (index == this.mainController.ThumbnailList.Count - 1 ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.LastThumbnailFocus);

				// 動画対象の場合.
				if (image.IsMovieFile)
				{
					// シングルプレビューレイアウトの場合.
					if (DAPLayoutManager.Instance.IsSinglePreviewLayout)
					{
						// MovieIsThumbnailSinglePreviewLayout is set only for a movie while the
						// layout manager reports a single-preview layout; every other case clears
						// it.
						flagged = flagged | DAPTargetDisableConditions.MovieIsThumbnailSinglePreviewLayout;
					}
					else
					{
						unflagged = unflagged | DAPTargetDisableConditions.MovieIsThumbnailSinglePreviewLayout;
					}
				}
				else
				{
					unflagged = unflagged | DAPTargetDisableConditions.MovieIsThumbnailSinglePreviewLayout;
				}


				// Candidate conditions are computed only in the two pin-and-candidate preview
				// layouts and only when both images of the pair exist; otherwise both candidate
				// conditions are cleared.
				DAPPreviewLayoutType type = this.mainController.EventGetPreviewLayout.Request();
				if (type == DAPPreviewLayoutType.PinCandidateHorizontal || type == DAPPreviewLayoutType.PinCandidateVertical)
				{
					Tuple<DSFImage, DSFImage> tuple = this.mainController.EventGetPinAndCandidateImage.Request();
					if (tuple != null && tuple.Item1 != null && tuple.Item2 != null)
					{
						// 候補画像がサムネイルリストの中で最初かどうかのチェック.
						int canIndex = this.mainController.ThumbnailList.IndexOf(tuple.Item2);
						// Position is taken from the candidate image (Item2), not the focused one,
						// with the same -1 and one-item behavior as the focus checks.
						flagged = flagged | (canIndex == 0 ? DAPTargetDisableConditions.FirstThumbnailCandidate : DAPTargetDisableConditions.DontCare);
						unflagged = unflagged | (canIndex == 0 ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.FirstThumbnailCandidate);

						flagged = flagged | (canIndex == this.mainController.ThumbnailList.Count - 1 ? DAPTargetDisableConditions.LastThumbnailCandidate : DAPTargetDisableConditions.DontCare);
						unflagged = unflagged | (canIndex == this.mainController.ThumbnailList.Count - 1 ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.LastThumbnailCandidate);
					}
					else
					{
						unflagged = unflagged | (DAPTargetDisableConditions.FirstThumbnailCandidate | DAPTargetDisableConditions.LastThumbnailCandidate);
					}
				}
				else
				{
					unflagged = unflagged | (DAPTargetDisableConditions.FirstThumbnailCandidate | DAPTargetDisableConditions.LastThumbnailCandidate);
				}
			}

			// All bits computed above are applied in one pass over the dictionary.
			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>サムネイルのリストの並び順が変更されたことを通知</para>
		/// </summary>
		/// <param name="list">サムネイルの保存先のリスト</param>
		protected virtual void NotifyChangeThumbnailListOrder(ulong[] list)
		{
			var targetDisableCondition = DAPTargetDisableConditions.NoThumbnailItem;
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Null and an empty array both set NoThumbnailItem; the element values themselves are
			// not examined.
			if (list == null || list.Length == 0)
			{
				flagged = DAPTargetDisableConditions.NoThumbnailItem;
			}
			else
			{
				unflagged = DAPTargetDisableConditions.NoThumbnailItem;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>プレビュー画像の特殊モードが変更されたことを通知</para>
		/// </summary>
		/// <param name="specialMode">プレビュー画像の特殊モード</param>
		protected virtual void NotifyChangePreviewSpecialMode(DAPPreviewSpecialMode specialMode)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.SpecialMode | DAPTargetDisableConditions.SpecialModeIsCropRotate
				| DAPTargetDisableConditions.SpecialModeIsPartAdjustment | DAPTargetDisableConditions.SpecialModeIsCopyStamp);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;
			// Reset to true on every call and set false only for CropRotate, CopyStamp and Brush;
			// LensCorrection sets SpecialMode but keeps the HDR view eligible.
			this.previewSpecialMode = true;

			switch (specialMode)
			{
				case DAPPreviewSpecialMode.CropRotate:
					this.previewSpecialMode = false;
					flagged = flagged | DAPTargetDisableConditions.SpecialMode | DAPTargetDisableConditions.SpecialModeIsCropRotate;
					unflagged = unflagged | (DAPTargetDisableConditions.SpecialModeIsCopyStamp | DAPTargetDisableConditions.SpecialModeIsPartAdjustment);
					break;
				case DAPPreviewSpecialMode.CopyStamp:
					this.previewSpecialMode = false;
					flagged = flagged | DAPTargetDisableConditions.SpecialMode | DAPTargetDisableConditions.SpecialModeIsCopyStamp;
					unflagged = DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsPartAdjustment;
					break;
				case DAPPreviewSpecialMode.LensCorrection:
					flagged = flagged | DAPTargetDisableConditions.SpecialMode;
					unflagged = DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsPartAdjustment
						| DAPTargetDisableConditions.SpecialModeIsCopyStamp;
					break;
				// Normal clears every special-mode condition; a mode not listed leaves both masks
				// at DontCare while still resetting previewSpecialMode to true.
				case DAPPreviewSpecialMode.Normal:
					flagged = flagged | DAPTargetDisableConditions.DontCare;
					unflagged = unflagged | (DAPTargetDisableConditions.SpecialMode | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsPartAdjustment
						| DAPTargetDisableConditions.SpecialModeIsCopyStamp);
					break;
				case DAPPreviewSpecialMode.Brush:
					this.previewSpecialMode = false;
					flagged = flagged | DAPTargetDisableConditions.SpecialMode | DAPTargetDisableConditions.SpecialModeIsPartAdjustment;
					unflagged = unflagged | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsCopyStamp;
					break;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);

			// 表示状態を更新.
			this.UpdateVisibleHDRView();
		}

		/// <summary>
		/// <para>単一プレビューウインドウ枚数が変更されたことを通知</para>
		/// </summary>
		/// <param name="singlePreviewWindowCount">単一プレビューウインドウ枚数</param>
		protected virtual void NotifyChangeSinglePreviewWindowCount(int singlePreviewWindowCount)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.NoSinglePreviewWindow);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Zero windows sets NoSinglePreviewWindow; any other count clears it.
			flagged = flagged | (singlePreviewWindowCount == 0 ? DAPTargetDisableConditions.NoSinglePreviewWindow : DAPTargetDisableConditions.DontCare);
			unflagged = unflagged | (singlePreviewWindowCount == 0 ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.NoSinglePreviewWindow);

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>ウインドウがアクティブ化したことを通知</para>
		/// </summary>
		/// <param name="thumbnailID">請求中のサムネイルID</param>
		/// <param name="activeWindow">アクティブ化したウインドウのタイプ</param>
		/// <param name="imageView">プレビュー画像コントロール</param>
		protected virtual void NotifyWindowActivated(ulong thumbnailID, DAPWindowType activeWindow, bool isToolPaletteHandling, DAPImageView imageView)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.ActiveWindowIsNoControlToolPalette  | DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow
				| DAPTargetDisableConditions.ActiveWindowIsMainWindow | DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout | DAPTargetDisableConditions.ActiveWindowIsSinglePreview);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Four independent pairs are computed. For example activating a single-preview window
			// while the tool palette is not being handled sets ActiveWindowIsExceptMainWindow,
			// ActiveWindowIsNoControlToolPalette and ActiveWindowIsSinglePreview, and clears
			// ActiveWindowIsMainWindow and ActiveWindowIsMainWindowAndThumbnailLayout.
			flagged = flagged | (activeWindow != DAPWindowType.MainWindow ? DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow : DAPTargetDisableConditions.ActiveWindowIsMainWindow);
			unflagged = unflagged | (activeWindow != DAPWindowType.MainWindow ? DAPTargetDisableConditions.ActiveWindowIsMainWindow : DAPTargetDisableConditions.ActiveWindowIsExceptMainWindow);

			flagged = flagged | (!isToolPaletteHandling ? DAPTargetDisableConditions.ActiveWindowIsNoControlToolPalette : DAPTargetDisableConditions.DontCare);
			unflagged = unflagged | (!isToolPaletteHandling ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.ActiveWindowIsNoControlToolPalette);

			// The combined main-window-and-thumbnail bit reads the layout manager at activation
			// time; NotifyChangeLayout also writes this bit.
			flagged = flagged | (activeWindow == DAPWindowType.MainWindow && DAPLayoutManager.Instance.IsThumbnailLayout ? DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout : DAPTargetDisableConditions.DontCare);
			unflagged = unflagged | (activeWindow == DAPWindowType.MainWindow && DAPLayoutManager.Instance.IsThumbnailLayout ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout);

			flagged = flagged | (activeWindow == DAPWindowType.PreviewSingle ? DAPTargetDisableConditions.ActiveWindowIsSinglePreview : DAPTargetDisableConditions.DontCare);
			unflagged = unflagged | (activeWindow == DAPWindowType.PreviewSingle ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.ActiveWindowIsSinglePreview);

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>プレビュー画像の単一プレビュータイプが変更されたことを通知</para>
		/// </summary>
		/// <param name="previewSingleType">プレビュー画像の単一プレビュータイプ</param>
		protected virtual void NotifyChangePreviewImageSingle(DAPPreviewSingleType previewSingleType)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.NoCompareDisplay | DAPTargetDisableConditions.NoPreviewBeforeOrAfter);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// The single type passed in is not consulted: any single-preview change sets
			// NoCompareDisplay and clears NoPreviewBeforeOrAfter, the mirror of
			// NotifyChangePreviewImageCompare.
			flagged = flagged | (DAPTargetDisableConditions.NoCompareDisplay);
			unflagged = unflagged | (DAPTargetDisableConditions.NoPreviewBeforeOrAfter);

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>プレビュー画像の比較タイプが変更されたことを通知</para>
		/// </summary>
		/// <param name="previewCompareType">プレビュー画像の比較タイプ</param>
		protected virtual void NotifyChangePreviewImageCompare(DAPPreviewCompareType previewCompareType)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.NoCompareDisplay | DAPTargetDisableConditions.NoPreviewBeforeOrAfter);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Any compare type sets NoPreviewBeforeOrAfter and clears NoCompareDisplay.
			flagged = flagged | DAPTargetDisableConditions.NoPreviewBeforeOrAfter;
			unflagged = unflagged | DAPTargetDisableConditions.NoCompareDisplay;

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>プレビュー画像のピン&候補タイプが変更されたことを通知</para>
		/// </summary>
		/// <param name="enablePin">ピン&候補状態フラグ</param>
		/// <param name="previewPinCandidateType">プレビュー画像のピン&候補タイプ</param>
		protected virtual void NotifyChangePreviewImagePinCandidate(bool enablePin, DAPPreviewPinCandidateType previewPinCandidateType, bool changePinCandidateType)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.NoCompareDisplay | DAPTargetDisableConditions.NoPreviewBeforeOrAfter);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Turning pin on sets both conditions; turning it off clears neither, so they stay set
			// until a single or compare notification rewrites them.
			flagged = flagged | (enablePin ? (DAPTargetDisableConditions.NoPreviewBeforeOrAfter | DAPTargetDisableConditions.NoCompareDisplay) : DAPTargetDisableConditions.DontCare);

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);

			// Written after the entry update and before the HDR request, so the request right
			// below sees the new value.
			this.pinCandidate = !enablePin;

			// 表示状態を更新.
			this.UpdateVisibleHDRView();
		}

		/// <summary>
		/// <para>プレビュー画像の選択プレビュー状態が変更されたことを通知</para>
		/// </summary>
		/// <param name="isSelectPreview">選択プレビュー状態フラグ</param>
		/// <param name="selectPreviewMode">プレビュー画像の選択プレビュータイプ</param>
		protected virtual void NotifyChangePreviewImageSelectPreview(bool isSelectPreview, DAPSelectPreviewMode selectPreviewMode)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.NoCompareDisplay
				| DAPTargetDisableConditions.NoPreviewBeforeOrAfter | DAPTargetDisableConditions.SelectPreviewIsMultiDisplay
				| DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.NoSelectPreview);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Turning select preview on sets both compare-related conditions; turning it off
			// leaves them as they were.
			flagged = flagged | (isSelectPreview ? (DAPTargetDisableConditions.NoPreviewBeforeOrAfter | DAPTargetDisableConditions.NoCompareDisplay) : DAPTargetDisableConditions.DontCare);

			// Exactly one of multi display, single display and no select preview is set and the
			// other two are cleared; any mode other than Multi counts as single display.
			if (isSelectPreview)
			{
				if (selectPreviewMode == DAPSelectPreviewMode.Multi)
				{
					flagged = flagged | DAPTargetDisableConditions.SelectPreviewIsMultiDisplay;
					unflagged = unflagged | (DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.NoSelectPreview);
				}
				else
				{
					flagged = flagged | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay;
					unflagged = unflagged | (DAPTargetDisableConditions.SelectPreviewIsMultiDisplay | DAPTargetDisableConditions.NoSelectPreview);
				}
			}
			else
			{
				flagged = flagged | DAPTargetDisableConditions.NoSelectPreview;
				unflagged = unflagged | (DAPTargetDisableConditions.SelectPreviewIsMultiDisplay | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay);
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);

			// selectPreview is true while select preview is off, and it feeds both HDR requests
			// below.
			this.selectPreview = !isSelectPreview;

			// 表示状態を更新.
			this.UpdateVisibleHDRView();
			this.UpdateVisibleHDRIcon();
		}

		/// <summary>
		/// <para>プレビュー画像の選択プレビュータイプが変更されたことを通知</para>
		/// </summary>
		/// <param name="selectPreviewMode">プレビュー画像の選択プレビュータイプ</param>
		protected virtual void NotifyChangePreviewImageSelectPreviewMode(DAPSelectPreviewMode selectPreviewMode)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.SelectPreviewIsMultiDisplay | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// A mode change only swaps the multi/single display pair; NoSelectPreview is not
			// touched here.
			if (selectPreviewMode == DAPSelectPreviewMode.Multi)
			{
				flagged = flagged | DAPTargetDisableConditions.SelectPreviewIsMultiDisplay;
				unflagged = unflagged | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay;
			}
			else
			{
				flagged = flagged | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay;
				unflagged = unflagged | DAPTargetDisableConditions.SelectPreviewIsMultiDisplay;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>ドッキング、未ドッキング状態、Paletteの重なり順が変更されたことを通知</para>
		/// </summary>
		/// <param name="palettes">Paletteの配列</param>
		protected virtual void NotifyPaletteOrderChanged(Selnevel.Jalletor.App.View.Palette.DAPPalette[] palettes)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.ToolPaletteTopMost | DAPTargetDisableConditions.ToolPaletteBottomMost
				| DAPTargetDisableConditions.FilterPaletteTopMost | DAPTargetDisableConditions.FilterPaletteBottomMost
				| DAPTargetDisableConditions.NavigatorPaletteTopMost | DAPTargetDisableConditions.NavigatorPaletteBottomMost
				| DAPTargetDisableConditions.HistogramPaletteTopMost | DAPTargetDisableConditions.HistogramPaletteBottomMost
				| DAPTargetDisableConditions.QuickCheckPaletteTopMost | DAPTargetDisableConditions.QuickCheckPaletteBottomMost
				| DAPTargetDisableConditions.CameraControlPaletteTopMost | DAPTargetDisableConditions.CameraControlPaletteBottomMost);

			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// FindAll keeps the array order, and the first and last docking palettes are treated
			// as top-most and bottom-most.
			var dockingPalettes = Array.FindAll(palettes, (p) =>
			{
				return p.IsDocking;
			});

			// Any docking palette leads into the name-based branch; with none, the else branch
			// runs.
			if (dockingPalettes.Count() > 0)
			{
				var topMostPalette = dockingPalettes.First();
				var bottomMostPalette = dockingPalettes.Last();

				// setTopMost writes into the enclosing flagged and unflagged through the closure:
				// for the named palette it sets the TopMost or BottomMost bit when that palette is
				// not docking and clears it when it is docking; an unknown name leaves value as
				// DontCare.
				Action<string, bool> setTopMost = (name, topMost) =>
				{
					var value = DAPTargetDisableConditions.DontCare;
					switch (name)
					{
						case "ToolPalette":
							value = value | (topMost ? DAPTargetDisableConditions.ToolPaletteTopMost : DAPTargetDisableConditions.ToolPaletteBottomMost);
							break;
						case "NavigatorPalette":
							value = value | (topMost ? DAPTargetDisableConditions.NavigatorPaletteTopMost : DAPTargetDisableConditions.NavigatorPaletteBottomMost);
							break;
						case "HistogramPalette":
							value = value | (topMost ? DAPTargetDisableConditions.HistogramPaletteTopMost : DAPTargetDisableConditions.HistogramPaletteBottomMost);
							break;
						case "QctPalette":
							value = value | (topMost ? DAPTargetDisableConditions.QuickCheckPaletteTopMost : DAPTargetDisableConditions.QuickCheckPaletteBottomMost);
							break;
						case "CameraControlPalette":
							value = value | (topMost ? DAPTargetDisableConditions.CameraControlPaletteTopMost : DAPTargetDisableConditions.CameraControlPaletteBottomMost);
							break;
						case "FilterPalette":
							value = value | (topMost ? DAPTargetDisableConditions.FilterPaletteTopMost : DAPTargetDisableConditions.FilterPaletteBottomMost);
							break;
						default:
							break;
					}

					if (!Array.Exists(dockingPalettes, (p) => { return p.Name == name; }))
					{
						flagged = flagged | value;
					}
					else
					{
						unflagged = unflagged | value;
					}
				};

				// Example with docking palettes Navigator then Histogram: NavigatorPaletteTopMost
				// is set, HistogramPaletteTopMost is cleared because Histogram is docking, and the
				// TopMost bits of the non-docking Tool, Filter, Qct and CameraControl palettes are
				// set.
				switch (topMostPalette.Name)
				{
					case "ToolPalette":
						flagged = flagged | DAPTargetDisableConditions.ToolPaletteTopMost;
						setTopMost("FilterPalette", true);
						setTopMost("NavigatorPalette", true);
						setTopMost("HistogramPalette", true);
						setTopMost("QctPalette", true);
						setTopMost("CameraControlPalette", true);
						break;
					case "NavigatorPalette":
						flagged = flagged | DAPTargetDisableConditions.NavigatorPaletteTopMost;
						setTopMost("ToolPalette", true);
						setTopMost("FilterPalette", true);
						setTopMost("HistogramPalette", true);
						setTopMost("QctPalette", true);
						setTopMost("CameraControlPalette", true);
						break;
					case "HistogramPalette":
						flagged = flagged | DAPTargetDisableConditions.HistogramPaletteTopMost;
						setTopMost("ToolPalette", true);
						setTopMost("FilterPalette", true);
						setTopMost("NavigatorPalette", true);
						setTopMost("QctPalette", true);
						setTopMost("CameraControlPalette", true);
						break;
					case "QctPalette":
						flagged = flagged | DAPTargetDisableConditions.QuickCheckPaletteTopMost;
						setTopMost("ToolPalette", true);
						setTopMost("FilterPalette", true);
						setTopMost("NavigatorPalette", true);
						setTopMost("HistogramPalette", true);
						setTopMost("CameraControlPalette", true);
						break;
					case "CameraControlPalette":
						flagged = flagged | DAPTargetDisableConditions.CameraControlPaletteTopMost;
						setTopMost("ToolPalette", true);
						setTopMost("FilterPalette", true);
						setTopMost("NavigatorPalette", true);
						setTopMost("HistogramPalette", true);
						setTopMost("QctPalette", true);
						break;
					case "FilterPalette":
						flagged = flagged | DAPTargetDisableConditions.FilterPaletteTopMost;
						setTopMost("ToolPalette", true);
						setTopMost("NavigatorPalette", true);
						setTopMost("HistogramPalette", true);
						setTopMost("QctPalette", true);
						setTopMost("CameraControlPalette", true);
						break;
					default:
						break;
				}

				// Same for the bottom: in the example HistogramPaletteBottomMost is set,
				// NavigatorPaletteBottomMost is cleared and the other palettes' BottomMost bits
				// are set. A single docking palette is both first and last, so it gets both of its
				// bits set.
				switch (bottomMostPalette.Name)
				{
					case "ToolPalette":
						flagged = flagged | DAPTargetDisableConditions.ToolPaletteBottomMost;
						setTopMost("FilterPalette", false);
						setTopMost("NavigatorPalette", false);
						setTopMost("HistogramPalette", false);
						setTopMost("QctPalette", false);
						setTopMost("CameraControlPalette", false);
						break;
					case "NavigatorPalette":
						flagged = flagged | DAPTargetDisableConditions.NavigatorPaletteBottomMost;
						setTopMost("ToolPalette", false);
						setTopMost("FilterPalette", false);
						setTopMost("HistogramPalette", false);
						setTopMost("QctPalette", false);
						setTopMost("CameraControlPalette", false);
						break;
					case "HistogramPalette":
						flagged = flagged | DAPTargetDisableConditions.HistogramPaletteBottomMost;
						setTopMost("ToolPalette", false);
						setTopMost("FilterPalette", false);
						setTopMost("NavigatorPalette", false);
						setTopMost("QctPalette", false);
						setTopMost("CameraControlPalette", false);
						break;
					case "QctPalette":
						flagged = flagged | DAPTargetDisableConditions.QuickCheckPaletteBottomMost;
						setTopMost("ToolPalette", false);
						setTopMost("FilterPalette", false);
						setTopMost("NavigatorPalette", false);
						setTopMost("HistogramPalette", false);
						setTopMost("CameraControlPalette", false);
						break;
					case "CameraControlPalette":
						flagged = flagged | DAPTargetDisableConditions.CameraControlPaletteBottomMost;
						setTopMost("ToolPalette", false);
						setTopMost("FilterPalette", false);
						setTopMost("NavigatorPalette", false);
						setTopMost("HistogramPalette", false);
						setTopMost("QctPalette", false);
						break;
					case "FilterPalette":
						flagged = flagged | DAPTargetDisableConditions.FilterPaletteBottomMost;
						setTopMost("ToolPalette", false);
						setTopMost("NavigatorPalette", false);
						setTopMost("HistogramPalette", false);
						setTopMost("QctPalette", false);
						setTopMost("CameraControlPalette", false);
						break;
					default:
						break;
				}
			}
			else
			{
				// 全てのTopMost/BottomMostをON/OFF
				flagged = flagged | (DAPTargetDisableConditions.ToolPaletteTopMost | DAPTargetDisableConditions.NavigatorPaletteTopMost
					| DAPTargetDisableConditions.HistogramPaletteTopMost | DAPTargetDisableConditions.QuickCheckPaletteTopMost
					| DAPTargetDisableConditions.CameraControlPaletteTopMost | DAPTargetDisableConditions.ToolPaletteBottomMost
					| DAPTargetDisableConditions.NavigatorPaletteBottomMost | DAPTargetDisableConditions.HistogramPaletteBottomMost
					| DAPTargetDisableConditions.QuickCheckPaletteBottomMost | DAPTargetDisableConditions.CameraControlPaletteBottomMost);
			}

			// With no docking palette the else branch sets the listed TopMost and BottomMost bits
			// and clears none.
			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>プレビュー画像の拡大率が変更されたことを通知</para>
		/// </summary>
		/// <param name="scale">拡大率</param>
		protected virtual void NotifyChangePreviewImageScale(float scale)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.PreviewScale12_5 | DAPTargetDisableConditions.PreviewScale400);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			var currentScale = scale;
			// A ScaleFit value is replaced by the controller's stored registry scale, so the
			// comparison below sees an actual scale rather than the fit marker.
			if (scale == JALLETORPreviewRegistryScales.ScaleFit)
			{
				currentScale = this.mainController.EventGetPreviewRegistryScale.Request();
			}

			// Uses exact float equality with the constants; any other value clears both scale
			// conditions.
			if (currentScale == JALLETORPreviewRegistryScales.Scale12_5)
			{
				flagged = flagged | DAPTargetDisableConditions.PreviewScale12_5;
				unflagged = unflagged | DAPTargetDisableConditions.PreviewScale400;
			}
			else if (currentScale == JALLETORPreviewRegistryScales.Scale400)
			{
				flagged = flagged | DAPTargetDisableConditions.PreviewScale400;
				unflagged = unflagged | DAPTargetDisableConditions.PreviewScale12_5;
			}
			else
			{
				flagged = flagged | DAPTargetDisableConditions.DontCare;
				unflagged = unflagged | DAPTargetDisableConditions.PreviewScale12_5 | DAPTargetDisableConditions.PreviewScale400;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>フォーカスビューまたはクリップボードファイルパスが変更されたことを通知</para>
		/// </summary>
		/// <param name="focusView">フォーカスされているビュー</param>
		/// <param name="stringCollection">クリップボードに格納されているファイルパス</param>
		protected virtual void NotifyChangeViewFocusOrClipBoardData(DAPFocusView focusView, System.Collections.Specialized.StringCollection stringCollection)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.NoClipBoardDataFolder | DAPTargetDisableConditions.NoClipBoardDataThumbnail);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// A null or empty clipboard path list sets both no-data conditions regardless of which
			// view has focus.
			if (stringCollection != null && stringCollection.Count > 0)
			{
				switch (focusView)
				{
					// With the folder view focused, any clipboard data clears both conditions.
					case DAPFocusView.FolderView:
						flagged = flagged | DAPTargetDisableConditions.DontCare;
						unflagged = unflagged | (DAPTargetDisableConditions.NoClipBoardDataFolder | DAPTargetDisableConditions.NoClipBoardDataThumbnail);
						break;
					case DAPFocusView.ThumbnailView:
						// Only the first path decides: a directory sets NoClipBoardDataThumbnail
						// and clears NoClipBoardDataFolder, while a non-directory clears both.
						bool isDir = JALLETORUtility.IsDirectoryPath(stringCollection[0]);
						flagged = flagged | (isDir ? DAPTargetDisableConditions.NoClipBoardDataThumbnail : DAPTargetDisableConditions.DontCare);
						unflagged = unflagged | (isDir ? DAPTargetDisableConditions.NoClipBoardDataFolder : (DAPTargetDisableConditions.NoClipBoardDataFolder | DAPTargetDisableConditions.NoClipBoardDataThumbnail));
						break;
					// Any other focused view sets both conditions; an unlisted view value leaves
					// both masks unchanged.
					case DAPFocusView.NotFolderOrThumbnailView:
						flagged = flagged | (DAPTargetDisableConditions.NoClipBoardDataFolder | DAPTargetDisableConditions.NoClipBoardDataThumbnail);
						unflagged = unflagged | DAPTargetDisableConditions.DontCare;
						break;
					default:
						break;
				}
			}
			else
			{
				flagged = flagged | (DAPTargetDisableConditions.NoClipBoardDataFolder | DAPTargetDisableConditions.NoClipBoardDataThumbnail);
				unflagged = unflagged | DAPTargetDisableConditions.DontCare;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>セカンドウインドウ枚数が変更されたことを通知</para>
		/// </summary>
		/// <param name="secondWindowCount">セカンドウインドウ枚数</param>
		protected virtual void NotifyUpdateSecoundWindowCount(int secondWindowCount)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.SecondWindowMaxCount | DAPTargetDisableConditions.NoSecondWindow);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			flagged = flagged | (secondWindowCount == 0 ? DAPTargetDisableConditions.NoSecondWindow : DAPTargetDisableConditions.DontCare);
			unflagged = unflagged | (secondWindowCount == 0 ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.NoSecondWindow);

			flagged = flagged | (secondWindowCount >= JALLETORConst.SecoundWindowMaxCount ? DAPTargetDisableConditions.SecondWindowMaxCount : DAPTargetDisableConditions.DontCare);
			unflagged = unflagged | (secondWindowCount >= JALLETORConst.SecoundWindowMaxCount ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.SecondWindowMaxCount);

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>固定パレットの表示/非表示状態が変更されたことを通知</para>
		/// </summary>
		/// <param name="paletteName">パレット名</param>
		/// <param name="show">表示/非表示状態</param>
		protected virtual void NotifyFloatingPaletteWindowShowHideChanged(string paletteName, bool show)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.ToolPaletteNonDisplay | DAPTargetDisableConditions.NavigatorPaletteNonDisplay
				| DAPTargetDisableConditions.HistogramPaletteNonDisplay | DAPTargetDisableConditions.FilterPaletteNonDisplay
				| DAPTargetDisableConditions.QctPaletteNonDisplay | DAPTargetDisableConditions.CameraControlPaletteNonDisplay);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Only the named palette's bit changes; the other palettes' bits stay as they are,
			// although every entry keyed on any palette condition is re-applied. An unrecognized
			// name changes nothing.
			switch (paletteName)
			{
				case "ToolPalette":
					if (!show)
					{
						flagged = flagged | DAPTargetDisableConditions.ToolPaletteNonDisplay;
					}
					else
					{
						unflagged = unflagged | DAPTargetDisableConditions.ToolPaletteNonDisplay;
					}
					break;
				case "NavigatorPalette":
					if (show)
					{
						unflagged = unflagged | DAPTargetDisableConditions.NavigatorPaletteNonDisplay;
					}
					else
					{
						flagged = flagged | DAPTargetDisableConditions.NavigatorPaletteNonDisplay;
					}
					break;
				case "HistogramPalette":
					if (show)
					{
						unflagged = unflagged | DAPTargetDisableConditions.HistogramPaletteNonDisplay;
					}
					else
					{
						flagged = flagged | DAPTargetDisableConditions.HistogramPaletteNonDisplay;
					}
					break;
				case "QctPalette":
					if (show)
					{
						unflagged = unflagged | DAPTargetDisableConditions.QctPaletteNonDisplay;
					}
					else
					{
						flagged = flagged | DAPTargetDisableConditions.QctPaletteNonDisplay;
					}
					break;
				case "CameraControlPalette":
					if (show)
					{
						unflagged = unflagged | DAPTargetDisableConditions.CameraControlPaletteNonDisplay;
					}
					else
					{
						flagged = flagged | DAPTargetDisableConditions.CameraControlPaletteNonDisplay;
					}
					break;
				case "FilterPalette":
					if (show)
					{
						unflagged = unflagged | DAPTargetDisableConditions.FilterPaletteNonDisplay;
					}
					else
					{
						flagged = flagged | DAPTargetDisableConditions.FilterPaletteNonDisplay;
					}
					break;
				default:
					break;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>ツリー制御の状態が変更されたことを通知</para>
		/// </summary>
		/// <param name="changeNode">変更されたツリー　ノード</param>
		/// <param name="reasonType">変更された原因</param>
		/// <param name="folderChanged">フォルダーが変更されていれば、TRUEを指定します。
		/// それ以外はFALSE。</param>
		protected virtual void NotifySelectedTreeNodeChanged(TreeNode changeNode, DAPReasonForChangedTreeNode reasonType, bool folderChanged)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.ExceptRootNodeSelected | DAPTargetDisableConditions.SelectedBookmarkTreeNode
				| DAPTargetDisableConditions.ExceptSelectedBookmarkTreeNode | DAPTargetDisableConditions.SelectedInvalidRealPathNode);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			var isBookmarkTreeNode = false;
			// Normal and collection-display reasons count as non-bookmark, and any reason not
			// listed also leaves isBookmarkTreeNode false.
			switch (reasonType)
			{
				case DAPReasonForChangedTreeNode.NormalTreeSelect:
				case DAPReasonForChangedTreeNode.ChangeCollectionDisplayNode:
					isBookmarkTreeNode = false;
					break;
				case DAPReasonForChangedTreeNode.BookmarkTreeSelect:
				case DAPReasonForChangedTreeNode.BookmarkFolderOrFolderMove:
					isBookmarkTreeNode = true;
					break;
			}
			flagged = flagged | (isBookmarkTreeNode ? DAPTargetDisableConditions.SelectedBookmarkTreeNode : DAPTargetDisableConditions.ExceptSelectedBookmarkTreeNode);
			unflagged = unflagged | (isBookmarkTreeNode ? DAPTargetDisableConditions.ExceptSelectedBookmarkTreeNode : DAPTargetDisableConditions.SelectedBookmarkTreeNode);

			// The root test runs only for bookmark tree selection; for other reasons
			// ExceptRootNodeSelected keeps its previous state.
			if (reasonType == DAPReasonForChangedTreeNode.BookmarkTreeSelect)
			{
				bool bRootSelected = false;
				// A node without a parent is the root; a null node counts as not root, which sets
				// ExceptRootNodeSelected.
				if (null != changeNode)
				{
					if (null == changeNode.Parent)
					{
						bRootSelected = true;
					}
				}
				flagged = flagged | (bRootSelected ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.ExceptRootNodeSelected);
				unflagged = unflagged | (bRootSelected ? DAPTargetDisableConditions.ExceptRootNodeSelected : DAPTargetDisableConditions.DontCare);
			}

			string realPath;
			// A path that is empty or whose directory does not exist sets
			// SelectedInvalidRealPathNode; an existing directory clears it.
			realPath = DSFExtension.GetRealPath(changeNode);
			if (!JALLETORUtility.DirectoryExists(realPath) || realPath.IsNullOrEmpty())
			{
				flagged = flagged | DAPTargetDisableConditions.SelectedInvalidRealPathNode;
			}
			else
			{
				unflagged = unflagged | DAPTargetDisableConditions.SelectedInvalidRealPathNode;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}


		/// <summary>
		/// <para>プレビューウインドウ枚数の更新が必要であることを通知</para>
		/// </summary>
		protected virtual void NotifyUpdatePreviewWindowCount()
		{
			var targetDisableCondition = (DAPTargetDisableConditions.NoPreviewDisplayed | DAPTargetDisableConditions.NoPreviewWindow);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// In a thumbnail layout both conditions follow whether a preview window is displayed;
			// in any other layout NoPreviewWindow is set and NoPreviewDisplayed cleared.
			if (DAPLayoutManager.Instance.IsThumbnailLayout)
			{
				if (!DAPLayoutManager.Instance.IsPreviewWindowDisplayed)
				{
					flagged = flagged | (DAPTargetDisableConditions.NoPreviewDisplayed | DAPTargetDisableConditions.NoPreviewWindow);
				}
				else
				{
					unflagged = unflagged | (DAPTargetDisableConditions.NoPreviewDisplayed | DAPTargetDisableConditions.NoPreviewWindow);
				}
			}
			else
			{
				flagged = flagged | DAPTargetDisableConditions.NoPreviewWindow;
				unflagged = unflagged | DAPTargetDisableConditions.NoPreviewDisplayed;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>元に戻す、やり直し処理状態の更新が必要であることを通知</para>
		/// </summary>
		/// <param name="focusThumbnail">更新を測るフォーカスされているサムネイル</param>
		protected virtual void NotifyUpdateUndoRedoState(DSFImage focusThumbnail)
		{
			var targetDisableCondition = DAPTargetDisableConditions.NoUndo | DAPTargetDisableConditions.NoRedo;
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Same undo/redo derivation as the focus update but without touching NoThumbnailFocus;
			// a null thumbnail sets both.
			if (focusThumbnail == null)
			{
				flagged = flagged | (DAPTargetDisableConditions.NoUndo | DAPTargetDisableConditions.NoRedo);
				unflagged = unflagged | DAPTargetDisableConditions.DontCare;
			}
			else
			{
				// 元に戻す状態の項目.
				bool canUndo = focusThumbnail.CanUndo();
				// Example: canUndo false and canRedo true sets NoUndo and clears NoRedo.
				bool canRedo = focusThumbnail.CanRedo();
				flagged = flagged | (
					(!canUndo && !canRedo) ? (DAPTargetDisableConditions.NoUndo | DAPTargetDisableConditions.NoRedo)
					: (!canUndo ? DAPTargetDisableConditions.NoUndo
					: (!canRedo ? DAPTargetDisableConditions.NoRedo : DAPTargetDisableConditions.DontCare)));
				unflagged = unflagged | ((canUndo && canRedo) ? (DAPTargetDisableConditions.NoUndo | DAPTargetDisableConditions.NoRedo)
					: (canUndo ? DAPTargetDisableConditions.NoUndo
					: (canRedo ? DAPTargetDisableConditions.NoRedo : DAPTargetDisableConditions.DontCare)));
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// プレビュー準備完了の通知。
		/// </summary>
		protected virtual void NotifyPreviewSetupCompleted()
		{
			var targetDisableCondition = DAPTargetDisableConditions.SettingPreviewSetup;
			var flagged = DAPTargetDisableConditions.DontCare;
			// Clears the SettingPreviewSetup condition that every NotifyUpdateDisableOnImage call
			// sets.
			var unflagged = DAPTargetDisableConditions.SettingPreviewSetup;

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>右ペインの有効能状態が変更されたことを通知</para>
		/// </summary>
		/// <param name="enable">有効能状態</param>
		protected virtual void NotifyRightPaneEnableChanged(bool enable)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.RightPaneNoDockingItem);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// An enabled right pane clears RightPaneNoDockingItem; a disabled one sets it.
			if (enable)
			{
				flagged = flagged | DAPTargetDisableConditions.DontCare;
				unflagged = unflagged | DAPTargetDisableConditions.RightPaneNoDockingItem;
			}
			else
			{
				flagged = flagged | DAPTargetDisableConditions.RightPaneNoDockingItem;
				unflagged = unflagged | DAPTargetDisableConditions.DontCare;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>プレビューウインドウが開いたことを通知</para>
		/// </summary>
		protected virtual void NotifyOpenPreviewWindow()
		{
			// Reuses the single-preview handler with the default type; since that handler ignores
			// the type, opening a preview window sets NoCompareDisplay and clears
			// NoPreviewBeforeOrAfter.
			this.NotifyChangePreviewImageSingle(DAPConst.DefaultPreviewSingleType);
		}

		/// <summary>
		/// <para>クリップボードに格納されているデータがレシピかどうかの変更通知</para>
		/// </summary>
		/// <param name="isRecipe">レシピITEM FLAGGED時:レシピデータ、NON FLAGGED時:レシピ以外</param>
		protected virtual void NotifyClipBoardDataIsRecipe(bool isRecipe)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.NoClipBoardDataIsRecipe);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Recipe data clears NoClipBoardDataIsRecipe; anything else sets it.
			if (isRecipe)
			{
				flagged = flagged | DAPTargetDisableConditions.DontCare;
				unflagged = unflagged | DAPTargetDisableConditions.NoClipBoardDataIsRecipe;
			}
			else
			{
				flagged = flagged | DAPTargetDisableConditions.NoClipBoardDataIsRecipe;
				unflagged = unflagged | DAPTargetDisableConditions.DontCare;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>フルスクリーン変更通知</para>
		/// </summary>
		/// <param name="isFullScreen">フルスクリーンフラグ ITEM FLAGGED時:フルスクリーン、NON FLAGGED時:通常モード</param>
		protected virtual void NotifyFullScreenChanged(bool isFullScreen)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.FullScreen);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Full screen sets FullScreen; normal mode clears it.
			if (isFullScreen)
			{
				flagged = flagged | DAPTargetDisableConditions.FullScreen;
				unflagged = unflagged | DAPTargetDisableConditions.DontCare;
			}
			else
			{
				flagged = flagged | DAPTargetDisableConditions.DontCare;
				unflagged = unflagged | DAPTargetDisableConditions.FullScreen;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// テザー撮影.
		/// ポーリング受信.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void NotifyTetherDataReceived(object sender, DSFTetherEventArgs e)
		{
			var targetDisableCondition = DAPTargetDisableConditions.CameraDisconnect;
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// An on/off status with a non-empty message clears CameraDisconnect; the all-status
			// command, or on/off with an empty message, sets it. Any other command ID changes
			// nothing but still re-applies entries keyed on CameraDisconnect.
			if ((e.CommandID == JalletorEuCommandID.kEdsStateStatus_OnOff) && (e.Message.IsNullOrEmpty() == false))
			{
				flagged = flagged | DAPTargetDisableConditions.DontCare;
				unflagged = unflagged | DAPTargetDisableConditions.CameraDisconnect;
			}
			else if ((e.CommandID == JalletorEuCommandID.kEdsCameraStatusCommand_All) ||
					((e.CommandID == JalletorEuCommandID.kEdsStateStatus_OnOff) && (e.Message.IsNullOrEmpty() == true)))
			{
				flagged = flagged | DAPTargetDisableConditions.CameraDisconnect;
				unflagged = unflagged | DAPTargetDisableConditions.DontCare;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// ファイルブレイクの状態通知が変更されたことを通知
		/// </summary>
		/// <param name="isFileBreak">ファイルプレイク状態フラグ.</param>
		protected virtual void NotifyFileBreakChanged(bool isFileBreak)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.IsFileBreak);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			DSFImage focusThumbnail = this.mainController.FocusThumbnail;

			// IsFileBreak is set only when the flag is on and the focused thumbnail is a movie
			// with a non-null NextMovie; every other combination, including no focus, clears it.
			if (isFileBreak && focusThumbnail != null && focusThumbnail.IsMovieFile && focusThumbnail.NextMovie != null)
			{
				flagged = flagged | DAPTargetDisableConditions.IsFileBreak;
				unflagged = unflagged | DAPTargetDisableConditions.DontCare;
			}
			else
			{
				flagged = flagged | DAPTargetDisableConditions.DontCare;
				unflagged = unflagged | DAPTargetDisableConditions.IsFileBreak;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		///サムネイルリストが表示完了したことを通知
		/// </summary>
		/// <param name="imageList">サムネイルリスト</param>
		protected virtual void NotifyCompleteThumbnailList(List<DSFImage> imageList, bool isCustomSorted, bool folderChanged)
		{
			// Tree-type conditions are refreshed on every completed list, before the
			// focus-dependent ones.
			this.NotifyTreeViewTypeChanged();

			// フォーカスの画像をサムネイルリストから検索する。
			DSFImage image = imageList.Find(t => (t != null && t.Focused));

			// Null entries are skipped by the search; if no image is focused, the focus-dependent
			// conditions are not updated here.
			if (image != null)
			{
				// 更新する。
				NotifyUpdateDisableOnImage(image);
			}
		}

		/// <summary>
		/// サムネイルとプロパティが取得完了したことを通知
		/// </summary>
		/// <param name="thumbnailID">サムネイルと情報取得完了が完了したサムネイルＩＤ</param>
		protected virtual void NotifyReadyPropertyThumbnail(ulong thumbnailID)
		{
			// target starts as DontCare and the update call sits inside the check, so nothing
			// happens unless the ready thumbnail is the focused one.
			var targetDisableCondition = DAPTargetDisableConditions.DontCare;
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			DSFImage image = this.mainController.FocusThumbnail;
			// 更新された画像かつフォーカスがあっている場合
			if (image != null && this.mainController.FocusThumbnailID == thumbnailID)
			{
				// FLAGを処理.
				targetDisableCondition = targetDisableCondition | (DAPTargetDisableConditions.NotSupportedFile | DAPTargetDisableConditions.TrimmingOFF
					| DAPTargetDisableConditions.IsInvalidFile | DAPTargetDisableConditions.NoUndo | DAPTargetDisableConditions.NoRedo);

				bool isSupportedFile = image.IsSupportedFile;
				flagged = flagged | (isSupportedFile ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.NotSupportedFile);
				unflagged = unflagged | (isSupportedFile ? DAPTargetDisableConditions.NotSupportedFile : DAPTargetDisableConditions.DontCare);

				bool isInvalidFile = image.IsInvalidImage;
				flagged = flagged | (isInvalidFile ? DAPTargetDisableConditions.IsInvalidFile : DAPTargetDisableConditions.DontCare);
				unflagged = unflagged | (isInvalidFile ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.IsInvalidFile);

				bool isTrimmingDefault = false;
				// The property ID is passed as given; the out value marks whether that property is
				// at its default, which sets TrimmingOFF.
				image.IsPropertyDefaultValue(196864u, out isTrimmingDefault);
				flagged = flagged | (isTrimmingDefault ? DAPTargetDisableConditions.TrimmingOFF : DAPTargetDisableConditions.DontCare);
				unflagged = unflagged | (isTrimmingDefault ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.TrimmingOFF);

				// isHistoryEmpty holds CanUndo(): true clears NoUndo and false sets it;
				// isRedoHistoryEmpty does the same with CanRedo() for NoRedo.
				bool isHistoryEmpty = image.CanUndo();
				flagged = flagged | (isHistoryEmpty ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.NoUndo);
				unflagged = unflagged | (isHistoryEmpty ? DAPTargetDisableConditions.NoUndo : DAPTargetDisableConditions.DontCare);

				bool isRedoHistoryEmpty = image.CanRedo();
				flagged = flagged | (isRedoHistoryEmpty ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.NoRedo);
				unflagged = unflagged | (isRedoHistoryEmpty ? DAPTargetDisableConditions.NoRedo : DAPTargetDisableConditions.DontCare);

				// フラグの更新.
				this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
			}
		}

		/// <summary>
		/// ある画像のプロパティが更新されたことを通知
		/// </summary>
		/// <param name="image">プロパティを更新したサムネイル</param>
		protected virtual void NotifyPropertyChangedThumbnail(DSFImage image)
		{
			var targetDisableCondition = DAPTargetDisableConditions.NoUndo | DAPTargetDisableConditions.NoRedo | DAPTargetDisableConditions.TrimmingOFF;
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// 画像がある.
			if (image != null)
			{
				// ヒストリーの変更可否.
				bool canUndo = image.CanUndo();
				// Undo, redo and trimming are updated for any non-null image, whether or not it is
				// the focused one.
				flagged = flagged | (canUndo ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.NoUndo);
				unflagged = unflagged | (canUndo ? DAPTargetDisableConditions.NoUndo : DAPTargetDisableConditions.DontCare);

				// リドゥのヒストリーの変更可否.
				bool canRedo = image.CanRedo();
				flagged = flagged | (canRedo ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.NoRedo);
				unflagged = unflagged | (canRedo ? DAPTargetDisableConditions.NoRedo : DAPTargetDisableConditions.DontCare);

				// トリミングの状態変更可否.
				bool isTrimmingDefault = false;
				image.IsPropertyDefaultValue(196864u, out isTrimmingDefault);
				flagged = flagged | (isTrimmingDefault ? DAPTargetDisableConditions.TrimmingOFF : DAPTargetDisableConditions.DontCare);
				unflagged = unflagged | (isTrimmingDefault ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.TrimmingOFF);
			}
			else
			{
				// A null image sets NoUndo and NoRedo and leaves TrimmingOFF unchanged.
				flagged = flagged | (DAPTargetDisableConditions.NoUndo | DAPTargetDisableConditions.NoRedo);
				unflagged = unflagged | DAPTargetDisableConditions.DontCare;
			}

			// 変更されたサムネイルとフォーカスは一致するか.
			DSFImage focusImage = this.mainController.FocusThumbnail;
			// Support and validity are added to the target only when the changed image is the
			// focused one, so a background image's properties cannot change them.
			if (focusImage != null && focusImage == image)
			{
				targetDisableCondition = targetDisableCondition | DAPTargetDisableConditions.NotSupportedFile;
				bool isSupportedFile = image.IsSupportedFile;
				flagged = flagged | (isSupportedFile ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.NotSupportedFile);
				unflagged = unflagged | (isSupportedFile ? DAPTargetDisableConditions.NotSupportedFile : DAPTargetDisableConditions.DontCare);

				targetDisableCondition = targetDisableCondition | DAPTargetDisableConditions.IsInvalidFile;
				bool isInvalidFile = image.IsInvalidImage;
				flagged = flagged | (isInvalidFile ? DAPTargetDisableConditions.IsInvalidFile : DAPTargetDisableConditions.DontCare);
				unflagged = unflagged | (isInvalidFile ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.IsInvalidFile);
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>コレクションの件数が変更されたことを通知</para>
		/// </summary>
		/// <param name="collectionCount">コレクションの件数</param>
		protected virtual void NotifyCollectionCountchanged(int collectionCount)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.NoExistsCollection);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Zero collections sets NoExistsCollection; any other count clears it.
			flagged = flagged | (collectionCount == 0 ? DAPTargetDisableConditions.NoExistsCollection : DAPTargetDisableConditions.DontCare);
			unflagged = unflagged | (collectionCount == 0 ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.NoExistsCollection);

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// 情報管理ツリーフォーカス状態を通知
		/// </summary>
		/// <param name="focused">ブックマークフォーカスフラグ</param>
		protected virtual void NotifyBookmarkViewFocused(bool focused)
		{
			var targetDisableCondition = (DAPTargetDisableConditions.IsBookmarkOperationalObject);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Focus on the bookmark view sets IsBookmarkOperationalObject; losing focus clears it.
			flagged = flagged | (focused ? DAPTargetDisableConditions.IsBookmarkOperationalObject : DAPTargetDisableConditions.DontCare);
			unflagged = unflagged | (focused ? DAPTargetDisableConditions.DontCare : DAPTargetDisableConditions.IsBookmarkOperationalObject);

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>クラウドDCCが変更されたことを通知</para>
		/// </summary>
		protected virtual void NotifyCloudCanUseDccUpdated()
		{
			JALLETORFlag targetDisableCondition = DAPTargetDisableConditions.IsCloudEnabled | DAPTargetDisableConditions.IsCloudDisabled;
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// The event carries no data, so availability is requested from the controller; exactly
			// one of IsCloudEnabled and IsCloudDisabled ends set.
			bool isCloudAvailable = this.mainController.EventCloudCanUseDcc.Request();

			flagged = flagged | (isCloudAvailable ? DAPTargetDisableConditions.IsCloudEnabled : DAPTargetDisableConditions.IsCloudDisabled);
			unflagged = unflagged | (isCloudAvailable ? DAPTargetDisableConditions.IsCloudDisabled : DAPTargetDisableConditions.IsCloudEnabled);

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>クラウドDCC用 ログイン状態が変更されたことを通知</para>
		/// </summary>
		protected virtual void NotifyCloudIsLoggedInUpdated()
		{
			JALLETORFlag targetDisableCondition = DAPTargetDisableConditions.IsCloudLoggedIn | DAPTargetDisableConditions.IsCloudNotLoggedIn;
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Same pattern for login: exactly one of IsCloudLoggedIn and IsCloudNotLoggedIn ends
			// set.
			bool isCloudLoggedIn = this.mainController.EventCloudIsLoggedIn.Request();

			flagged = flagged | (isCloudLoggedIn ? DAPTargetDisableConditions.IsCloudLoggedIn : DAPTargetDisableConditions.IsCloudNotLoggedIn);
			unflagged = unflagged | (isCloudLoggedIn ? DAPTargetDisableConditions.IsCloudNotLoggedIn : DAPTargetDisableConditions.IsCloudLoggedIn);

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}


		/// <summary>
		/// <para>ツリービュータイプが表示されることを通知</para>
		/// </summary>
		protected virtual void NotifyTreeViewTypeChanged()
		{
			var targetDisableCondition = (DAPTargetDisableConditions.ThumbnailListBookmark | DAPTargetDisableConditions.ThumbnailListExceptBookmark |
				DAPTargetDisableConditions.ThumbnailListCloudBox | DAPTargetDisableConditions.ThumbnailListExceptCloudBox |
				DAPTargetDisableConditions.ThumbnailListCollection | DAPTargetDisableConditions.ThumbnailListExceptCollection);
			var flagged = DAPTargetDisableConditions.DontCare;
			var unflagged = DAPTargetDisableConditions.DontCare;

			// Bookmark sets Bookmark, ExceptCloudBox and ExceptCollection; Collection sets
			// Collection and ExceptBookmark and picks the cloud-box pair from IsCloudBoxSelected;
			// None and Folder set all three Except bits. Any other tree type changes nothing.
			switch (this.mainController.TreeViewType)
			{
				case DAPThumbnailSelectTree.Bookmark:
					flagged = flagged | (DAPTargetDisableConditions.ThumbnailListBookmark | DAPTargetDisableConditions.ThumbnailListExceptCloudBox | DAPTargetDisableConditions.ThumbnailListExceptCollection);
					unflagged = unflagged | (DAPTargetDisableConditions.ThumbnailListCollection | DAPTargetDisableConditions.ThumbnailListCloudBox | DAPTargetDisableConditions.ThumbnailListExceptBookmark);
					break;
				case DAPThumbnailSelectTree.Collection:
					flagged = flagged | (DAPTargetDisableConditions.ThumbnailListCollection | DAPTargetDisableConditions.ThumbnailListExceptBookmark);
					unflagged = unflagged | (DAPTargetDisableConditions.ThumbnailListBookmark | DAPTargetDisableConditions.ThumbnailListExceptCollection);
					if (this.mainController.IsCloudBoxSelected)
					{
						flagged = flagged | DAPTargetDisableConditions.ThumbnailListCloudBox;
						unflagged = unflagged | DAPTargetDisableConditions.ThumbnailListExceptCloudBox;
					}
					else
					{
						flagged = flagged | DAPTargetDisableConditions.ThumbnailListExceptCloudBox;
						unflagged = unflagged | DAPTargetDisableConditions.ThumbnailListCloudBox;
					}
					break;
				case DAPThumbnailSelectTree.None:
				case DAPThumbnailSelectTree.Folder:
					flagged = flagged | (DAPTargetDisableConditions.ThumbnailListExceptCollection | DAPTargetDisableConditions.ThumbnailListExceptCloudBox | DAPTargetDisableConditions.ThumbnailListExceptBookmark);
					unflagged = unflagged | (DAPTargetDisableConditions.ThumbnailListBookmark | DAPTargetDisableConditions.ThumbnailListCloudBox | DAPTargetDisableConditions.ThumbnailListCollection);
					break;
			}

			this.UpdateTargetEnable(targetDisableCondition, flagged, unflagged);
		}

		/// <summary>
		/// <para>ツールバーの設定変更を通知</para>
		/// </summary>
		protected virtual void NotifyToolbarSettingsUpdated()
		{
			// Re-queries the selected special mode so the handler runs as if the mode event had
			// fired, which also refreshes the HDR view request.
			DAPPreviewSpecialMode mode = this.mainController.EventGetSelectedSpecialMode.Request();
			this.NotifyChangePreviewSpecialMode(mode);
			this.NotifyTreeViewTypeChanged();
		}

		#endregion
		#region methods event
		#endregion
		#endregion

		#region class

		#region preview_window
		/// <summary>
		/// <para>制御の内部情報を管理するクラス</para>
		/// </summary>
		protected class DisableTargetInfo
		{
			/// <summary>used property</summary>
			public JALLETORFlag TargetDisableState { get; set; }
			/// <summary>used property</summary>
			public Action<TargetT, bool> AdditionalAction { get; set; }
			/// <summary>used property</summary>
			public List<TargetT> TargetItems { get; set; }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="targetDisableState">制御の対象</param>
			/// <param name="additionalAction">追加の動作</param>
			/// <param name="targetItems">制御する項目群</param>
			public DisableTargetInfo(JALLETORFlag targetDisableState, Action<TargetT, bool> additionalAction, TargetT[] targetItems)
			{
				// RegisterDisableTargetItem passes the key itself here, so a new entry starts with
				// all of its conditions active.
				this.TargetDisableState = targetDisableState;
				// Can become a multicast delegate after merged registrations, and is set to null
				// by DeregisterDisableItem.
				this.AdditionalAction = additionalAction;
				// Copies the array into a new list, so later Add, AddRange and Remove calls do not
				// affect the caller's array.
				this.TargetItems = new List<TargetT>(targetItems);
			}
		}
		#endregion

		#endregion
	}
}
