/*
 * Holds application-wide folder paths, remote addresses and program names, and works out a
 * per-machine key once per process. The key comes from the MAC address of the first IP-enabled
 * network adapter, or else from a random key stored in the update folder. A separate helper
 * extracts a password-protected zip archive and reports success as a boolean.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Management;

public class SpiritConst
{
    public static string BasePath = AppDomain.CurrentDomain.BaseDirectory;

    /// <summary>
    /// 获取机器唯一值，通过IP的Mac地址取出来
    /// </summary>
    private static string _ComputerKey;
    /// <summary>
    /// The key is computed on first read and cached; because the check is for null or empty, an
    /// empty result from GetMac is recomputed on the next read.
    /// </summary>
    public static string ComputerKey
    {
        get
        {
            if (string.IsNullOrEmpty(_ComputerKey))
            {
                _ComputerKey = GetMac();
            }
            return _ComputerKey;
        }
    }
    private static string GetMac()
    {
        string mac = string.Empty;
        ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
        ManagementObjectCollection instances = mc.GetInstances();

        // Only the first adapter whose IPEnabled is true is used, so the key depends on the order
        // in which adapters are enumerated.
        foreach (ManagementObject mo in instances)
        {
            if (mo["IPEnabled"].ToString() == "True")
            {
                mac = mo["MacAddress"].ToString();
                break;
            }
        }
        if (string.IsNullOrEmpty(mac))
        {
            string filePath = BaseUpdatePath + "ckey.dat";
            if (File.Exists(filePath)) 
            {
                mac = File.ReadAllText(filePath);
            }
            else
            {
                // The key is the first 16 characters of a GUID string: 8 hex digits, a hyphen, 4
                // hex digits, a hyphen and 2 hex digits.
                mac = Guid.NewGuid().ToString().Substring(0, 16);
                // Write failures are ignored; the key then lasts only for this process, and the
                // next run makes a new one.
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                    File.WriteAllText(filePath, mac);
                }
                catch
                {

                }
            }
        }
        return mac;
    }
    public static string BaseSkinPath = BasePath + "skin\\";
    /// <summary>
    /// GetMac reads this for ckey.dat; it only runs after static initialization has finished, so
    /// the path is already set.
    /// </summary>
    public static string BaseUpdatePath = BasePath + "update\\";
    public static string Dat_Version_FansSpirit = BaseUpdatePath + "version.dat";
    public static string Dat_Version_Update = BaseUpdatePath + "version_update.dat";
    public static string Dat_Version_WeiBoSpirit = BaseUpdatePath + "version_spirit.dat";
    public static string Dat_DefaultSkin = BaseSkinPath + "default.dat";


    /// <summary>
    /// 模板存储的地方
    /// </summary>
    public const string V1_StaticUrl = "http://v1.spiritsite.example/";
    /// <summary>
    /// 单页面微博查缓存
    /// </summary>
    public const string V2_DbUrl = "http://v2.spiritsite.example/";
    /// <summary>
    /// 域名前缀
    /// </summary>
    public const string V3_DomainUrl = "http://v3.spiritsite.example/";
    /// <summary>
    /// 程序下载的Zip文件原始地址
    /// </summary>
    public const string SourceUrl = "http://www.spiritsite.example/v3.70";


    //下载要用的配置文件名
    public const string Exe_FansSpirit = "微博粉丝精灵";
    public const string Exe_Update = "update";
    public const string Exe_WeiBoSpirit = "WeiBoSpirit";
}
public class Zip
{
    /// <summary>
    /// Returns false both when the archive is missing and when extraction throws for any reason,
    /// such as a wrong password, so callers cannot tell these cases apart.
    /// </summary>
    public static bool UnPack(string zipfilename, string UnZipDir, string password)
    {
        if (!File.Exists(zipfilename))
        {
            return false;
        }
        try
        {
            FastZip fz = new FastZip();
            fz.Password = password;
            fz.ExtractZip(zipfilename, UnZipDir, "");
            return true;
        }
        catch
        {
            return false;
        }
    }
}
