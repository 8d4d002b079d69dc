/*
 * Controls the player object. Each frame it subtracts jarak from the shared
 * distance.DistanceRemaining counter, toggles pause on Space, and jumps on W while grounded.
 * Pausing sets Time.timeScale and jarak to 0 so the countdown stops, and resuming sets both back
 * to 1. Any 2D collision clears isFalling and the animator's loncat flag, which allows the next
 * jump.
 */
using UnityEngine;

[System.Serializable]
public class charakter :MonoBehaviour {

    [System.NonSerialized]
    public static int jarak = 1;

    public float speed = 10F;
    public bool isFalling;
    public float jumpHigh = 15F;

    public bool pause;
    public GameObject panel1;
    public GameObject panel2;

    public void Start () {
        // Statics keep their values across scene loads, so a 0 left by a pause or by setan is
        // reset here.
        jarak = 1;
        panel1.SetActive (false);
        panel2.SetActive (false);
    }

    public void Update () {

        // The >= 1 guard stops the countdown at 0, so distance sees exactly 0 rather than a
        // negative value.
        if (distance.DistanceRemaining>=1)
        {
            distance.DistanceRemaining -= jarak;
        }

        //pause

        if ((Input.GetKeyDown (KeyCode.Space)) && (pause == false) && (Time.timeScale != 0))
        {
            // The timeScale != 0 test keeps Space from opening the pause panel after setan or
            // distance has already frozen time.
            Time.timeScale = 0;
            jarak = 0;
            pause = true;
            panel1.SetActive (true);
        }

        else if ((Input.GetKeyDown (KeyCode.Space))&&(pause == true))
        {
            // Update still runs while Time.timeScale is 0, so Space is still read here and can
            // unpause.
            panel1.SetActive(false);
            Time.timeScale = 1;
            jarak = 1;
            pause = false;
        }

        // loncat

        if ((Input.GetKeyDown (KeyCode.W)) && (isFalling == false)) {

            GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, jumpHigh);
            gameObject.GetComponent<Animator> ().SetBool ("loncat", true);
            isFalling = true;
        }

    }

    public void OnCollisionEnter2D (){
        isFalling = false;
        gameObject.GetComponent<Animator> ().SetBool ("loncat", false);
    }

}
