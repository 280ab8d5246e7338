/*
 * Stores the chosen quality level in PlayerPrefs, applies it and keeps the masaike toggle in step,
 * while Update forces full screen every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class high : MonoBehaviour
{
    public GameObject btnObj;
    public int qualitylevel;
    public Button backbutton;
    public GameObject 设置面板;
    public GameObject 选关面板;
    public Toggle masaike;

    int h;
    int w;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnClick()
    {
        // Level 0 is saved and applied as level 3 and switches masaike on, then calls 巨优化.OnClick
        // after the change.
        if (qualitylevel == 0)
        {
            PlayerPrefs.SetInt("qualitylevel", 3);
            QualitySettings.SetQualityLevel(3, true);
            if (masaike.isOn ==false)
            {
                masaike.isOn = true;
                masaike.GetComponent<巨优化>().OnClick();
            }
        }
        // Positive levels are used unchanged and switch masaike off; negative levels do nothing.
        if (qualitylevel>0)
        {
            PlayerPrefs.SetInt("qualitylevel", qualitylevel);
            QualitySettings.SetQualityLevel(qualitylevel, true);
            if (masaike.isOn == true)
            {
                masaike.isOn = false;
                masaike.GetComponent<巨优化>().OnClick();
            }
        }
        
        
    }
    private void Update()
    {
        // Set every frame, so leaving full screen is undone on the next frame.
        Screen.fullScreen = true;
    }


}
