/*
 * Fades a UI Image's alpha between zero and a ceiling over time, driven by two flags that
 * StartFadeIn and StartFadeOut set. Start caches the image and its starting alpha. Update then
 * steps the alpha each frame and writes it back until it reaches a bound.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class BackFadeController : MonoBehaviour {

	public bool initialIsMax;
	public float fadeSpeedPercents = 0.3f;
	
	public float maxAlpha = 1f;
	private float initialAlpha;
	
	private Image image;
	
	private float currentAlha;
	private bool fadeIn;
	private bool fadeOut;
	
	void Start () {
		image = GetComponent<Image>();
		
		initialAlpha = image.color.a;
		currentAlha = initialAlpha;
		
		if(initialIsMax){
			maxAlpha = initialAlpha;
		}
	}
	
	
	void Update () {
		
		if(fadeIn || fadeOut){
			// The rate is a fraction of full alpha per second, so at 0.3 a fade from 0 to 1 takes
			// about 3.3 seconds.
			float speed = Time.deltaTime * fadeSpeedPercents;
			
			if(fadeOut){
				speed = -speed;
			}
			incFade(speed);
			updateFade();
		}
	}
	
	void updateFade(){
		Color color = image.color;
		color.a = currentAlha;
		image.color = color;
	}	

	
	void incFade(float delta){
		currentAlha += delta;
         if(currentAlha > maxAlpha){
		 	currentAlha = maxAlpha;
			fadeIn = false;
		 }
		 
		 if(currentAlha < 0){
		 	currentAlha = 0;
			fadeOut = false;
		 }
	}	


	public void StartFadeIn(){
		fadeIn = true;
		fadeOut = false;
		
		Debug.Log(gameObject.name + " - START fade IN");
	}
	
	public void StartFadeOut(){
		fadeIn = false;
		fadeOut = true;
		
		Debug.Log(gameObject.name + " - START fade OUT");
	}
}
