/*
 * Checks SoldaDex.AssetBundle's byte-wise XOR on temporary files, and the SynoZa status codes as
 * an editor folder is built up step by step.
 */
using Xunit;

public class SoldaDexTests
{
    static string 临时文件夹()
    {
        // The trailing slash lets the tests append file names with +.
        return System.IO.Directory.CreateTempSubdirectory().FullName + "/";
    }

    [Fact]
    public void 加密写出异或文件_解密还原_缺少文件返回false()
    {
        string 目录 = 临时文件夹();
        byte[] 原始 = { 0, 1, 0x5A, 0xFF };
        System.IO.File.WriteAllBytes(目录 + "in", 原始);
        SoldaDex.AssetBundle bundle = new SoldaDex.AssetBundle();
        Assert.True(bundle.Encryption(目录 + "in", 目录 + "out", 0x5A));
        // Each byte is XORed with 0x5A: 0x01 gives 0x5B, 0x5A gives 0, and 0xFF gives 0xA5.
        Assert.Equal(new byte[] { 0x5A, 0x5B, 0, 0xA5 }, System.IO.File.ReadAllBytes(目录 + "out"));
        Assert.Equal(原始, bundle.Decryption(目录 + "out", 0x5A));
        // A missing input file gives false rather than an exception.
        Assert.False(bundle.Encryption(目录 + "missing", 目录 + "out2", 0x5A));
    }

    [Fact]
    public void 按编辑器状态检查_安装与卸载()
    {
        string 资源 = 临时文件夹();
        string 编辑器 = 临时文件夹();
        string cpp = 编辑器 + "Data/il2cpp/libil2cpp/vm/MetadataLoader.cpp";
        SynoZa.SynoZa.AssetPath = 资源;
        // Codes as the folder fills: 1 without UnityPath.db, 2 when its editor folder lacks
        // Unity.exe, 3 without MetadataLoader.cpp, 4 when ready; install fails at 1 to 3 and
        // succeeds at 4, after which Init gives 0 until uninstall.
        Assert.Equal(1, SynoZa.SynoZa.Init());
        Assert.False(SynoZa.SynoZa.install());
        Assert.False(SynoZa.SynoZa.uninstall());
        System.IO.Directory.CreateDirectory(资源 + "SoldaDex");
        System.IO.File.WriteAllText(资源 + "SoldaDex/UnityPath.db", 编辑器);
        Assert.Equal(2, SynoZa.SynoZa.Init());
        Assert.False(SynoZa.SynoZa.install());
        System.IO.File.WriteAllText(编辑器 + "Unity.exe", "");
        Assert.Equal(3, SynoZa.SynoZa.Init());
        Assert.False(SynoZa.SynoZa.install());
        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(cpp));
        System.IO.File.WriteAllText(cpp, "原版");
        Assert.Equal(4, SynoZa.SynoZa.Init());
        Assert.True(SynoZa.SynoZa.install());
        Assert.Equal(0, SynoZa.SynoZa.Init());
        Assert.True(SynoZa.SynoZa.uninstall());
        Assert.NotEqual("原版", System.IO.File.ReadAllText(cpp));
        Assert.Equal(4, SynoZa.SynoZa.Init());
    }
}
