/*
 * Result codes 0–4 in declaration order; ERR_OK is 0, which is also the default value.
 */
namespace UpdaterDownloader
{
	internal enum ERROR
	{
		ERR_OK,
		ERR_INVALID_ARG,
		ERR_NOT_CONNECT,
		ERR_NOT_SUPPORTED,
		ERR_FAITAL
	}
}
