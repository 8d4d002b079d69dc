/*
 * Each frame sets its Rigidbody2D's horizontal velocity to speed, keeping the vertical velocity,
 * and destroys the object once no camera renders it.
 */
using UnityEngine;

[System.Serializable]
public class awan :MonoBehaviour {

    public int speed = 1;

    public void Start () {}

    public void Update () {
        GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed, GetComponent<Rigidbody2D> ().velocity.y);
    }

    public void OnBecameInvisible () {
        Destroy (this.gameObject);
    }

}
