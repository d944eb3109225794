/*
 * Reads a key=value text file into four connection settings exposed as read-only properties. Lines
 * without '=' are skipped, keys and values are trimmed, and unknown keys are ignored. A later line
 * with the same key overwrites an earlier one, and a key that never appears leaves its property
 * null.
 */
using System.IO;

namespace OESLibrary
{
    /// <summary>
    /// 配置信息类，读取 key=value 格式的配置文件
    /// </summary>
    public class ConfigInfo
    {
        private string ip;
        private string dbname;
        private string uid;
        private string password;

        public ConfigInfo(string filename)
        {
            foreach (string line in File.ReadAllLines(filename))
            {
                // The split is on the first '=', so a value may itself contain '='; for example,
                // "Password=a=b" gives "a=b".
                int pos = line.IndexOf('=');
                if (pos < 0) continue;
                string value = line.Substring(pos + 1).Trim();
                switch (line.Substring(0, pos).Trim())
                {
                    case "Ip": ip = value; break;
                    case "Dbname": dbname = value; break;
                    case "Uid": uid = value; break;
                    case "Password": password = value; break;
                }
            }
        }

        public string Ip
        {
            get { return ip; }
        }

        public string Dbname
        {
            get { return dbname; }
        }

        public string Uid
        {
            get { return uid; }
        }

        public string Password
        {
            get { return password; }
        }
    }
}
