/*
 * Polls each frame while check is true. A crash flagged by CollisionDetect shows the game-over
 * panel, and stopping on the finish marker shows the level-finish panel and saves the level as
 * cleared; either one ends polling. Awake activates the saved car and keeps its Rigidbody for
 * speed checks.
 */
using UnityEngine;
using UnityEngine.UI;
using EVP;

public class GameManager : MonoBehaviour
{
	VehicleStandardInput carScript;
	public GameObject gameOver;
	public GameObject ana;

	bool check;

	public GameObject levelFinish;

	Rigidbody carRigidbody;
	GameObject car;

	public float deltaX;
	public float deltaZ;

	public GameObject finish;
	public static bool end_ ;

	int car_index;
	public GameObject[] cars;

	int rnd;
	public float degree = 0.8f;

	void Awake()
    {
		car_index = PlayerPrefs.GetInt("car", 0);
        car = cars[car_index];
        car.SetActive(true);
        carRigidbody = car.GetComponent<Rigidbody>();
    }

	void Start (){
		end_ = false;
        finish = GameObject.Find("finish");
        check = true;
        // rnd is 0, 1 or 2, so the game-over ad shows about one time in three.
        rnd = Random.Range(0, 3);
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
    }

	void Update()
    {
		if (check) {
            GameOver();
			LevelFinish();
            EndState();
        }
	}

    void GameOver()
    {       
		if (CollisionDetect.gameOver){
            Reset ();
            gameOver.SetActive(true);
            check = false;
            if (rnd == 1)
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
	}

    void LevelFinish()
    {
        if (end_ == true)
        {
            if (carRigidbody.velocity.magnitude < 0.1f && !CollisionDetect.gameOver)
            {
                Reset();
                levelFinish.SetActive(true);

                for (int i = 0; i < LevelsButton.level.Length; i++)
                {
                    if (LevelsButton.level[i] == true)
                    {

                        // Index 4 saves l_5, which is the key LockLevels checks on button 6.
                        PlayerPrefs.SetInt("l_" + (i + 1), 1);
                        break;
                    }
                }
                check = false;
            }
        }
    }


    /// <summary>
    /// Example: with degree 0.8, the car 0.5 off on x and 0.3 on z at a speed under 0.05 sets end_
    /// and destroys the marker. After that Unity treats finish as null, so the early return keeps
    /// end_ true for LevelFinish on the next frame.
    /// </summary>
    void EndState()
    {
       
        if (finish == null) return;

        deltaX = Mathf.Abs(car.transform.position.x - finish.transform.position.x);
        deltaZ = Mathf.Abs(car.transform.position.z - finish.transform.position.z);
        if (deltaX < degree && deltaZ < degree)
        {
            if (carRigidbody.velocity.magnitude < 0.05f)
            {
                end_ = true;
                Destroy(finish);
                return;
            }
        }

        end_ = false;

    }


    void Reset()
	{
		Steer.wheelAngle = 0;
		VehicleStandardInput.gaz = 0;
		VehicleStandardInput.fren = 0;
		VehicleStandardInput.elFreni = 0;
		ana.SetActive (false);
	}


}
