/*
 * Sets up the gameplay scene before play: picks the player's car from the saved "car" index, then,
 * from the mode flags on Menu and the level flags on LevelsButton, instantiates the matching map
 * prefab at the origin and moves the car to that map's start pose. The traffic and free branches
 * run first and the level checks after them, so a set level flag overrides their position.
 * LevelsButton and button_ic.Next_Level decide which flag is set, and GameManager activates the
 * same car from its own cars array.
 */
using UnityEngine;


namespace EVP
{
    public class LevelSecimi : MonoBehaviour
    {
        /// <summary>
        /// Level prefabs indexed like LevelsButton.level. An entry is read only when its flag is
        /// true, so the array needs as many entries as the highest level that can be chosen, up to
        /// 32.
        /// </summary>
        public GameObject[] lvl;
        /// <summary>
        /// Map prefab used only in free mode.
        /// </summary>
        public GameObject free;
        GameObject car;
        /// <summary>
        /// Candidate cars, indexed by the "car" PlayerPrefs value; the chosen one is moved, not
        /// instantiated.
        /// </summary>
        public GameObject[] cars;
        int r_num;
        /// <summary>
        /// Traffic spawner, switched off in free mode.
        /// </summary>
        public GameObject t_spawner;
        int car_index;

        /// <summary>
        /// Runs in Awake, so the instantiated map already exists when any Start runs, for example
        /// when GameManager.Start looks up the object named finish.
        /// </summary>
        void Awake()
        {

            // Index 0 is used when no car has been saved; a saved index beyond the end of cars
            // throws here.
            car_index = PlayerPrefs.GetInt("car", 0);
            // car refers to an object already in the scene, so the transform changes below move
            // that car.
            car = cars[car_index];
            r_num = Random.Range(0, 3);
            // Traffic mode takes precedence when both mode flags are set; neither mode branch
            // instantiates a map from lvl.
            if (Menu.traffic)
            {
                car.transform.position = new Vector3(70f, 0.1f, 63);
                car.transform.rotation = Quaternion.Euler(0, -90, 0);
            }

            else if (Menu.free)
            {
                // In free mode the traffic spawner is turned off; CollisionDetect also ignores
                // every collision while Menu.free is set.
                t_spawner.SetActive(false);
                // Example: in free mode with no level flag set, the free map appears at the origin
                // and the car starts at (30, 0.1, -45) facing yaw 90.
                Instantiate(free, Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(30, 0.1f, -45);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
            }



            // Each check is an independent if, not else-if: if several flags were set, every
            // matching prefab would be instantiated and the last one's pose would win.
            // LevelsButton.Basss sets at most one flag, so normally one block runs. Every start
            // uses height 0.1 and a yaw-only rotation.
            if (LevelsButton.level[0] == true)
            {
                // Example: pressing the button named 1 sets level[0], so lvl[0] is spawned and the
                // car starts at (180, 0.1, 50) with no rotation.
                Instantiate(lvl[0], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(180, 0.1f, 50);
                car.transform.rotation = Quaternion.identity;
            }

            if (LevelsButton.level[1] == true)
            {
                Instantiate(lvl[1], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(160, 0.1f, 50);
                car.transform.rotation = Quaternion.identity;
            }

            if (LevelsButton.level[2] == true)
            {
                Instantiate(lvl[2], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(170, 0.1f, 55);
                car.transform.rotation = Quaternion.identity;
            }

            if (LevelsButton.level[3] == true)
            {
                Instantiate(lvl[3], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(140, 0.1f, 75);
                car.transform.rotation = Quaternion.identity;
            }

            if (LevelsButton.level[4] == true)
            {
                // Indices 3 and 4 share the same start pose.
                Instantiate(lvl[4], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(140, 0.1f, 75);
                car.transform.rotation = Quaternion.identity;
            }

            if (LevelsButton.level[5] == true)
            {
                Instantiate(lvl[5], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(50, 0.1f, -25);
                car.transform.rotation = Quaternion.identity;
            }

            if (LevelsButton.level[6] == true)
            {
                // Indices 6 and 7 start at the same point, facing opposite ways: yaw 90 versus
                // -90.
                Instantiate(lvl[6], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(-4, 0.1f, -37);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
            }

            if (LevelsButton.level[7] == true)
            {
                Instantiate(lvl[7], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(-4, 0.1f, -37);
                car.transform.rotation = Quaternion.Euler(0, -90, 0);
            }

            if (LevelsButton.level[8] == true)
            {
                Instantiate(lvl[8], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(105, 0.1f, -101);
                car.transform.rotation = Quaternion.Euler(0, -90, 0);
            }

            if (LevelsButton.level[9] == true)
            {
                // Indices 9 to 11 share one start at (185, 0.1, -69), facing yaw 90.
                Instantiate(lvl[9], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(185, 0.1f, -69);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
            }

            if (LevelsButton.level[10] == true)
            {
                Instantiate(lvl[10], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(185, 0.1f, -69);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
            }

            if (LevelsButton.level[11] == true)
            {
                Instantiate(lvl[11], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(185, 0.1f, -69);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
            }

            if (LevelsButton.level[12] == true)
            {
                Instantiate(lvl[12], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(143, 0.1f, -7);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
            }

            if (LevelsButton.level[13] == true)
            {
                Instantiate(lvl[13], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(160, 0.1f, 77);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
            }

            if (LevelsButton.level[14] == true)
            {
                Instantiate(lvl[14], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(160, 0.1f, 21);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
            }

            if (LevelsButton.level[15] == true)
            {
                // Indices 15 and 16 share the start (16, 0.1, -55).
                Instantiate(lvl[15], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(16, 0.1f, -55);
                car.transform.rotation = Quaternion.identity;
            }

            if (LevelsButton.level[16] == true)
            {
                Instantiate(lvl[16], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(16, 0.1f, -55);
                car.transform.rotation = Quaternion.identity;
            }

            if (LevelsButton.level[17] == true)
            {
                Instantiate(lvl[17], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(64, 0.1f, 77);
                car.transform.rotation = Quaternion.identity;
            }

            if (LevelsButton.level[18] == true)
            {
                Instantiate(lvl[18], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(174, 0.1f, 91);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
            }

            if (LevelsButton.level[19] == true)
            {
                Instantiate(lvl[19], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(34, 0.1f, -45);
                car.transform.rotation = Quaternion.Euler(0, -90, 0);
            }

            if (LevelsButton.level[20] == true)
            {
                Instantiate(lvl[20], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(156, 0.1f, -80);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
            }

            if (LevelsButton.level[21] == true)
            {
                Instantiate(lvl[21], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(-16, 0.1f, -50);
                car.transform.rotation = Quaternion.identity;
            }

            if (LevelsButton.level[22] == true)
            {
                Instantiate(lvl[22], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(80, 0.1f, 46);
                car.transform.rotation = Quaternion.identity;
            }

            if (LevelsButton.level[23] == true)
            {
                // Indices 23 and 24 share the start (180, 0.1, 20), facing yaw -90.
                Instantiate(lvl[23], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(180, 0.1f, 20);
                car.transform.rotation = Quaternion.Euler(0, -90, 0);
            }

            if (LevelsButton.level[24] == true)
            {
                Instantiate(lvl[24], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(180, 0.1f, 20);
                car.transform.rotation = Quaternion.Euler(0, -90, 0);
            }

            if (LevelsButton.level[25] == true)
            {
                Instantiate(lvl[25], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(159, 0.1f, 76);
                car.transform.rotation = Quaternion.Euler(0, -90, 0);
            }

            if (LevelsButton.level[26] == true)
            {
                Instantiate(lvl[26], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(162, 0.1f, 91);
                car.transform.rotation = Quaternion.Euler(0, -90, 0);
            }

            if (LevelsButton.level[27] == true)
            {
                Instantiate(lvl[27], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(32, 0.1f, -7);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
            }

            if (LevelsButton.level[28] == true)
            {
                Instantiate(lvl[28], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(74, 0.1f, -7);
                car.transform.rotation = Quaternion.Euler(0, -90, 0);
            }

            if (LevelsButton.level[29] == true)
            {
                Instantiate(lvl[29], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(137, 0.1f, -6);
                car.transform.rotation = Quaternion.Euler(0, -90, 0);
            }

            if (LevelsButton.level[30] == true)
            {
                Instantiate(lvl[30], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(21, 0.1f, -112);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
            }

            if (LevelsButton.level[31] == true)
            {
                // Index 31 is the last slot of the 32-entry LevelsButton.level array, and it is
                // the only start turned 180 degrees.
                Instantiate(lvl[31], Vector3.zero, Quaternion.identity);
                car.transform.position = new Vector3(91, 0.1f, -100);
                car.transform.rotation = Quaternion.Euler(0, 180, 0);
            }
        }
    }

}
