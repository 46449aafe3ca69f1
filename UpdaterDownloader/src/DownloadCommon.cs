/*
 * Downloads files over HTTP, either whole into memory through the static helpers or to disk
 * asynchronously through an instance's WebClient. getDownloadFilePath first picks a free .zip
 * name. DownloadFile then starts the transfer to that path and reports progress and completion
 * only through the caller's handlers. CancelDownload stops a transfer on the same client.
 */
using System;
using System.IO;
using System.Net;
using System.ComponentModel;

namespace UpdaterDownloader
{
    class DownloadCommon
    {
        /// <summary>
        /// Default download folder, used when no directory is given. It ends in a backslash because
        /// file names are appended to it directly.
        /// </summary>
        static public string TemporaryDir = @"E:\temp\";

        private WebClient wc;

        public DownloadCommon()
        {
            wc = new WebClient();
        }

        ~DownloadCommon()
        {
            wc.Dispose();
        }

        static string createTempFileFromUrl(string path)
        {
            return TemporaryDir + Path.GetFileName(path);
        }

        /// <summary>
        /// Any exception from the request is caught and leaves ret null, so callers must treat null
        /// as a failed download.
        /// </summary>
        static public byte[] DownloadFileData(string url)
        {

            byte[] ret = null;
            System.Net.WebClient webClient = new System.Net.WebClient();
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;

            try
            {
                ret = webClient.DownloadData(url);

                webClient.Dispose();
            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// Follows up to three redirects and returns the address that the final response came from.
        /// </summary>
        static public string GetResponseUri(string url)
        {
            System.Net.HttpWebRequest webRequest = (System.Net.HttpWebRequest)WebRequest.Create(url);
            webRequest.MaximumAutomaticRedirections = 3;
            webRequest.AllowAutoRedirect = true;

            System.Net.HttpWebResponse webResponse = (System.Net.HttpWebResponse)webRequest.GetResponse();

            return webResponse.ResponseUri.ToString();
        }
        /// <summary>
        /// Example: a url ending in "tool.exe" with dir "C:\dl" gives "C:\dl\tool.zip". If that
        /// file exists, "tool(1).zip", "tool(2).zip" and so on are tried until a name is free. A
        /// null or empty dir falls back to TemporaryDir.
        /// </summary>
        public string getDownloadFilePath(string url, string dir)
        {
            string dirPath = TemporaryDir;
            if (dir != null && dir != "")
            {
                dirPath = dir + @"\";
            }
            string filename = Path.GetFileNameWithoutExtension(url);
            string downloadFilePath = dirPath + filename + ".zip";

            if (File.Exists(downloadFilePath))
            {
                for (int i = 1; i < int.MaxValue; i++)
                {
                    downloadFilePath = dirPath + filename + "(" + i + ").zip";
                    if (!File.Exists(downloadFilePath))
                    {
                        return downloadFilePath;
                    }
                }
            }
            else
            {
                return downloadFilePath;
            }
            return null;
        }

        /// <summary>
        /// Returns ERR_OK as soon as the transfer starts; failures and cancellation arrive later
        /// through completeCallback. The handlers are added to the shared client and stay attached,
        /// so they also fire for later downloads on the same instance.
        /// </summary>
        public ERROR DownloadFile(string url, string downloadFilePath, DownloadProgressChangedEventHandler progressCallback, AsyncCompletedEventHandler completeCallback)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;

            if (progressCallback != null)
            {
                wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(progressCallback);
            }
            if (completeCallback != null)
            {
                wc.DownloadFileCompleted += new AsyncCompletedEventHandler(completeCallback);
            }
            wc.DownloadFileAsync(new Uri(url), downloadFilePath);
            return ERROR.ERR_OK;
        }

        public ERROR CancelDownload()
        {
            wc.CancelAsync();
            return ERROR.ERR_OK;
        }

    }
}
