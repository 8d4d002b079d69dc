/*
 * The public story method replaces the current scene with the scene named "story".
 */
using UnityEngine;

[System.Serializable]
public class StoryLoader :MonoBehaviour {

    public void story () {
        Application.LoadLevel ("story");
    }

}
