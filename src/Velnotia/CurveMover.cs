/*
 * Moves this object along a Bezier curve by stepping its parameter t between 0 and 1 after an
 * initial delay, optionally turning to face a target each frame. Start places it at one end and
 * sets the direction. Reaching an end stops the motion and fires that direction's callback once.
 */
using UnityEngine;
using System;

namespace Velnotia {
	public class CurveMover : MonoBehaviour {
		public BezierCurve path;
		public Transform lookAtObj;
		public bool startReverse;
		public float delaySecs;
		
		public float lookAtRotSpeed = 3.0f;
		public float camSpeedPercents = 0.1f;
		
		public Action onMoveTowardsDone;
		public Action onMoveBackwardsDone;
		
		private bool moveTowards;
		private bool moveBackwards;
		
		private Quaternion initialRot;
		
		private float t;
		private float timePassed;
		
		void Start () {
			if(startReverse){
				transform.position = path.GetPoint(1);
				t = 1;
				moveBackwards = true;
			} else {
				transform.position = path.GetPoint(0);
				moveTowards = true;
		   }
		}
		
		
		void Update () {
		  // During the delay neither rotation nor movement happens, though Start has already
		  // placed the object.
		  if(timePassed < delaySecs){
		  	timePassed += Time.deltaTime;
			
			return;
		  }
			if(lookAtObj != null){
					Quaternion rotation = Quaternion.LookRotation(lookAtObj.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotation, lookAtRotSpeed*Time.deltaTime);
			}
			
			if(moveTowards || moveBackwards){
			
				// t changes by camSpeedPercents per second, so a value of 0.1 crosses the whole
				// curve in 10 seconds.
				float speed = Time.deltaTime * camSpeedPercents; 	 
				
				if(moveBackwards){
					speed = -speed;
				}
				
				incT (speed);
				transform.position = path.GetPoint(t);
			}
		}
		
		
		void incT(float val){  
		   t += val;
		   if(t > 1){
		   	 moveTowards = false;
		   	 t = 1;
			 if(onMoveTowardsDone!=null){
			 	onMoveTowardsDone();
			}
		   }
		   if(t < 0){
		   	 moveBackwards = false;
		   	 t = 0;
			 if(onMoveBackwardsDone != null){
			 	onMoveBackwardsDone();
			 }
		   }
		}
		
		public void StartMovingTowards(){
			moveTowards = true;
			moveBackwards = false;
		}
		
		public void StartMovingBackwards(){
			moveBackwards = true;
			moveTowards = false;
		}
		
		
	}
}
