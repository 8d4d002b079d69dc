/*
 * Moves its Rigidbody2D horizontally at the shared static speed and destroys the object once it is
 * off camera. When an object named "char" enters its trigger, that object's horizontal velocity is
 * set to 4 and its vertical velocity is kept.
 */
using UnityEngine;

[System.Serializable]
public class ground :MonoBehaviour {

    [System.NonSerialized]
    public static int speed = 5;

    public void Start () {}

    public void Update () {
        GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed ,  GetComponent<Rigidbody2D> ().velocity.y);
    }

    public void OnBecameInvisible () {
        Destroy (this.gameObject);
    }


    public void OnTriggerEnter2D (Collider2D obj) {

        string name = obj.gameObject.name;

        if (name == "char")
        {
            int speed = 4;
            obj.gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed, 
                    obj.gameObject.GetComponent<Rigidbody2D> ().velocity.y);
        }

    }

}
