/*
 * Turns screen touches into the virtual "Horizontal" and "Vertical" axes of the cross-platform
 * input manager, registering them while enabled and removing them when disabled. One touch steers
 * left or right depending on which half of the screen it lands on. Two touches switch to reverse;
 * otherwise throttle rises toward full or snaps to it. Each frame the steering value is divided by
 * a speed-based factor before it is pushed to the axis.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

using UnityStandardAssets.Vehicles.Car;
using Velnotia;

// Simple input about steer and acceleration.
public class TouchControl : MonoBehaviour
{	
	public const string runName = "Vertical";
	public const string steerName = "Horizontal";


	public float axisValue = 0;
	public float axisSteerDelta = 0.1f;
	
	public float accelerationAxisValue = 0;
	public float accelerationAxisDelta = 0.01f;
	public float accelerationAxisMaxValue = 1;

	private CrossPlatformInputManager.VirtualAxis m_SteerAxis;  
	private CrossPlatformInputManager.VirtualAxis m_AccelerationAxis;  

	public bool isSmoothAcceleration = false;
	
	public float steerDivisionFactor = 0;
	private CarController carUserController;

	private void OnEnable()
	{
		m_SteerAxis = new CrossPlatformInputManager.VirtualAxis(steerName);
		m_AccelerationAxis = new CrossPlatformInputManager.VirtualAxis(runName);

		CrossPlatformInputManager.RegisterVirtualAxis(m_SteerAxis);
		CrossPlatformInputManager.RegisterVirtualAxis(m_AccelerationAxis);


	}

	void Start(){
		carUserController = FindObjectOfType<CarUserControl>().GetComponent<CarController>();
	}
	
	private void Update()
	{
		// With two fingers down, the reverse value set in CalculateSteerAxisValue is held. With
		// smooth acceleration and a delta of 0.01, climbing from -1 back to 1 takes about 200
		// frames.
		if (Input.touchCount != 2) {
			if(isSmoothAcceleration){
				if (accelerationAxisValue < accelerationAxisMaxValue) {
						accelerationAxisValue += accelerationAxisDelta;
					}	
			} else {
					accelerationAxisValue = 1;
				}
			
		}
		CalculateSteerAxisValue();
		steerDivisionFactor =  Utils.calculateDivisionFactor(carUserController.CurrentSpeed);
		m_SteerAxis.Update(axisValue / steerDivisionFactor);
		m_AccelerationAxis.Update(accelerationAxisValue);
	}
	
	void CalculateSteerAxisValue(){
		if (Input.touchCount < 2 && Input.touchCount > 0) {
           Touch t1 = Input.GetTouch(0);
           if (t1.phase == TouchPhase.Began) {
          	   	// A touch exactly at the horizontal centre matches neither test and keeps the
          	   	// previous steer value.
          	   	if (t1.position.x > Screen.width/2) {
		          	axisValue = axisSteerDelta;
		        }
			    if (t1.position.x < Screen.width/2) {
			        axisValue = -axisSteerDelta;
			    }
           }
           if(t1.phase == TouchPhase.Ended) { 
		       axisValue = 0; 
		   }
       } else if(Input.touchCount == 2) {
           Touch t1 = Input.GetTouch(0);
           Touch t2 = Input.GetTouch(1);
           // Either finger starting a touch sets full reverse, and either finger lifting restores
           // full throttle.
           if(t1.phase == TouchPhase.Began || t2.phase == TouchPhase.Began) {
               accelerationAxisValue = -1;
           }
           if(t1.phase == TouchPhase.Ended || t2.phase == TouchPhase.Ended) {
               accelerationAxisValue = 1;
           }
       }
	}
	

	private void OnDisable()
	{
		m_SteerAxis.Remove();
		m_AccelerationAxis.Remove();
	}
}
