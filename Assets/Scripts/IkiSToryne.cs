/*
 * Runs a timed cutscene: a repeating invoke raises storyUrutan every five seconds, and Update
 * turns its current value into a dialogue line and scene changes. Because Update re-runs the
 * matching case every frame, the text, activations and animator flags are reapplied until the
 * counter moves on, and the movement in case 14 keeps advancing for that whole step. The text
 * object appears after three seconds, and reaching 16 loads the scene named "level 1". Values
 * above 16 match no case.
 */
using UnityEngine;
using UnityEngine.UI;

public class IkiSToryne : MonoBehaviour {

	private int storyUrutan;
	public Text teks;
	public GameObject Texxttt;
	public GameObject jelangkung;
	public GameObject player;
	public GameObject satan;
	public GameObject kunti;
	public GameObject bg;

	void Start () 
	{
		// The first increment lands at five seconds, so case 0 holds for the opening five seconds
		// and case 16 is reached at eighty seconds.
		InvokeRepeating ("NextCase", 5.0f, 5.0f);
		Invoke ("StartingStory", 3.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
			// The A and S keys act throughout the cutscene, whatever the story counter is.
			if(Input.GetKeyDown (KeyCode.A))
			{
			    player.transform.rotation = new Quaternion(0.0f, 180.0f, 0.00f, 0.0f);
				Debug.Log("a is pressed");
			}
			if(Input.GetKeyDown (KeyCode.S))
			{
				player.transform.rotation = Quaternion.identity;
				Debug.Log ("s is pressed");
			}

			Debug.Log ("storycase " + storyUrutan);

			switch (storyUrutan)
			{
			case 0:
				teks.text = "BOY : I don't believe that ghost is exist in this world";
				break;
			case 1:
				teks.text = "BOY :I'll try to call via JALANGKUNG mode";
				break;
			case 2:
				teks.text = "BOY : JALANGKUNG.............";
				jelangkung.SetActive (true);
				player.GetComponent <Animator>().SetBool("JalangkungMode", true);
				break;
			case 3:
				teks.text = "BOY : What is that???";
				player.GetComponent <Animator>().SetBool("takut", true);
				satan.SetActive (true);
				kunti.SetActive (true);
				break;
			case 4:
				teks.text = "SATAN : Why did you call us, the young man";
				break;
			case 5:
				teks.text = "BOY: I..... I...... Justtt... trying to know about ghost..";
				break;
			case 6:
				teks.text = "KUNTI : Wow... the boy is hand some... So SEXY...";
				kunti.GetComponent <Animator>().SetBool("kesengsem", true);
				break;
			case 7:
				teks.text = "SATAN : WHATT....... what did you say?";
				satan.transform.rotation = new Quaternion(0.0f, 180.0f, 0.00f, 0.0f);
				break;
			case 8:
				teks.text = "KUNTI : Oh.. I Just interesting in that young handsome boy";
				break;
			case 9:
				teks.text = "SATAN : So do you like him?";
				break;
			case 10:
				teks.text = "KUNTI : Emmmm. Maybeee.... Yes..";
				break;
			case 11:
				teks.text = "SATAN : GWHAAHHAHAHHHH.. How dare you boy. Do you want to take my beloved KUNTI";
				satan.transform.rotation = Quaternion.identity;
				Debug.Log ("transforming works");
				break;
			case 12:
				teks.text = "BOY : Whoaahhh. I dont know what you mean";
				player.GetComponent <Animator>().SetBool("Stay", false);
				player.GetComponent <Animator>().SetBool("JalangkungMode", false);
				player.GetComponent <Animator>().SetBool("takut", false);
				player.GetComponent <Animator>().SetBool("ngadeg", true);
				break;
			case 13:
				teks.text = "SATAN : DON'T TOO MUCH BACOT.. I'LL KILL YOU. ARRGGGGHHHHH......";
				satan.GetComponent <Animator>().SetBool("ngamok", true);
				player.transform.rotation = new Quaternion(0.0f, 180.0f, 0.00f, 0.0f);
				break;
			case 14:
				teks.text = "BOY : No.............................................";
				// Hands the boy's movement to the storyline component, whose own Update then
				// carries him toward x = -100.
				player.GetComponent<storyline>().movingposX = -100.0f;
				player.GetComponent <Animator>().SetBool("mlayu", true);
				// Steps at 10 units per second toward (-100, -3.3), and only while the counter is
				// 14, so over those five seconds the object travels at most about 50 units.
				satan.transform.position = Vector2.MoveTowards (satan.transform.position, new Vector2 (-100.0f, -3.3f), 10.0f * Time.deltaTime);
				break;
			case 15:
				teks.text = " HAPPY PLAYING ";
				bg.GetComponent<Animator>().SetBool("mulaiGame", true);
				break;
			case 16:
				Application.LoadLevel ("level 1");
				break;
			}
	}

	void NextCase()
	{
		storyUrutan ++;
	}

	void StartingStory()
	{
		Texxttt.SetActive (true);
	}
}
