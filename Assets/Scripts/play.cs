using UnityEngine;

public class play : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Play()
	{
		// The scene name must match a scene added to the build settings.
		Application.LoadLevel ("level 1"); 
	}
}
