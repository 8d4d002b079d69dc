/*
 * Starting after 1 second, every spawnTime seconds this instantiates one of three prefabs at
 * random, at the spawner's x and a fixed height.
 */
using UnityEngine;

[System.Serializable]
public class spawn_awan :MonoBehaviour {

    public GameObject awan1;
    public GameObject awan2;
    public GameObject awan3;
    public float spawnTime = 5f;

    public void Start () {
        InvokeRepeating ("addEnemy", 1, spawnTime);
    }

    public void addEnemy () {
        // The integer Range(0, 3) yields 0, 1 or 2, so exactly one branch below runs per call.
        int musuh = Random.Range (0, 3);

        float width = transform.position.y - GetComponent<Renderer> ().bounds.size.y/2;
        float height = transform.position.y + GetComponent<Renderer> ().bounds.size.y/2;

        // awan1 and awan2 share height 6.82 and awan3 uses 6.39; the spawner's y is not used for
        // placement.
        Vector2 whereToSpawn1 = new Vector2 (transform.position.x  , 6.82F);
        Vector2 whereToSpawn2 = new Vector2 (transform.position.x  , 6.82F);
        Vector2 whereToSpawn3 = new Vector2 (transform.position.x  , 6.39F);

        if (musuh == 0)
        Instantiate (awan1, whereToSpawn1, Quaternion.identity);
        if (musuh == 1)
        Instantiate (awan2, whereToSpawn2, Quaternion.identity);
        if (musuh == 2)
        Instantiate (awan3, whereToSpawn3, Quaternion.identity);
    }
}
