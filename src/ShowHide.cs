/*
 * Every frame, shows all btns while at least one menu object is itself active and hides them
 * otherwise; null menu entries are skipped, and activeSelf ignores parents.
 */
using UnityEngine;

public class ShowHide : MonoBehaviour
{
    public GameObject[] menu;
    public GameObject[] btns;

    private bool anyMenuActive;
    private int i;

    void Update()
    {
        anyMenuActive = false;
        foreach (GameObject obj in menu)
        {
            if (obj != null && obj.activeSelf)
            {
                anyMenuActive = true;
            }
        }

        foreach (GameObject obj in btns)
        {
            obj.SetActive(anyMenuActive);
        }
    }
}
