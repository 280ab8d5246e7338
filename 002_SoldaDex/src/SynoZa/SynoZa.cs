/*
 * Checks and replaces the MetadataLoader.cpp source inside a Unity install whose folder path is
 * stored as text in a database file under AssetPath. Init returns a status code from that check,
 * install writes the embedded "MetadataLoader" resource text over the source, and uninstall writes
 * the "MetadataLoader_bak" resource text; both then read the file back to confirm. AssetPath must
 * be set before any call, since every path is built from it.
 */
using System.IO;
using System.Resources;

#region 命名空间

namespace SynoZa
{
    #region 表现类

    public static class SynoZa
    {
        /// <summary>
        /// 默认数据库文件，切勿修改
        /// </summary>
        public static string dbFile = "/SoldaDex/UnityPath.db";

        /// <summary>
        /// 制作Il2CPP的载体
        /// </summary>
        public static string make = "/SoldaDex/makeil2cpp.exe";

        /// <summary>
        /// 放置资源的文件夹
        /// </summary>
        public static string AssetPath { get; set; }

        /// <summary>
        /// 判断插件是否已经安装
        /// </summary>
        /// <returns>安装返回0</returns>
        public static int Init()
        {
            // 数据库是否存在
            if(System.IO.File.Exists(AssetPath + dbFile))
            {
                // 判断数据库是否损毁
                if(System.IO.File.Exists(System.IO.File.ReadAllText(AssetPath + dbFile) + "/Unity.exe"))
                {
                    if(System.IO.File.Exists(System.IO.File.ReadAllText(AssetPath + dbFile) + "Data/il2cpp/libil2cpp/vm/MetadataLoader.cpp"))
                    {
                        // 判断是否为已修改版
                        if(System.IO.File.ReadAllText(System.IO.File.ReadAllText(AssetPath + dbFile) + "Data/il2cpp/libil2cpp/vm/MetadataLoader.cpp") == (string)SoldaDex.Resource1.ResourceManager.GetObject("MetadataLoader"))
                        {
                            // Codes run 1 to 4 for: no database, no Unity.exe, no source file,
                            // source present but differing from the embedded resource; 0 means
                            // identical.
                            return 0;
                        }
                        return 4 ;
                    }
                    return 3;
                }
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// 安装
        /// </summary>
        /// <returns>成功返回true</returns>
        public static bool install()
        {
            // Only codes 0 and 4 pass, so a file that already matches is rewritten with identical
            // text; Init may run up to three times, re-reading the database each time.
            if (Init() == 1 || Init() == 2 || Init() == 3) return false;
            System.IO.File.WriteAllText(System.IO.File.ReadAllText(AssetPath + dbFile) + "Data/il2cpp/libil2cpp/vm/MetadataLoader.cpp", (string)SoldaDex.Resource1.ResourceManager.GetObject("MetadataLoader"));
            // Reads the written file back and reports failure on any difference from the resource.
            if (System.IO.File.ReadAllText(System.IO.File.ReadAllText(AssetPath + dbFile) + "Data/il2cpp/libil2cpp/vm/MetadataLoader.cpp") != (string)SoldaDex.Resource1.ResourceManager.GetObject("MetadataLoader")) return false;
            return true;
        }

        /// <summary>
        /// 卸载
        /// </summary>
        /// <returns>成功返回True</returns>
        public static bool uninstall()
        {
            // Unlike install, only the database file is checked before writing.
            if (!System.IO.File.Exists(AssetPath + dbFile)) return false;
            System.IO.File.WriteAllText(System.IO.File.ReadAllText(AssetPath + dbFile) + "Data/il2cpp/libil2cpp/vm/MetadataLoader.cpp", (string)SoldaDex.Resource1.ResourceManager.GetObject("MetadataLoader_bak"));
            if (System.IO.File.ReadAllText(System.IO.File.ReadAllText(AssetPath + dbFile) + "Data/il2cpp/libil2cpp/vm/MetadataLoader.cpp") != (string)SoldaDex.Resource1.ResourceManager.GetObject("MetadataLoader_bak")) return false;
            return true;
        }
    }

    #endregion
}

#endregion
