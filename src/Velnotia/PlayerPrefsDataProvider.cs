/*
 * Implements the data interface on top of Unity's PlayerPrefs, storing booleans as the integers 1
 * and 0.
 */
using UnityEngine;



namespace Velnotia {
	public class PlayerPrefsDataProvider : DataIoInterface {
	
	   public  int GetInt(string key){
		  // Missing keys return the PlayerPrefs defaults rather than failing.
		  return PlayerPrefs.GetInt(key);
	   }
	   
	   public  void SetInt(string key, int val){
		  PlayerPrefs.SetInt(key, val);
	   }
	   
	   public  float GetFloat(string key){
		  return PlayerPrefs.GetFloat(key);
	   }
	   
	   public void SetFloat(string key, float val){
		  PlayerPrefs.SetFloat(key, val);
	   }
	   
	   public bool GetBool(string key){
	      // Only a stored 1 reads as true. A missing key reads the PlayerPrefs default of 0, and
	      // so reads as false.
	      return PlayerPrefs.GetInt(key) == 1;
	   }
	   
	   public void SetBool(string key,  bool val){
	      PlayerPrefs.SetInt(key, System.Convert.ToInt32(val));
	   }
	   
	   public string GetString(string key){
		 return  PlayerPrefs.GetString(key);
	   }
	   
	   public void SetString(string key, string val){
		  PlayerPrefs.SetString(key, val);
	   }
	   
	   public bool hasKey(string key){
			return PlayerPrefs.HasKey(key);
	   }
	   

	 }
		
	}
