using System;

using Jalletor4RawMovieBatch.Model;
using Jalletor4RawMovieBatch.View;

namespace Jalletor4RawMovieBatch.Model
{
    /// <summary>
    /// Read by the view to show the progress, errors and file paths of a conversion run.
    /// </summary>
    public interface IBatchProgressDataSource
    {
        /// <summary>
        /// 一連の処理が終了したか否か。
        /// 戻り値：true = 終了した、false=終了していない。
        /// </summary>
        bool IsCompleted { get; }
        /// <summary>
        /// エラーが発生したか否か。
        /// 0 = エラーはない。それ以外 = エラーあり。
        /// </summary>
        uint Error { get; }
        /// <summary>
        /// 進捗を示す値。
        /// 変換開始から、これまで処理したファイルの進捗を表す数値。
        /// 値の範囲は、Min = 0、Max = ProgressMax。
        /// </summary>
        uint Progress { get; }
        /// <summary>
        /// 進捗を示す値の最大数。
        /// 値はInconvert開始前にセットしているが、Inconvert実行中にも更新される。
        /// </summary>
        uint ProgressMax { get; }
        /// <summary>
        /// １ファイルの進捗ユニット数。 
        /// 複数ファイルコンバート中に更新される。
        /// </summary>
        uint ProgressPerFile { get; }
        /// <summary>
        /// 入力ファイルパス名。
        /// </summary>
        string SrcFilePath { get; }
        /// <summary>
        /// 出力ファイルパス名。
        /// </summary>
        string DstFilePath { get; }

        // Progressプロパティの値が更新された時に送られるイベント。
        event EventHandler ProgressUpdated;
    }
}
