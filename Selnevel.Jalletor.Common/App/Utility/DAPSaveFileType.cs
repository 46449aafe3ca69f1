namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// Combined types save two files per image; values are explicit for storage.
    /// </summary>
    public enum DAPSaveFileType {
        ExifJPEG = 0,
        ExifTIFF8 = 1,
        TIFF16 = 2,
        ExifTIFF8AndExifJPEG = 3,
        TIFF16AndExifJPEG = 4,
        HEIF = 5,
        DPX = 6,
    }
}
