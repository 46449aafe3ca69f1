// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) hook that adds one source file to a batch script in
// the caller's own way (the RAW movie save adds each frame with its numbered name).
namespace Selnevel.Jalletor.Dsf.Batch
{
	public delegate uint DSFAddFileToBatchScriptDelegate(DSFBatchScript script, DSFBatchSaveParameter param, string srcFilePath);
}
