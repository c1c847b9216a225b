/*
 * Copies the fill amount of image ff onto thisImage every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CopyAmount : MonoBehaviour
{
    public Image ff;
    public Image thisImage;

    void Update()
    {
        thisImage.fillAmount = ff.fillAmount;
    }
}
