/*
 * Halves the screen resolution while this object's Toggle is on, and restores the size saved in
 * Start when it is off.
 */
using UnityEngine;
using UnityEngine.UI;

public class 巨优化 : MonoBehaviour
{
    int h;
    int w;
    // 记下原来的分辨率
    void Start()
    {
        w = Screen.width;
        h = Screen.height;
    }

    // 马赛克开关打开时用一半的分辨率，关闭时恢复
    public void OnClick()
    {
        if (GetComponent<Toggle>().isOn)
        {
            // Integer halving, so 1920x1080 gives 960x540.
            Screen.SetResolution(w / 2, h / 2, Screen.fullScreen);
        }
        else
        {
            Screen.SetResolution(w, h, Screen.fullScreen);
        }
    }
}
