/*
 * Loads the Menu scene two seconds after Start by means of a delayed Invoke of menu.
 */
using UnityEngine;

[System.Serializable]
public class splash :MonoBehaviour {

    public void Start () {
        Invoke ("menu" ,2);
    }

    public void menu () {
        Application.LoadLevel ("Menu");
    }

}
