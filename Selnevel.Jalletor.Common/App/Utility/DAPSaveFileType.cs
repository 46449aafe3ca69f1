namespace Selnevel.Jalletor.App.Utility {
    /// <summary>
    /// Combined types save two files per image; values are explicit for storage.
    /// The RAW movie tool's save dialog names the same values Jpeg, Tiff8, Tiff16, Jpeg_Tiff8
    /// and Jpeg_Tiff16 (its extension table is indexed by these numbers).
    /// </summary>
    public enum DAPSaveFileType {
        ExifJPEG = 0,
        ExifTIFF8 = 1,
        TIFF16 = 2,
        ExifTIFF8AndExifJPEG = 3,
        TIFF16AndExifJPEG = 4,
        HEIF = 5,
        DPX = 6,
        Jpeg = ExifJPEG,
        Tiff8 = ExifTIFF8,
        Tiff16 = TIFF16,
        Jpeg_Tiff8 = ExifTIFF8AndExifJPEG,
        Jpeg_Tiff16 = TIFF16AndExifJPEG,
    }
}
