/*
 * Handles the gift package's purchase result: "Success" stores the car upgrade as 1 in
 * PlayerPrefs, and every result, successful or not, hides the package's object.
 */
using UnityEngine;

public class GiftPackageControllor : MonoBehaviour
{
    public static GiftPackageControllor Instance;

    void Awake()
    {
        Instance = this;
    }

    public void GetGiftPayCallBack(string result)
    {
        if (result == "Success")
        {
            PlayerPrefs.SetInt(GlobalConst.carUpgrade, 1);
        }
        Hide();
    }

    public void Hide()
    {
        Debug.Log("Gift package hidden");
        gameObject.SetActive(false);
    }
}
