/*
 * Removes this lock once the previous level is cleared: a parent named 6 checks key l_5, which
 * GameManager writes.
 */
using UnityEngine;

public class LockLevels : MonoBehaviour
{
    string levelName;
    string lvl;
    int previousLevel;
    void Start()
    {
        levelName = transform.parent.name;
        previousLevel = int.Parse(levelName) - 1;
        lvl = "l_" + previousLevel;
        if (PlayerPrefs.GetInt(lvl, 0) != 0)
        {
            Destroy(gameObject);
        }
    }

}
