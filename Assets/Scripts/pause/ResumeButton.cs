/*
 * resume hides panel and sets Time.timeScale and charakter.jarak back to 1, which restarts both
 * play and the distance countdown.
 */
using UnityEngine;

[System.Serializable]
public class ResumeButton :MonoBehaviour {

    public GameObject panel;

    public void Start () {}
    // Update is called once per frame
    public void Update () {}

    public void resume()
    {
        panel.SetActive(false);
        Time.timeScale = 1;
        charakter.jarak = 1;
    }
}
