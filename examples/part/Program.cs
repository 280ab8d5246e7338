/*
 * The button's masaike field is the Toggle on the second object, the same one 巨优化 reads, so both
 * act on one switch.
 */
using UnityEngine;
using UnityEngine.UI;

// 引擎的那一部分：建好物体并调用 Start，然后对每个参数给的画质等级点一次按钮，再跑一帧 Update
high 按钮 = new GameObject().AddComponent<high>();
GameObject 开关 = new GameObject();
按钮.masaike = 开关.AddComponent<Toggle>();
开关.AddComponent<巨优化>();
按钮.gameObject.SendMessage("Start");
// 巨优化 saves the screen size here; without this call its saved width and height stay 0.
开关.SendMessage("Start");
foreach (string 等级 in args)
{
    按钮.qualitylevel = int.Parse(等级);
    按钮.OnClick();
    按钮.gameObject.SendMessage("Update");
    System.Console.WriteLine($"qualitylevel={PlayerPrefs.GetInt("qualitylevel")} quality={QualitySettings.GetQualityLevel()} masaike={按钮.masaike.isOn} screen={Screen.width}x{Screen.height} fullScreen={Screen.fullScreen}");
}
