/*
 * Hides panel at Start and offers public methods to show it or hide it again.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class UI :MonoBehaviour {

    public GameObject panel;

    public void Start(){
        panel.SetActive(false);
    }

    public void ShowOptionsPanel(){
        panel.SetActive(true);
    }

    public void HideOptionsPanel(){
        panel.SetActive(false);
    }

}
