/*
 * Exposes the image list manager's cache operations as request objects, using the service
 * framework given at construction. One releases the cache of a chosen type. The other reports
 * cache file size, either for all caches or for one cache type. Each call casts the enum value to
 * an unsigned integer and passes on no status from the manager.
 */
using Selnevel.Jalletor.Dsf;

using Selnevel.Jalletor.App.Model;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    ///   キャッシュ解放イベント
    /// </summary>
    public class DAPEventReleaseImageCache : IDAPRequest<DAPReleaseCacheType>
    {
        private DAPJalletorServiceFramework _dsf;

        /// <summary>
        ///  キャッシュ解放イベント
        /// </summary>
        /// <param name="dsf">サービスフレームワークモジュール</param>
        public DAPEventReleaseImageCache(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        /// <summary>
        ///   キャッシュ解放
        /// </summary>
        /// <param name="cacheType">解放キャッシュタイプ</param>
        public void Request(DAPReleaseCacheType cacheType)
        {
            // サービスフレームワークへキャッシュ解放を依頼
            _dsf.ImageListManager.ReleaseCacheEx((uint)cacheType);
        }
    }

    /// <summary>
    ///   キャッシュファイル容量イベント
    /// </summary>
    public class DAPEventGetCacheFileSize : IDAPRequestWithResult<double>, IDAPRequestWithResult<DPPMWare.JalletorReleaseCacheType, double>
    {
        private DAPJalletorServiceFramework _dsf;

        /// <summary>
        ///  キャッシュファイル容量イベント
        /// </summary>
        /// <param name="dsf">サービスフレームワークモジュール</param>
        public DAPEventGetCacheFileSize(DAPJalletorServiceFramework dsf)
        {
            _dsf = dsf;
        }

        /// <summary>
        ///   キャッシュファイル容量イベント
        /// </summary>
        public double Request()
        {
            double fileSize = 0;
            // The size comes back only through the out parameter, and any status the manager
            // returns is not checked.
            _dsf.ImageListManager.GetCacheFileSize(out fileSize);
            return fileSize;
        }
        public double Request(DPPMWare.JalletorReleaseCacheType cacheType)
        {
            double fileSize = 0;
            // Works like the parameterless overload, narrowed to one cache type by its unsigned
            // value.
            _dsf.ImageListManager.GetCacheFileSizeEx((uint)cacheType, out fileSize);
            return fileSize;
        }
    }
}
