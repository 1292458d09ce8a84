using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace PatrolManageSystem.TOOL
{
    /// <summary>
    /// 格式校验工具：checks of the identity numbers, phone numbers, English company name and web
    /// address typed into the person and company screens, and the temp-file clean-up of the imports.
    /// </summary>
    public class UNTOOL
    {
        /// <summary>
        /// 身份证号：18 characters (17 digits and a check digit or X, with the GB 11643 checksum) or
        /// the old 15 digits, each with a valid birth date.
        /// </summary>
        public bool CheckIDCard(string id)
        {
            id = id.Trim().ToUpperInvariant();
            if (Regex.IsMatch(id, @"^\d{15}$"))
            {
                return isDate("19" + id.Substring(6, 6));
            }
            if (!Regex.IsMatch(id, @"^\d{17}[\dX]$") || !isDate(id.Substring(6, 8)))
            {
                return false;
            }
            int[] weight = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                sum += (id[i] - '0') * weight[i];
            }
            return "10X98765432"[sum % 11] == id[17];
        }

        /// <summary>
        /// 军官证号：one Chinese character, 字第, 4 to 8 letters or digits, an optional 号 (南字第1234567号).
        /// </summary>
        public bool isSoldiers(string id)
        {
            return Regex.IsMatch(id.Trim(), @"^[\u4e00-\u9fa5]字第[0-9A-Za-z]{4,8}号?$");
        }

        /// <summary>
        /// 警官证号：6 to 12 letters or digits.
        /// </summary>
        public bool isPoliceCert(string id)
        {
            return Regex.IsMatch(id.Trim(), @"^[0-9A-Za-z]{6,12}$");
        }

        /// <summary>
        /// 英文公司名：Latin letters, digits, spaces and . , &amp; ' ( ) -, with at least one letter.
        /// </summary>
        public bool isEnglishCom(string name)
        {
            return Regex.IsMatch(name.Trim(), @"^(?=.*[A-Za-z])[A-Za-z0-9 .,&'()\-]+$");
        }

        /// <summary>
        /// 电话：a fixed line (area code 3-4 digits optional, 7-8 digits, extension optional) or a mobile number.
        /// </summary>
        public bool IsPhone(string phone)
        {
            return Regex.IsMatch(phone.Trim(), @"^((\(\d{3,4}\)|\d{3,4}-?)?\d{7,8}(-\d{1,6})?)$") || IsHandset(phone);
        }

        /// <summary>
        /// 手机：11 digits starting 13-19, with an optional +86 or 86 prefix.
        /// </summary>
        public bool IsHandset(string phone)
        {
            return Regex.IsMatch(phone.Trim(), @"^(\+?86)?1[3-9]\d{9}$");
        }

        /// <summary>
        /// 网址：an optional http:// or https://, a dotted host name, an optional port and path.
        /// </summary>
        public bool isURL(string url)
        {
            return Regex.IsMatch(url.Trim(), @"^(https?://)?[A-Za-z0-9\-]+(\.[A-Za-z0-9\-]+)+(:\d{1,5})?(/\S*)?$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 删除文件：deletes the files in dir that match pattern and whose names end with suffix
        /// (the imports' "…_repeatFile.csv" lists). Files that cannot be deleted are left.
        /// </summary>
        public static void delFiles(string dir, string pattern, string suffix)
        {
            if (!Directory.Exists(dir)) return;
            foreach (string file in Directory.GetFiles(dir, pattern))
            {
                if (!Path.GetFileName(file).EndsWith(suffix, StringComparison.OrdinalIgnoreCase)) continue;
                try
                {
                    File.Delete(file);
                }
                catch
                {
                }
            }
        }

        private static bool isDate(string yyyyMMdd)
        {
            DateTime d;
            return DateTime.TryParseExact(yyyyMMdd, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }
    }
}
