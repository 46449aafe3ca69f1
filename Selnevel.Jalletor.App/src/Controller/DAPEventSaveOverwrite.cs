/*
 * Commits each target image's recipe back to its own file, and optionally its child's, inside the
 * action handed to DAPWaitMessageDlgThread. It returns false if any commit reported an error. The
 * parameterless overload uses the SaveOverwrite target list with children included. Failures are
 * shown per error category unless the user ticks never-show for that category.
 */
using System;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf;
using Selnevel.Jalletor.Dsf.Image;
using DAPStrings.Properties;
namespace Selnevel.Jalletor.App.Controller
{
	public class DAPEventSaveOverwrite : IDAPRequestWithResult<bool>, IDAPRequestWithResult<DSFImage[], bool, bool>
	{
		private DAPController _ctrl;

		public DAPEventSaveOverwrite(DAPController ctrl)
		{
			_ctrl = ctrl;
		}

		public bool Request()
		{
			DSFImage[] arg = _ctrl.EventGetSaveTargetImageList.Request(DAPSaveOperationType.SaveOverwrite);
			return Request(arg, true);
		}

		public bool Request(DSFImage[] arg1, bool arg2)
		{
			bool result = true;
			// The wait thread passes an Action as the argument, and it is invoked in the finally
			// after errors and swallowed exceptions alike.
			Action<object> waitAction = delegate(object action)
			{
				Action action2 = action as Action;
				try
				{
					int hideErrID = 0;
					_ctrl.EventStartFileOperation.Request();
					DSFImage[] array = arg1;
					foreach (DSFImage dSFImage in array)
					{
						if (dSFImage == null)
						{
							continue;
						}
						// Starting at 2u means an exception thrown by the commit still leaves an
						// error code for the finally to report.
						uint num = 2u;
						try
						{
							num = DAPRecipeUtility.CommitRecipeToFile(dSFImage);
							if (DPPMWare.IsError(num))
							{
								continue;
							}
							DSFImage child = dSFImage.Child;
							// A child is committed only when arg2 is set and the parent succeeded;
							// the child's failure code is then the one reported.
							if (arg2 && child != null)
							{
								num = DAPRecipeUtility.CommitRecipeToFile(child);
								DPPMWare.IsError(num);
							}
						}
						finally
						{
							if (DPPMWare.IsError(num))
							{
								string errMessage;
								int errID;
								if (result)
								{
									result = false;
								}
								switch (num)
								{
								case 3u:
									errMessage = Resources.LOCAL0879;
									errID = 1;
									break;
								case 42u:
									errMessage = Resources.LOCAL0705;
									errID = 2;
									break;
								case 34u:
									errMessage = Resources.LOCAL0703;
									errID = 4;
									break;
								case 41u:
									errMessage = Resources.LOCAL1013;
									errID = 8;
									break;
								default:
									errMessage = Resources.LOCAL0707;
									errID = 16;
									break;
								}
								// Each category has its own bit in hideErrID: code 42 maps to 2,
								// so once never-show is ticked hideErrID holds 2. Later 42
								// failures in this call then stay silent, while code 3 (bit 1)
								// still shows.
								bool flag = (hideErrID & errID) == 0;
								Action message = delegate
								{
									DAPMessageDlg dAPMessageDlg = new DAPMessageDlg(errMessage, Resources.LOCAL0001, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
									dAPMessageDlg.ShowDialog();
									if (dAPMessageDlg.NeverShowChecked)
									{
										hideErrID |= errID;
									}
								};
								if (flag)
								{
									JALLETORUtility.InvokeIfRequired(DAPMainWindow.Instance, message);
								}
							}
						}
					}
					_ctrl.EventEndFileOperation.Request(/*requestAltDialogClose:*/ false);
					_ctrl.EventSaveOverwriteComplete.Request(_ctrl.FocusThumbnail);
				}
				catch
				{
				}
				finally
				{
					if (action2 != null)
					{
						action2();
					}
				}
			};
			using (DAPWaitMessageDlgThread dAPWaitMessageDlgThread = new DAPWaitMessageDlgThread(_ctrl, waitAction, JALLETORConst.AppearDelayMilliSec))
			{
				dAPWaitMessageDlgThread.Execute();
			}
			return result;
		}
	}
}
