/*
 * Removes this lock object once PlayerPrefs key lvl_str is nonzero.
 */
using UnityEngine;

public class LockCars : MonoBehaviour
{
    public string lvl_str;
    void Start()
    {
        if (PlayerPrefs.GetInt(lvl_str, 0) != 0)
        {
            Destroy(gameObject);
        }
    }

}
