using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class EXIT :MonoBehaviour {
    public void Start(){}

    public void Update () {}

    /// <summary>
    /// Quits the application through Application.Quit; Start and Update do nothing.
    /// </summary>
    public void ExitGame()
    {
        Application.Quit();
    }
}
