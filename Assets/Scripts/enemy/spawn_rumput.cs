/*
 * Starting after 1 second, every spawnTime seconds this instantiates both prefabs at fixed points
 * at x = -25, whatever the spawner's position.
 */
using UnityEngine;

[System.Serializable]
public class spawn_rumput :MonoBehaviour {

    public GameObject rumput1;
    public GameObject rumput2;
    public float spawnTime = 5f;

    public void Start () {
        InvokeRepeating ("addEnemy", 1, spawnTime);
    }

    public void addEnemy () {
        int musuh = Random.Range (0, 2);

        float width = transform.position.y - GetComponent<Renderer> ().bounds.size.y/2;
        float height = transform.position.y + GetComponent<Renderer> ().bounds.size.y/2;

        Vector2 posisi = new Vector2 (-25, -3.6F);
        Vector2 posisi1 = new Vector2 (-25, -3.04F);

        // Both spawn on every call, with rumput1 at y -3.6 and rumput2 slightly higher at -3.04.
        Instantiate (rumput1, posisi, Quaternion.identity);
        Instantiate (rumput2, posisi1, Quaternion.identity);
    }
}
