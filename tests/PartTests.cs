/*
 * Wires high to the shared Toggle and 巨优化 as the example does; Screen, PlayerPrefs and
 * QualitySettings are static, so each test reads its expected sizes itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartTests
{
    // 与 examples/part 一样把 high 和 巨优化 接起来
    static high 启动(out int w, out int h)
    {
        high 按钮 = new GameObject().AddComponent<high>();
        GameObject 开关 = new GameObject();
        按钮.masaike = 开关.AddComponent<Toggle>();
        开关.AddComponent<巨优化>();
        开关.SendMessage("Start");
        // These are read after 巨优化's Start, so they match the size it saved, whatever earlier
        // tests left on the screen.
        w = Screen.width;
        h = Screen.height;
        return 按钮;
    }

    [Fact]
    public void 等级0打开马赛克并减半分辨率_再次点击不变()
    {
        high 按钮 = 启动(out int w, out int h);
        按钮.OnClick();
        Assert.Equal(3, PlayerPrefs.GetInt("qualitylevel"));
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        Assert.True(按钮.masaike.isOn);
        Assert.Equal((w / 2, h / 2), (Screen.width, Screen.height));
        // A second click must not halve again, so the size stays half of the saved one.
        按钮.OnClick();
        Assert.Equal((w / 2, h / 2), (Screen.width, Screen.height));
    }

    [Fact]
    public void 等级大于0关闭马赛克并恢复分辨率()
    {
        high 按钮 = 启动(out int w, out int h);
        按钮.OnClick();
        按钮.qualitylevel = 2;
        按钮.OnClick();
        Assert.Equal(2, PlayerPrefs.GetInt("qualitylevel"));
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.False(按钮.masaike.isOn);
        Assert.Equal((w, h), (Screen.width, Screen.height));
    }

    [Fact]
    public void Update每帧恢复全屏()
    {
        high 按钮 = 启动(out _, out _);
        // Cleared first so that only Update can make it true.
        Screen.fullScreen = false;
        按钮.gameObject.SendMessage("Update");
        Assert.True(Screen.fullScreen);
    }
}
