/*
 * Each frame moves the object at 10 units per second toward (movingposX, -3.3), and other scripts
 * may change movingposX.
 */
using UnityEngine;

public class storyline : MonoBehaviour {

	Rigidbody2D myBody;
	Vector2 movingPos;
	public float movingposX = -2.4f;

	void Start () 
	{

		myBody = GetComponent <Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		movingPos = new Vector2 (movingposX, -3.3f);
		transform.position = Vector2.MoveTowards (transform.position, movingPos, 10.0f * Time.deltaTime);

		// This is true once the object has arrived, since MoveTowards lands exactly on its target.
		if (transform.position.x == -2.4f) 
		{
			gameObject.GetComponent <Animator> ().SetBool ("Stay", true);
		}

	}
}
