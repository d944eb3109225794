/*
 * Base form that other windows can inherit to share session state, configuration loading, registry
 * access under the current user's InterestManager key, and toolbar button styling. The logged-on
 * operator and the current exam, user, account and date fields are static, so a value set through
 * one form is seen by every form in the process. A machine identifier is built by joining a
 * processor ID, a physical disk serial number and the host name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using OESLibrary;

namespace OperateExamSystem
{
    public class FrmMethod : Form
    {
        /// <summary>
        /// Static, so setLogonOperator on any instance changes the operator that every instance
        /// returns.
        /// </summary>
        private static Operator _LogonOperator;

        /// <summary>
        /// 获取当前登录的技术人员
        /// </summary>
        public Operator getLogonOperator()
        {
            return _LogonOperator;
        }

        /// <summary>
        /// 设置当前登录的技术人员
        /// </summary>
        public void setLogonOperator(Operator logonoper)
        {
            _LogonOperator = logonoper;
        }
        /// <summary>
        /// Static fields shared by all forms; this class itself never assigns them.
        /// </summary>
        public static string _CurrentExamID;
        public static string _CurrentUserName;
        public static string _CurrentAccountID;
        public static DateTime _OperDate;

        /// <summary>
        /// 获取配置信息类
        /// </summary>
        /// <returns>返回配置信息类</returns>
        public ConfigInfo getConfigInfo()
        {
            // A new ConfigInfo is built on each call from appconfig.ini in the executable's
            // folder.
            string filename = Application.StartupPath + @"\appconfig.ini";
            ConfigInfo configinfo = new ConfigInfo(filename);
            return configinfo;
        }
        protected string GetRegistData(string name)
        {
            using (Microsoft.Win32.RegistryKey hkml = Microsoft.Win32.Registry.CurrentUser)
            {
                // The key is opened writable under the current user hive, and the stored value is
                // returned as its ToString text.
                using (Microsoft.Win32.RegistryKey software = hkml.OpenSubKey("InterestManager", true))
                {
                    return software.GetValue(name).ToString();
                }
            }
        }
        protected void WriteRegedit(string name, string value)
        {
            using (Microsoft.Win32.RegistryKey hkml = Microsoft.Win32.Registry.CurrentUser)
            {
                using (Microsoft.Win32.RegistryKey software = hkml.OpenSubKey("InterestManager", true))
                {
                    software.SetValue(name, value);
                }
            }
        }
        protected void DeleteRegist(string name)
        {
            using (Microsoft.Win32.RegistryKey hkml = Microsoft.Win32.Registry.CurrentUser)
            {
                using (Microsoft.Win32.RegistryKey software = hkml.OpenSubKey("InterestManager", true))
                {
                    // Deletes a whole subkey tree whose name matches exactly; values written by
                    // WriteRegedit are not subkeys, so this does not touch them.
                    string[] aimnames = software.GetSubKeyNames();
                    foreach (string aimKeyName in aimnames)
                    {
                        if (aimKeyName == name)
                            software.DeleteSubKeyTree(name);
                    }
                }
            }
        }
        protected bool IsRegisted(string name)
        {
            using (Microsoft.Win32.RegistryKey hkml = Microsoft.Win32.Registry.CurrentUser)
            {
                using (Microsoft.Win32.RegistryKey software = hkml.OpenSubKey("InterestManager", true))
                {
                    // Only whether the value exists matters, so a stored empty string still counts
                    // as registered.
                    if (software.GetValue(name) == null)
                        return false;
                    return true;
                }
            }
        }

        /// <summary>
        /// 工具栏按钮，样式与各窗口工具栏相同
        /// </summary>
        protected static ToolStripButton NewButton(string name, string text, Image image, EventHandler click)
        {
            ToolStripButton btn = new ToolStripButton();
            btn.BackColor = Color.Transparent;
            btn.Image = image;
            // The image is kept at its own size and magenta pixels are drawn transparent; the
            // right margin of 8 spaces this button from the next one.
            btn.ImageScaling = ToolStripItemImageScaling.None;
            btn.ImageTransparentColor = Color.Magenta;
            btn.Margin = new Padding(0, 1, 8, 2);
            btn.Name = name;
            btn.Padding = new Padding(4, 2, 4, 2);
            btn.Text = text;
            btn.Click += click;
            return btn;
        }

        public string GetRegNumber()             
        {
            // A null part adds nothing to the string, so if no processor instance is found the
            // result is the disk serial followed by the host name.
            return GetCpuID() + GetHardDiskID() + System.Net.Dns.GetHostName();
        }
        private string GetCpuID()
        {
            try
            {
                System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_Processor");
                System.Management.ManagementObjectCollection moc = mc.GetInstances();
                String strCpuID = null;
                // Only the first processor instance is read.
                foreach (System.Management.ManagementObject mo in moc)
                {
                    strCpuID = mo.Properties["ProcessorId"].Value.ToString();
                    break;
                }
                return strCpuID;
            }
            catch
            {
                // Any failure, such as a missing ProcessorId value, yields an empty string so the
                // number can still be built.
                return "";
            }
        }
        private string GetHardDiskID()
        {
            try
            {
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                String strHardDiskID = null;
                foreach (System.Management.ManagementObject mo in searcher.Get())
                {
                    // The first media entry's serial is taken, with surrounding spaces trimmed.
                    strHardDiskID = mo["SerialNumber"].ToString().Trim();
                    break;
                }
                return strHardDiskID;
            }
            catch
            {
                return "";
            }
        }
    }
}
