/*
 * Save operation kinds 0–5, from overwrite through RAW movie save.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPSaveOperationType {
        SaveOverwrite,
        SaveAs,
        SaveConvert,
        SaveBatch,
        SaveConvertFromMovie,
        SaveRawMovie,
    }
}
