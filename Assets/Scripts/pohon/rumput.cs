/*
 * Each frame sets horizontal velocity to speed and schedules destruction, so the object is removed
 * about 15 seconds after its first frame.
 */
using UnityEngine;

[System.Serializable]
public class rumput :MonoBehaviour {

    public int speed = 1;

    public void Start () {}

    public void Update () {
        GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed ,  GetComponent<Rigidbody2D> ().velocity.y);
        Destroy (gameObject , 15);
    }
}
