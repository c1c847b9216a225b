/*
 * Cycles a Text through texts every delta seconds of unscaled time, so it keeps running when
 * Time.timeScale is 0; texts needs at least one entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingAnim : MonoBehaviour
{
    public string[] texts;
    private float nextTime;
    private int i;
    public float delta = 0.5f;
    Text txt;

    void Awake()
    {
        txt = GetComponent<Text>();
        txt.text = texts[i];
        nextTime = Time.unscaledTime + delta;
    }

    // Update is called once per frame
    void Update()
    {
        if (nextTime < Time.unscaledTime)
        {
            // Pre-increment then wrap: with three texts the index runs 1, 2, 0, 1.
            i = ++i % texts.Length;
            txt.text = texts[i];
            nextTime = Time.unscaledTime + delta;
        }
    }
}
