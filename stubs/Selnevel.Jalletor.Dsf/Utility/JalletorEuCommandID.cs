// Stand-in for the RAW engine's (JalletorMWare) camera utility command IDs (TFER_CopyImageCompleted: the
// camera utility stand-in's notice of a shot copied into the session folder).
namespace Selnevel.Jalletor.Dsf.Utility
{
	public enum JalletorEuCommandID
	{
		TFER_CheckCopyImageMsgFunc = 0,
		CTLG_InformationReq = 1,
		TFER_SendCopyImageMsg = 2,
		CTLG_BackToCatalog = 3,
		OBJEV_CancelShutterButtonHasPushed = 4,
		TFER_RecvCopyImageMsg = 5,
		kEdsStateStatus_OnOff = 6,
		kEdsCameraStatusCommand_All = 7,
		REQUEST_CSTM_FN_INFO = 8,
		NOTIFY_TET_ADDON_F_DIR_PATH = 9,
		NOTIFY_FLE_ADDON_UPDATE_FILE_NAME = 10,
		ObjectCancel = 11,
		ShutdownTvTether = 12,
		TFER_CopyImageCompleted = 13,
	}
}
