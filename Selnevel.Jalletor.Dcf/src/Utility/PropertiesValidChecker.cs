/*
 * Pairs an optional struct value with an error code, where IsValid only means a value is present.
 * Set stores the value, or clears it when enable is false. The three-argument overload also
 * records the error code.
 */
namespace Selnevel.Jalletor.Dcf.Utility
{
    public class PropertiesValidChecker<T> where T : struct
    {
        public T? Value { get; private set; }
        public bool IsValid { get { return this.Value.HasValue; } }

        /// <summary>
        /// プロパティ取得時のエラーコード
        /// </summary>
        public uint ErrorCode { get; private set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PropertiesValidChecker()
        {
            this.Value = null;
            this.ErrorCode = 0;
        }

        /// <summary>
        /// プロパティ値を設定、そのプロパティが有効かを設定する。
        /// </summary>
        public void Set(T value, bool enable = true)
        {
            // When enable is false, the value passed in is discarded and IsValid becomes false.
            this.Value = enable ? (T?)value : null;
        }

        /// <summary>
        /// プロパティ値とエラーコードを設定、そのプロパティが有効かを設定する。
        /// </summary>
        public void Set(T value, uint err, bool enable = true)
        {
            this.Set(value, enable);
            // The two-argument overload never reaches here, so it leaves the previous error code
            // in place.
            this.ErrorCode = err;
        }
    }
}
