/*
 * Shows the static DistanceRemaining counter, which charakter decrements and level resets. When
 * the counter is exactly 0, this freezes time and opens panel.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class distance :MonoBehaviour {

    [System.NonSerialized]
    public static int DistanceRemaining = 1500;

    public GameObject panel;

    public Text theTextComponent=null;

    public void Start () {}
    
    // Update is called once per frame
    public void Update () {
        theTextComponent.text ="Distance : "+DistanceRemaining;
        if (DistanceRemaining == 0)
        {
            Time.timeScale = 0;
            panel.SetActive(true);
        }
    }
}
