/*
 * Holds a count together with a display name as one tag entry.
 */
namespace Selnevel.Jalletor.App.View.View.Collection
{
    /// <summary>C&Mのタグクラス</summary>
    class DAPCollectionViewTag
    {
        public uint Count { get; set; }
        public string DisplayName { get; set; }
    }
}
