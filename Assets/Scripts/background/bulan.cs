/*
 * Each frame sets its Rigidbody2D's horizontal velocity to speed, keeping whatever vertical
 * velocity physics produced.
 */
using UnityEngine;

[System.Serializable]
public class bulan :MonoBehaviour {

    public float speed = 0.01F;

    public void Start () {}

    public void Update () {
        GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed, GetComponent<Rigidbody2D> ().velocity.y);
    }

}
