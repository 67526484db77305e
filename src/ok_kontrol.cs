/*
 * Moves Steer.wheelAngle at 900 per second from static flags. sol_deger raises it to at most 500,
 * and sag_deger lowers it to at least -500. When a main flag is off but its "2" flag is on, the
 * angle returns toward 0, and that flag is cleared on arrival. Start resets only the two main
 * flags.
 */
using UnityEngine;

public class ok_kontrol : MonoBehaviour {

	public static bool sag_deger;
	public static bool sol_deger;
	public static bool sag_deger2;
	public static bool sol_deger2;

	// Use this for initialization
	void Start () {
		
		sag_deger = false;
		sol_deger = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(sol_deger){
			Steer.wheelAngle += Time.deltaTime*900;
			if(Steer.wheelAngle > 500){
				Steer.wheelAngle = 500;
			}
			
		}else if(sol_deger == false && sol_deger2 == true){
			
			
			// This return is clamped at 0 so it cannot overshoot into the other direction.
			Steer.wheelAngle -=Time.deltaTime*900;
			if(Steer.wheelAngle < 0){
				Steer.wheelAngle = 0;
				sol_deger2 = false;
			}
			
			
		}
		
		
		
		if(sag_deger){
			Steer.wheelAngle -=Time.deltaTime*900;
			if(Steer.wheelAngle < -500){
				Steer.wheelAngle = -500;
			}
			
		}else if(sag_deger == false && sag_deger2 == true){
			
			
			Steer.wheelAngle +=Time.deltaTime*900;
			if(Steer.wheelAngle > 0){
				Steer.wheelAngle = 0;
				sag_deger2 = false;
			}
			
		}
		
		
		
		
		
		
		
	}
}
