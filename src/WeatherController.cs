/*
 * Picks one of three skybox materials at random on start and loads it from Resources by name.
 */
using UnityEngine;

public class WeatherController : MonoBehaviour {

	private string[] skyBoxes = {"Sky1","Sky2","Sky3"};

	// Use this for initialization
	void Start () {
		setUpSkyBox();
	}
	
	private void setUpSkyBox(){
		RenderSettings.skybox = (Material)Resources.Load (getRandomSkyBox()); 
	}
	
	private string getRandomSkyBox(){
		return skyBoxes[Random.Range(0,skyBoxes.Length)];
	}
}
