/*
 * Thumbnail drawing styles 0–3: simple, mount, detail and table.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPThumbnailDrawType {
        Simple,
        Mount,
        Detail,
        Table
    }
}
