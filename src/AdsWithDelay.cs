/*
 * Counts delay down each frame, then shows the "buy" slot once and destroys its own object.
 */
using UnityEngine;

public class AdsWithDelay : MonoBehaviour
{
    public float delay;

    void Update()
    {
        delay -= Time.deltaTime;

        if (delay <= 0)
        {
            GBNHZshow.Instance.Show("buy");
            Destroy(gameObject);
        }
    }
}
