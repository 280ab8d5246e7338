// 用法：<原始文件> <输出文件> <密码> <资源文件夹>
using System.Linq;

SoldaDex.AssetBundle bundle = new SoldaDex.AssetBundle();
// int.Parse throws unless the third argument is a whole number.
int key = int.Parse(args[2]);
System.Console.WriteLine($"Encryption: {bundle.Encryption(args[0], args[1], key)}");
System.Console.WriteLine($"Decryption equals original: {bundle.Decryption(args[1], key).SequenceEqual(System.IO.File.ReadAllBytes(args[0]))}");
// Set this before the SynoZa calls, which look beneath it for SoldaDex/UnityPath.db.
SynoZa.SynoZa.AssetPath = args[3];
// Init is printed around each step; with a ready editor folder it goes 4, then 0, then 4.
System.Console.WriteLine($"Init: {SynoZa.SynoZa.Init()}");
System.Console.WriteLine($"install: {SynoZa.SynoZa.install()}");
System.Console.WriteLine($"Init: {SynoZa.SynoZa.Init()}");
System.Console.WriteLine($"uninstall: {SynoZa.SynoZa.uninstall()}");
System.Console.WriteLine($"Init: {SynoZa.SynoZa.Init()}");
