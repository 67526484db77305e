/*
 * Level button: Start clears all 32 shared level flags and both menu modes, with a one-in-two
 * chance of an ad. Basss parses the object's name as a 1-based level number, sets that flag and
 * loads scene 3; a number outside 1 to 32 sets none.
 */
using UnityEngine;

public class LevelsButton : MonoBehaviour
{
    public string levelName;
    public GameObject loading;
    public static bool[] level = new bool[32];
    int rnd;
    void Start()
    {
        for (int i = 0; i < level.Length; i++)
        {
            level[i] = false;
        }

        loading.SetActive(false);
        Menu.traffic = false;
        Menu.free = false;
        rnd = Random.Range(0, 2);
        if (rnd == 1)
        {
            StartApp.StartAppWrapper.showAd();
            StartApp.StartAppWrapper.loadAd();
        }
    }

    public void Basss()
    {
        levelName = gameObject.name;
        int levelIndex = int.Parse(levelName) - 1;

        for (int i = 0; i < level.Length; i++)
        {
            if (levelIndex == i)
            {

                level[i] = true;
                break;
            }

        }
        loading.SetActive(true);
        UnityEngine.SceneManagement.SceneManager.LoadScene(3);
    }
}
