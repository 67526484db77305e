/*
 * Handles the in-game HUD and pause menu. Press and release buttons write shared static values on
 * VehicleStandardInput and ok_kontrol. Pause freezes time and audio. Settings swap between three
 * control panels, saved under "control", and a slider saves the volume under "sound". Next_Level
 * advances the shared LevelsButton.level flag and reloads the scene, so LevelSecimi spawns the
 * next map.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace EVP{
    public class button_ic : MonoBehaviour{

        /// <summary>
        /// Brake indicator of the selected car, picked from stops by the saved car index and shown
        /// only while the brake button is held.
        /// </summary>
        GameObject stop;
        public GameObject[] stops;
        public GameObject pauseObje;
        public GameObject steer;
        public GameObject ok;
        public GameObject tilt,control;
        public Slider slider_sound;
        public GameObject settings;

        public VehicleStandardInput v_input;
        int car_index;

        void OnEnable (){
            if (v_input == null)
                v_input = GetComponent <VehicleStandardInput>();
        }

        /// <summary>
        /// While true, Update forces Time.timeScale to 0 on every frame; only pause_function clears
        /// it.
        /// </summary>
        private bool pause_degeri;

        void Start(){

            car_index = PlayerPrefs.GetInt("car",0);

            stop = stops[car_index];
            pause_degeri = false;

            // A saved control of 2 shows ok, 1 shows steer, and anything else, including the
            // default 0, shows tilt; the Settings_ methods write the same values.
            if(PlayerPrefs.GetInt("control",0) == 2) {
                steer.SetActive(false);
                tilt.SetActive(false);
                ok.SetActive(true);
            }
            else if(PlayerPrefs.GetInt("control",0) == 1) {
                tilt.SetActive(false);
                ok.SetActive(false);
                steer.SetActive(true);
            }
            else{
                ok.SetActive(false);
                steer.SetActive(false);
                tilt.SetActive(true);
            }
            AudioListener.volume = PlayerPrefs.GetFloat("sound",1.0f);
            slider_sound.value = PlayerPrefs.GetFloat("sound",1.0f);
        }

        void Update(){
            if(pause_degeri)
                Time.timeScale = 0;
        }

        //gazzzz
        public void Gaz(){
            VehicleStandardInput.gaz = 1;
        }

        public void Gaz_Cek(){
            VehicleStandardInput.gaz = 0;
        }

        //frennn
        public void Fren(){
            VehicleStandardInput.fren = 1;

            // Unity's null check skips the indicator when the selected car has no stop object.
            if(stop)
                stop.SetActive(true);
        }

        public void Fren_Cek(){
            VehicleStandardInput.fren = 0;

            if(stop)
                stop.SetActive(false);
        }

        //solll
        public void Sol(){
            ok_kontrol.sol_deger = true;
        }

        /// <summary>
        /// Release is signalled separately through sol_deger2 rather than only by clearing
        /// sol_deger; Sag_Cek does the same for the right side.
        /// </summary>
        public void Sol_Cek(){
            ok_kontrol.sol_deger = false;
            ok_kontrol.sol_deger2 = true;
        }

        //sagggg
        public void Sag(){
            ok_kontrol.sag_deger = true;
        }

        public void Sag_Cek(){
            ok_kontrol.sag_deger = false;
            ok_kontrol.sag_deger2 = true;
        }

        //menuuuu
        public void Ana_Menu(){
            SceneManager.LoadScene(1);
        }

        public void Garaj(){
            // Menu.isGarage is set before scene 1 loads, so that scene can read it.
            Menu.isGarage = true;
            SceneManager.LoadScene(1);
        }

        //restartttt
        public void Restart(){
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

        public void Ana_Menu_Pause(){
            // Resuming before the load matters because Time.timeScale and AudioListener.pause are
            // global and would stay frozen in the next scene.
            pause_function();
            SceneManager.LoadScene(1);
        }

        public void Restart_Pause(){
            pause_function();
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

        public void Settings_Pause(){
            settings.SetActive(true);
        }

        public void Settings_Tilt(){
            PlayerPrefs.SetInt("control",0);
            steer.SetActive(false);
            tilt.SetActive(true);
            ok.SetActive(false);
        }

        public void Settings_Steer(){
            PlayerPrefs.SetInt("control",1);
            steer.SetActive(true);
            tilt.SetActive(false);
            ok.SetActive(false);
        }

        public void Settings_Ok(){
            PlayerPrefs.SetInt("control",2);
            steer.SetActive(false);
            tilt.SetActive(false);
            ok.SetActive(true);
        }

        public void Settings_Close(){
            settings.SetActive(false);
            // Closing settings also resumes the game.
            pause_function();
        }

        public void Slid_sound(){
            PlayerPrefs.SetFloat("sound",slider_sound.value);
            AudioListener.volume = PlayerPrefs.GetFloat("sound",1.0f);
        }

     

        //continueee
        public void Continue(){
            pause_function();
        }

        //pauseee
        public void Pause(){
            pause_degeri = true;
            if(pauseObje!=null){
                pauseObje.SetActive(true);

                control.SetActive(false);
                AudioListener.pause = true;
            }
        }

        /// <summary>
        /// Does nothing when pauseObje is unassigned, so the pause flag and time scale are then
        /// left as they are.
        /// </summary>
        private void pause_function(){
            if(pauseObje!=null){
                pauseObje.SetActive(false);
                AudioListener.pause = false;
                Time.timeScale = 1;
                pause_degeri = false;                
                control.SetActive(true);
            }
        }

        public void Next_Level(){
            // The break means only the first set flag is handled. Example: with level[4] set, it
            // clears that flag, sets level[5] and reloads. At index 31, the last, it clears the
            // flag and returns to scene 1. With no flag set, nothing happens.
            for(int i=0;i<LevelsButton.level.Length;i++){
                if(LevelsButton.level[i]==true){
                   if(LevelsButton.level.Length-1==i){
                        LevelsButton.level[i] = false;
                        SceneManager.LoadScene(1);
                   }
                   else{
                        LevelsButton.level[i] = false;
                        LevelsButton.level[i+1] = true;
                        Restart();
                   }
                    break;
                }
            }
        }

    }

}
