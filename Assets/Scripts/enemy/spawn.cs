/*
 * Every spawnTime seconds, with the first spawn after one interval, this instantiates one of three
 * prefabs chosen at random at the spawner's height.
 */
using UnityEngine;

[System.Serializable]
public class spawn :MonoBehaviour {

    public GameObject enemy1;
    public GameObject enemy2;
    public GameObject enemy3;
    public int random = 7;
    public float spawnTime = 1f;

    public void Start () {
        InvokeRepeating ("addEnemy", spawnTime, spawnTime);
    }

    public void addEnemy () {
        int musuh = Random.Range (0, 3);

        float width = transform.position.x - GetComponent<Renderer> ().bounds.size.x/2;
        float height = transform.position.x + GetComponent<Renderer> ().bounds.size.x/2;

        // x is a random float across the renderer's horizontal extent plus a random integer from 0
        // to random-1. For example, a spawner at x 0 that is 2 wide, with random 7, gives x
        // between -1 and 7.
        Vector2 whereToSpawn = new Vector2 (Random.Range (width , height) +
            Random.Range (0,random) , transform.position.y);

        if (musuh == 0)
        Instantiate (enemy1, whereToSpawn, Quaternion.identity);
        if (musuh == 1)
        Instantiate (enemy2, whereToSpawn, Quaternion.identity);
        if (musuh == 2)
        Instantiate (enemy3, whereToSpawn, Quaternion.identity);
    }
}
