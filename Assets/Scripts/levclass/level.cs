/*
 * Each method loads a named scene and sets distance.DistanceRemaining to that level's goal of
 * 1500, 2000 or 2500. It also sets Time.timeScale back to 1, which undoes a pause or an
 * end-of-level freeze.
 */
using UnityEngine;

[System.Serializable]
public class level :MonoBehaviour {

    public void lvl1 () {
        Application.LoadLevel ("level 1");

        // The static counter keeps its value through the scene load, and nothing in the new scene
        // resets it, so it is set here.
        distance.DistanceRemaining = 1500;

        Time.timeScale = 1;
    }

    public void lvl2 () {

        if (Input.GetKeyDown (KeyCode.KeypadEnter)) {
            Application.LoadLevel ("level 2");

            distance.DistanceRemaining = 2000;

            Time.timeScale = 1;
        }

        else{
            Application.LoadLevel ("level 2");

            distance.DistanceRemaining = 2000;

            Time.timeScale = 1;
        }
    }

    public void lvl3 () {

        if (Input.GetKeyDown (KeyCode.KeypadEnter)) {
            Application.LoadLevel ("level 3");

            distance.DistanceRemaining = 2500;

            Time.timeScale = 1;
        }

        else{
            Application.LoadLevel ("level 3");

            distance.DistanceRemaining = 2500;

            Time.timeScale = 1;
        }
    }
}
