/*
 * Moves its Rigidbody2D at the static speed, which is negative and so leftward by default. When an
 * object named "char" enters its trigger, this shows panel, sets charakter.jarak to 0 so the
 * countdown halts, and freezes time.
 */
using UnityEngine;

[System.Serializable]
public class setan :MonoBehaviour {

    [System.NonSerialized]
    public static float speed = -0.05f;
    public GameObject panel;


    // Use this for initialization
    public void Start () {
        panel.SetActive(false);
    }

    // Update is called once per frame
    public void Update () {
        GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed ,  GetComponent<Rigidbody2D> ().velocity.y);
    }

    public void OnTriggerEnter2D (Collider2D obj) {

        string name = obj.gameObject.name;

        if (name == "char"){

            panel.SetActive(true);

            charakter.jarak = 0;

            Time.timeScale = 0;
        }
    }
}
