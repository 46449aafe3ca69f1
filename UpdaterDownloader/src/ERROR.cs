/*
 * Numbered error codes, from ERR_OK at 0 to ERR_FAITAL at 4.
 */
namespace UpdaterDownloader
{
    enum ERROR
    {
        ERR_OK = 0,
        ERR_INVALID_ARG = 1,
        ERR_NOT_CONNECT = 2,
        ERR_NOT_SUPPORTED = 3,
        ERR_FAITAL = 4
    }
}
