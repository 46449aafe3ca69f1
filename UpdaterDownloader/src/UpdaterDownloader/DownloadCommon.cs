/*
 * Wraps WebClient for the updater. A static call downloads a URL synchronously into bytes and
 * yields null on any failure, another follows redirects to report the final address, and a path
 * helper picks an unused .zip name. Each instance owns one client, created in the constructor and
 * disposed in the finalizer, which the asynchronous download and cancel calls share.
 */
using System;
using System.Net;
using System.IO;
using System.ComponentModel;

namespace UpdaterDownloader
{
    class DownloadCommon
    {
        //ダウンロード用の一時フォルダ
        static public string TemporaryDir = @"E:\temp\";

        //ダウンロード降り管理信に使用する変数
        private WebClient wc;

        public DownloadCommon()
        {
            wc = new WebClient();
        }

        ~DownloadCommon()
        {
            wc.Dispose();
        }

        /// <summary>
        /// Joins TemporaryDir with the last segment of path, so TemporaryDir needs its trailing
        /// backslash.
        /// </summary>
        static private string createTempFileFromUrl(string path)
        {
            return TemporaryDir + Path.GetFileName(path);
        }


        static public byte[] DownloadFileData(string url)
        {
            byte[] data = null;
            // A local client is created because the method is static and cannot reach the instance
            // field; any exception leaves data null.
            WebClient wc = new WebClient();

            try
            {
                data = wc.DownloadData(url);
                wc.Dispose();
            }
            catch (Exception e)
            {
                //何もしない
            }
            return data;
        }

        /// <summary>
        /// URLのリダイレクト先を調べる
        /// もし存在しないURLだった場合は404のページとなる
        /// HttpStatusCode =200 とかでエラー判定ができない
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetResponseUri(string url)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            //リダイレクトを許可する
            req.MaximumAutomaticRedirections = 3;
            // At most three redirects are followed. ResponseUri is then the address reached after
            // them, and an error status makes GetResponse throw a WebException instead of
            // returning.
            req.AllowAutoRedirect = true;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            return res.ResponseUri.ToString();
        }


        //ダウンロードするファイルのパスを決定
        public string getDownloadFilePath(string url, string dir)
        {
            string tmp = TemporaryDir;

            // The default folder is TemporaryDir; a non-empty dir gets a backslash appended.
            if (dir != null && dir != "")
            {
                tmp = dir + @"\";
            }

            // The extension is dropped and .zip always added. For ".../pkg.exe" and dir "C:\d" the
            // path is "C:\d\pkg.zip", then "C:\d\pkg(1).zip", "C:\d\pkg(2).zip" and so on while
            // earlier names exist.
            string fileName = Path.GetFileNameWithoutExtension(url);
            string downloadFilePath = tmp + fileName + ".zip";

            //exeと同じ階層に同じファイル名がある場合はファイル名に空きができるまで数字を加える
            if (File.Exists(downloadFilePath))
            {
                int i = 1;
                for (i = 1; i < int.MaxValue; i++)
                {
                    downloadFilePath = tmp + fileName + "(" + i + ").zip";
                    if (!File.Exists(downloadFilePath))
                    {
                        return downloadFilePath;
                    }
                }
                //無かったらnullを返して終了（多分ないけど）
                return null;
            }
            return downloadFilePath;
        }

        // 非同期でインターネットからファイルをダウンロードして保存する
        public ERROR DownloadFile(String url, string downloadFilePath, DownloadProgressChangedEventHandler progressCallback, AsyncCompletedEventHandler completeCallback)
        {
            // Handlers stay attached to the shared client after this call returns, so a second
            // call on the same instance adds them again.
            if (progressCallback != null)
            {
                wc.DownloadProgressChanged += progressCallback;
            }
            if (completeCallback != null)
            {
                wc.DownloadFileCompleted += completeCallback;
            }
            // Returns at once; ERR_OK only means the download was started, and the outcome arrives
            // through the completed callback.
            wc.DownloadFileAsync(new Uri(url), downloadFilePath);

            return ERROR.ERR_OK;
        }

        // 非同期でのインターネットからのダウンロードを中断する
        public ERROR CancelDownload()
        {
            // A cancelled download still raises DownloadFileCompleted, with Cancelled set on the
            // event args.
            wc.CancelAsync();
            return ERROR.ERR_OK;
        }

    }
}
