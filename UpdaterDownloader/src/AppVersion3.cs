/*
 * Holds a three-part version number parsed from a string and compares other version strings
 * against it. The constructor passes the string to the write-only verStr setter, which fills
 * major, minor and build. isNewer parses its argument the same way and compares the two field by
 * field.
 */
using System;
using System.Text.RegularExpressions;

namespace UpdaterDownloader
{
    class AppVersion3
    {
        private int major, minor, build;
        private string verStr
        {
            set
            {
                parseVersion(value, out major, out minor, out build);
            }
        }

        public AppVersion3(string v)
        {
            verStr = v;
        }
        public int getMajorVer()
        {
            return major;
        }

        /// <summary>
        /// The pattern is unanchored, so the first "n.n.n" anywhere in the text is used:
        /// "v2.10.4-beta" gives 2, 10 and 4. With no match the groups are empty, and Int32.Parse
        /// throws a FormatException.
        /// </summary>
        static private void parseVersion(string versionString, out int version1, out int version2, out int version3)
        {
            // 正規表現パターン作成
            Regex regex = new Regex(@"(?<v1>\d+)\.(?<v2>\d+)\.(?<v3>\d+)");

            // 正規表現モジュールで検索
            Match match = regex.Match(versionString);
            version1 = Int32.Parse(match.Groups["v1"].Value);
            version2 = Int32.Parse(match.Groups["v2"].Value);
            version3 = Int32.Parse(match.Groups["v3"].Value);
        }

        /// <summary>
        /// Returns true only when target is strictly greater. For a current 1.2.3, target "1.3.0"
        /// wins on minor, while "1.2.3" or "1.1.9" gives false.
        /// </summary>
        public bool isNewer(string target)
        {
            int t1 = 0, t2 = 0, t3 = 0;
            parseVersion(target, out t1, out t2, out t3);

            if (t1 > major)
            {
                return true;
            }
            else if (t1 < major)
            {
                return false;
            }
            else
            {
                if (t2 > minor)
                {
                    return true;
                }
                else if (t2 < minor)
                {
                    return false;
                }
                else
                {
                    if (t3 > build)
                    {
                        return true;
                    }
                    else if (t3 == build)
                    {
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
    }
}
