/*
 * Starting after 1 second, every spawnTime seconds this picks one of six prefabs at random and
 * instantiates it at a fixed point at x = -12.48 that belongs to that prefab.
 */
using UnityEngine;

[System.Serializable]
public class TreeSpawner :MonoBehaviour {

    public GameObject pohon1;
    public GameObject pohon2;
    public GameObject pohon3;
    public GameObject pohon4;
    public GameObject pohon5;
    public GameObject pohon6;
    public float spawnTime = 5;

    public void Start () {
        // The interval is passed once here, so changing spawnTime later does not change the spawn
        // rate.
        InvokeRepeating ("addEnemy", 1, spawnTime);
    }

    public virtual void addEnemy () {
        // The integer Random.Range excludes its maximum, so musuh is 0 to 5, one value for each
        // prefab.
        int musuh = Random.Range (0, 6);

        float width = transform.position.y - GetComponent<Renderer> ().bounds.size.y/2;
        float height = transform.position.y + GetComponent<Renderer> ().bounds.size.y/2;

        // Each index pairs one prefab with one fixed point, and the spawner's own position plays
        // no part in where it lands.
        Vector2 p1 = new Vector2 (- 12.48F, 0.15F);
        Vector2 p2 = new Vector2 (- 12.48F, -0.89F);
        Vector2 p3 = new Vector2 (- 12.48F, 0.32F);
        Vector2 p4 = new Vector2 (- 12.48F, -1.93F);
        Vector2 p5 = new Vector2 (- 12.48F, -1.45F);
        Vector2 p6 = new Vector2 (- 12.48F, -1.18F);

        if (musuh == 0)
        Instantiate (pohon1, p1, Quaternion.identity);
        if (musuh == 1)
        Instantiate (pohon2, p2, Quaternion.identity);
        if (musuh == 2)
        Instantiate (pohon3, p3, Quaternion.identity);
        if (musuh == 3)
        Instantiate (pohon4, p4, Quaternion.identity);
        if (musuh == 4)
        Instantiate (pohon5, p5, Quaternion.identity);
        if (musuh == 5)
        Instantiate (pohon6, p6, Quaternion.identity);
    }

}
