/*
 * Runs the main menu, whose public methods are called by UI buttons. Start clears the mode flags,
 * shows the saved car, restores the saved volumes and starts the ad wrapper. The garage arrows
 * step car_index through six cars and save a car under "car" only when its unlock key is nonzero.
 * Mode buttons set the static free or traffic flag before loading a scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Menu : MonoBehaviour
{

   

	public GameObject[] cars;
	/// <summary>
	/// Matches cars by index; null entries are skipped when showing or hiding.
	/// </summary>
	public GameObject[] cars_lock;
	public GameObject loading;
	private int car_index;
	
	public Slider slider_sound;
	public Slider slider_music;
		
	/// <summary>
	/// Static, so the flags survive scene loads; Ok hides itself when either is true.
	/// </summary>
	public static bool free = false;
	public static bool traffic;

	public GameObject GameMode;
	public GameObject Settings;
	public GameObject Garage;
	public AudioSource audio_music;

	/// <summary>
	/// Start opens the garage when this is true and then clears it, so each true value opens the
	/// garage once.
	/// </summary>
	public static bool isGarage;

	string facebook = "https://www.facebook.com/ExampleGames/";
	string othergames = "https://play.google.com/store/search?q=examplestudio&hl=tr";
	string rate = "https://play.google.com/store/apps/details?id=com.examplestudio.trafficcardriving&hl=tr";
	string youtube = "https://www.youtube.com/channel/YOUR_CHANNEL_ID?disable_polymer=true";
	string twitter = "https://twitter.com/ExampleGames";

	void Start () {

		free = false;
		traffic = false;
		// Clears every entry of LevelsButton.level on each menu load.
		for(int i = 0; i<LevelsButton.level.Length; i++){
			LevelsButton.level[i] = false;
		}
         
         
		// Shows the saved car, or car 0 when none is saved.
		car_index = PlayerPrefs.GetInt("car", 0);
		cars[car_index].SetActive(true);
			
         
		if(isGarage){
			Garage.SetActive(true);
		}
        
		slider_sound.value = PlayerPrefs.GetFloat("sound", 1f);
		slider_music.value = PlayerPrefs.GetFloat("music", 1f);
        
		// Music volume uses the same saved value as its slider.
		audio_music.volume = PlayerPrefs.GetFloat("music", 1f);
        
		isGarage = false;

		/// Reklam Eklentisi
		StartApp.StartAppWrapper.init();
        
		// The ad wrapper is initialized first, then asked to load an ad.
		StartApp.StartAppWrapper.loadAd();
	}





/// <summary>
/// BUTON FONKSIYONLARI
/// </summary>
	
/// <summary>
/// AYARLAR BUTONU
/// </summary>
	public void Settings_(){
		Settings.SetActive(true);
	}

/// <summary>
/// AYARLAR GERI BUTONU
/// </summary>
	public void Settings_back(){
		Settings.SetActive(false);
	}


/// <summary>
/// GARAJ BUTON
/// </summary>
	public void Garage_(){
		Garage.SetActive(true);
	}
/// <summary>
/// GARAJ GERI BUTON
/// </summary>
	public void Garage_back(){
		Garage.SetActive(false);
		// Hides every car, then shows the car stored under "car", which is 0 if the last car
		// browsed was locked.
		for(int i = 0; i <cars.Length; i++){
			cars[i].SetActive(false);
		}
		cars[PlayerPrefs.GetInt("car",0)].SetActive(true);
	}
/// <summary>
/// GIDILIYOR
/// </summary>
	public void Go_(){
		
		GameMode.SetActive(true);

	}
/// <summary>
/// GARAJ SAG OK
/// </summary>

	public void Sag(){
		
		// Steps forward through six cars and wraps: 5 becomes 6, then 0.
		car_index = car_index + 1;
		if(car_index == 6){
			car_index = 0;
		}

		for(int i =0; i<cars.Length; i++){

			cars[i].SetActive(false);
				
			if(cars_lock[i] != null){
				cars_lock[i].SetActive(false);
			}

				
		}


		cars[car_index].SetActive(true);
		if(cars_lock[car_index] != null){
			cars_lock[car_index].SetActive(true);
		}
			
			
		// Saves the shown car only when its unlock key is nonzero, e.g. car 3 needs "l_17"; a
		// locked car is still shown, but 0 is saved.
		if(car_index == 5 && PlayerPrefs.GetInt("l_29", 0) != 0){
			PlayerPrefs.SetInt("car", 5);
		}
		else if(car_index == 4 && PlayerPrefs.GetInt("l_23", 0) != 0){
			PlayerPrefs.SetInt("car", 4);
		}
            
		else if(car_index == 3 && PlayerPrefs.GetInt("l_17", 0) != 0){
			PlayerPrefs.SetInt("car", 3);
		}
		else if(car_index == 2 && PlayerPrefs.GetInt("l_11", 0) != 0){
			PlayerPrefs.SetInt("car", 2);
		}
		else if(car_index == 1 && PlayerPrefs.GetInt("l_5", 0) != 0){
			PlayerPrefs.SetInt("car", 1);
		}
		else{
			PlayerPrefs.SetInt("car", 0);
		}
	}


/// <summary>
/// GARAJ SOL OK 
/// </summary>
	public void Sol(){
		
		// Mirror of Sag: 0 steps to -1, which wraps to 5, and the same unlock check follows.
		car_index = car_index -1;
		if(car_index == -1){
			car_index = 5;
		}
		
		for(int i =0; i<cars.Length; i++){

			cars[i].SetActive(false);

			if(cars_lock[i] != null){
				cars_lock[i].SetActive(false);
			}
				
		}

		
		cars[car_index].SetActive(true);
		if(cars_lock[car_index] != null){
			cars_lock[car_index].SetActive(true);
		}
			
			
		if(car_index == 5 && PlayerPrefs.GetInt("l_29", 0) != 0){
			PlayerPrefs.SetInt("car", 5);
		}
		else if(car_index == 4 && PlayerPrefs.GetInt("l_23", 0) != 0){
			PlayerPrefs.SetInt("car", 4);
		}
            
		else if(car_index == 3 && PlayerPrefs.GetInt("l_17", 0) != 0){
			PlayerPrefs.SetInt("car", 3);
		}
		else if(car_index == 2 && PlayerPrefs.GetInt("l_11", 0) != 0){
			PlayerPrefs.SetInt("car", 2);
		}
		else if(car_index == 1 && PlayerPrefs.GetInt("l_5", 0) != 0){
			PlayerPrefs.SetInt("car", 1);
		}
		else{
			PlayerPrefs.SetInt("car", 0);
		}
	}

/// <summary>
/// PARKUR MODU
/// </summary>

	public void ParkingMode(){	
			
		// Loads scene 2 without setting free or traffic, which Start left false.
		SceneManager.LoadScene(2);

	}

/// <summary>
/// SERBEST SÜRÜS
/// </summary>
	
	public void FreeMode(){
		
		free = true;
		loading.SetActive(true);
		// Free and traffic modes load the same scene 3; only the static flag tells them apart.
		SceneManager.LoadScene(3);

	}

/// <summary>
/// TRAFIK MODU
/// </summary>
	
	public void TrafficMode(){
		
		traffic = true;
		
		loading.SetActive(true);
		SceneManager.LoadScene(3);
	}
/// <summary>
/// FACEBOOK SAYFASI
/// </summary>
	public void Facebook(){
		Application.OpenURL(facebook);
	}
/// <summary>
/// DIGER OYUNLARIMIZ
/// </summary>
	public void OtherGames(){
		Application.OpenURL(othergames);
	}
/// <summary>
/// TWITTER SAYFASI
/// </summary>
	public void Twitter(){
		Application.OpenURL(twitter);
	}

/// <summary>
/// YOUTUBE KANALI
/// </summary>
	public void Youtube(){
		Application.OpenURL(youtube);
	}

/// <summary>
/// OYUNUMUZ BEGEN
/// </summary>
	public void Rate(){
		Application.OpenURL(rate);
	}

/// <summary>
/// QUIT
/// </summary>
	public void Quit(){
		Application.Quit();
	}
/// <summary>
/// DIREKSIYON KONTROLU
/// </summary>
	public void Steer(){
		// Stored "control" values are 1 here, 0 for Tilt and 2 for Ok.
		PlayerPrefs.SetInt("control", 1);
	}
/// <summary>
/// TILT KONTROLU
/// </summary>
	public void Tilt(){
		PlayerPrefs.SetInt("control", 0);
	}
/// <summary>
/// OK KONTROLU
/// </summary>
	public void Ok(){
		PlayerPrefs.SetInt("control", 2);
	}

/// <summary>
/// SESI KAYDET
/// </summary>

	public void Slid_sound(){
		PlayerPrefs.SetFloat("sound", slider_sound.value);
	}
/// <summary>
/// MUSIGI KAYDET
/// </summary>
	public void Slid_music(){
		PlayerPrefs.SetFloat("music", slider_music.value);
		// Reads back the value just saved to set the music volume.
		audio_music.volume = PlayerPrefs.GetFloat("music", 1f); 
	}
}
