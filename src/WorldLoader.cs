/*
 * Sets up a race in Awake. It resets the time scale, spawns the player's chosen car and three
 * rival cars at the start grid, and registers all four in RoadLine.cars. It gives rivals a
 * strength based on the player's upgrade level and activates the chosen input object. setUpUserCar
 * must run before setUpEnemiesCar, which reads the car it picked. Candidate rivals come from the
 * same prefab array, minus the player's model.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldLoader :MonoBehaviour {

	public GameObject[] userCars;

	public GameObject touchControlInput;
	public GameObject tiltControlInput;
	private GameObject startPossition;
	private Transform[] possition;
	private EnemyCarAttacher carAttacher;
	private List<GameObject> enemiesCar;
	private GameObject choosenUserCar;
	private GameObject userCarToInstantiate;
	private Vector3 setUpRotation = new Vector3(0,0,0);
	

	void Awake(){
		initControlers();
	}


	private void initControlers(){ 
		// Time scale outlives scene loads, so a race entered from a paused screen would otherwise
		// stay frozen.
		Time.timeScale = 1;
		carAttacher = new EnemyCarAttacher ();		
        enemiesCar = new List<GameObject>();
		enemiesCar = copyArrayToList (userCars);	
		getCarsPossition ();
		setUpUserCar ();
		setUpEnemiesCar ();
		setUpControlInputMethod();
	}


    private void getCarsPossition ()
    {
        startPossition = GameObject.FindGameObjectWithTag ("StartPossition");
        // GetComponentsInChildren includes the parent's own Transform at index 0, so rivals use
        // indices 1 to 3 and the player uses 4. The grid therefore needs at least four child
        // points.
        possition = startPossition.GetComponentsInChildren<Transform> ();
    }

    private void setUpUserCar ()
    {
      string choosenCarKey = PlayerPrefWrapper.getChoosenCar ();
      for (int i = 0; i < userCars.Length; i++) {
            // Prefabs are matched to the saved choice by tag.
            if (userCars [i].tag == choosenCarKey) {
                  userCarToInstantiate = userCars [i];
                  choosenUserCar = (GameObject)Instantiate (userCars [i], possition [4].position, Quaternion.Euler(setUpRotation));
                   carAttacher.makeItUserCar (choosenUserCar);
                   
                   RoadLine.cars [0] = choosenUserCar.GetComponent<CarHandler> ();
                   
                   choosenUserCar.GetComponentInChildren<PositionLabelController> ().gameObject.SetActive(false);

                   break;
        }
      }
    }


    private void setUpEnemiesCar ()
    {
      CarData userCarData = getCarData (choosenUserCar);
      
      // Removing the player's model keeps rivals from using it. userCars needs at least four
      // prefabs to give three distinct rivals.
      enemiesCar.Remove(userCarToInstantiate);

      int	numberOfEnemies = 3;

      int upgradeLevel = PlayerPrefWrapper.getLevelUpgrate(userCarToInstantiate.tag);
					   

					for (int i = 0; i < numberOfEnemies; i++) {
									GameObject enemyCar = getElementById (Random.Range (0, enemiesCar.Count), enemiesCar);
							GameObject tempObj = (GameObject)Instantiate (enemyCar, possition [i + 1].position, Quaternion.Euler(setUpRotation));
							RoadLine.cars [i + 1] = tempObj.GetComponent<CarHandler> ();
			
							// Level 3 gives weaker rivals, level 2 equal ones and levels below 2
							// stronger ones. For levels above 3, none of these calls runs.
							if (upgradeLevel == 3) {
											   carAttacher.makeItEnemyWayPointedCar (tempObj, userCarData, EnemyCarAttacher.PowerLevelComparedToUserCar.LESS);				
							}
							if (upgradeLevel == 2) {
										carAttacher.makeItEnemyWayPointedCar (tempObj, userCarData, EnemyCarAttacher.PowerLevelComparedToUserCar.SAME);													
							}
							if (upgradeLevel < 2) { 
					    	carAttacher.makeItEnemyWayPointedCar (tempObj, userCarData, EnemyCarAttacher.PowerLevelComparedToUserCar.MORE); 									
							}
				
							// Each picked prefab is removed so that no two rivals share a model.
							enemiesCar.Remove (enemyCar);
            
						}
    }
	
	private void setUpControlInputMethod(){
		string controlType = PlayerPrefWrapper.getControlType();
		// Any other stored value selects touch input.
		if(controlType.Equals("CONTROL_TYPE_TILT")){
		   tiltControlInput.SetActive(true);
		   touchControlInput.SetActive(false);
		} else {
		   touchControlInput.SetActive(true);
		   tiltControlInput.SetActive(false);
		}
	}
    


    private CarData getCarData (GameObject car)
    {
         car.GetComponent<CarDataLoader> ().loadData ();
       return   car.GetComponent<CarDataLoader> ().getCarData ();
    }


    private List<GameObject> copyArrayToList (GameObject[] userCars)
    {
        List<GameObject> carList = new List<GameObject> ();
        for (int i = 0; i < userCars.Length; i++) {
          carList.Add (userCars[i]);
        }
        return carList;
    }


  	private GameObject getElementById (int index, List<GameObject> list)
  	{
				GameObject element = null;
				int currentIndex = 0;
				foreach (GameObject el in list) {
					// Returns null when the index is past the end of the list.
					if (currentIndex++ == index) {
						element = el;
						break;
					}
				}
				return element;
			}
}
