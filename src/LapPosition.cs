/*
 * Works out the player car's race place from waypoint counts and ends the race. Each frame, Update
 * compares totalWaypointPassed with the RCC_AICarController of every object tagged "Vehicle",
 * keeps the place in posi, and writes it to the pos text and the "PlayerPos" pref. On timed levels
 * it also counts a 100-second clock down. FixedUpdate runs Navigation, which advances
 * currentWaypoint as the car nears each waypoint and reads the stored "PlayerPos" when the second
 * lap completes. Both paths show WinorFail and call the result methods by name through Invoke
 * three seconds later, so those names must match the strings.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class LapPosition : MonoBehaviour
{
	/// <summary>
	/// Fetched again every frame; the carAhead0 to carAhead3 flags follow array indexes 0 to 3, not
	/// particular car objects.
	/// </summary>
	GameObject[] AICars;

	int[] AI2;

	public Text pos;
	/// <summary>
	/// Starts at 1 and rises once for each AI car counted ahead; with two of three AI cars ahead it
	/// reads 3.
	/// </summary>
	int posi = 1;

	RCC_CarControllerV3 carController;
	int PlayerPos;

	/// <summary>
	/// Whether this panel is active decides if the timeout result has already been handled.
	/// </summary>
	public GameObject WinorFail;

	RCC_AIWaypointsContainer waypointsContainer;
	/// <summary>
	/// Compared with the horizontal distance to the current waypoint in the car's local space.
	/// </summary>
	public int				nextWaypointPassRadius = 40;
	public int				currentWaypoint = 0;
	Vector3					tempWaypoint;
	/// <summary>
	/// Completed waypoint cycles, starting at 0; stored as "Lap_num" on every physics step.
	/// </summary>
	public int				lap;
	/// <summary>
	/// Never reset when the waypoints wrap, so it compares total progress with the AI cars across
	/// laps.
	/// </summary>
	public int				totalWaypointPassed;
	NavMeshAgent			navigator;
	GameObject  			navigatorObject;
	float resltMAg;
	/// <summary>
	/// True while the AI car at index 0 is counted in posi, so the same lead is not counted twice;
	/// carAhead1 to carAhead3 do the same for their indexes.
	/// </summary>
	bool carAhead0;
	bool carAhead1;
	bool carAhead2;
	bool carAhead3;
	/// <summary>
	/// Seconds left on timed levels, set to 100 in Start.
	/// </summary>
	float timer;
	int minutes;
	int seconds;
	bool[] jun;

	/// <summary>
	/// Must run before Update and FixedUpdate, which use carController and navigator without
	/// checks.
	/// </summary>
	void Start ()
	{
		AICars = GameObject.FindGameObjectsWithTag ("Vehicle");
		carController = GetComponent<RCC_CarControllerV3> ();
		waypointsContainer = FindObjectOfType (typeof(RCC_AIWaypointsContainer)) as RCC_AIWaypointsContainer;
		// Creates a child at the car's origin carrying a NavMeshAgent, which is configured here
		// and then cached in navigator.
		navigatorObject = new GameObject ("Navigator");
		navigatorObject.transform.parent = transform;
		navigatorObject.transform.localPosition = Vector3.zero;
		navigatorObject.AddComponent<NavMeshAgent> ();
		navigatorObject.GetComponent<NavMeshAgent> ().radius = 1f;
		navigatorObject.GetComponent<NavMeshAgent> ().speed = 1f;
		navigatorObject.GetComponent<NavMeshAgent> ().height = 1f;
		navigatorObject.GetComponent<NavMeshAgent> ().avoidancePriority = 99;
		navigator = navigatorObject.GetComponent<NavMeshAgent> ();

		timer = 100f;

	}


	void Update ()
	{
		// Local x is kept at 0, and y and z are copied from the local position of the transform
		// holding the car's BoxCollider.
		navigator.transform.localPosition = new Vector3 (0, carController.GetComponent<BoxCollider> ().transform.localPosition.y, carController.GetComponent<BoxCollider> ().transform.localPosition.z);

		// Fetched again so the comparisons and the total shown in pos follow cars that are added
		// or removed.
		AICars = GameObject.FindGameObjectsWithTag ("Vehicle");
		// Only one Length block matches per frame; flags for indexes at or past Length are left
		// unchanged.
		if (AICars.Length == 4) {
			if (AICars [0] != null) {
				// Example: if the player has 10 waypoints and this car has 11, posi rises by one;
				// once the player reaches 12, the flag clears and posi falls. Equal counts change
				// nothing.
				if (totalWaypointPassed < AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && !carAhead0) {
					posi++;
					carAhead0 = true;
				} else if (totalWaypointPassed > AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && carAhead0) {
					carAhead0 = false;
					posi--;
				}
			}
			if (AICars [1] != null) {
				if (totalWaypointPassed < AICars[1].GetComponent<RCC_AICarController>().totalWaypointPassed && !carAhead1) {
					posi++;
					carAhead1 = true;
				} else if (totalWaypointPassed > AICars[1].GetComponent<RCC_AICarController>().totalWaypointPassed && carAhead1) {
					carAhead1 = false;
					posi--;
				}
			}
			if (AICars [2] != null) {
				if (totalWaypointPassed < AICars[2].GetComponent<RCC_AICarController>().totalWaypointPassed && !carAhead2) {
					posi++;
					carAhead2 = true;
				} else if (totalWaypointPassed > AICars[2].GetComponent<RCC_AICarController>().totalWaypointPassed && carAhead2) {
					carAhead2 = false;
					posi--;
				}
			}
			if (AICars [3] != null) {
				if (totalWaypointPassed < AICars[3].GetComponent<RCC_AICarController>().totalWaypointPassed && !carAhead3) {
					posi++;
					carAhead3 = true;
				} else if (totalWaypointPassed > AICars[3].GetComponent<RCC_AICarController>().totalWaypointPassed && carAhead3) {
					carAhead3 = false;
					posi--;
				}
			}
		}



		if (AICars.Length == 3) {
			if (AICars [0] != null) {
				if (totalWaypointPassed < AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && !carAhead0) {
					posi++;
					carAhead0 = true;
				} else if (totalWaypointPassed > AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && carAhead0) {
					carAhead0 = false;
					posi--;
				}
			}
			if (AICars [1] != null) {
				if (totalWaypointPassed < AICars[1].GetComponent<RCC_AICarController>().totalWaypointPassed && !carAhead1) {
					posi++;
					carAhead1 = true;
				} else if (totalWaypointPassed > AICars[1].GetComponent<RCC_AICarController>().totalWaypointPassed && carAhead1) {
					carAhead1 = false;
					posi--;
				}
			}
			if (AICars [2] != null) {
				if (totalWaypointPassed < AICars[2].GetComponent<RCC_AICarController>().totalWaypointPassed && !carAhead2) {
					posi++;
					carAhead2 = true;
				} else if (totalWaypointPassed > AICars[2].GetComponent<RCC_AICarController>().totalWaypointPassed && carAhead2) {
					carAhead2 = false;
					posi--;
				}
			}
		} else if (AICars.Length == 2) {
			if (AICars [0] != null) {
				if (totalWaypointPassed < AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && !carAhead0) {
					posi++;
					carAhead0 = true;
				} else if (totalWaypointPassed > AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && carAhead0) {
					carAhead0 = false;
					posi--;
				}
			}
			if (AICars [1] != null) {
				if (totalWaypointPassed < AICars[1].GetComponent<RCC_AICarController>().totalWaypointPassed && !carAhead1) {
					posi++;
					carAhead1 = true;
				} else if (totalWaypointPassed > AICars[1].GetComponent<RCC_AICarController>().totalWaypointPassed && carAhead1) {
					carAhead1 = false;
					posi--;
				}
			}
		} else if (AICars.Length == 1) {
			if (AICars [0] != null) {
				if (totalWaypointPassed < AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && !carAhead0) {
					posi++;
					carAhead0 = true;
				} else if (totalWaypointPassed > AICars[0].GetComponent<RCC_AICarController>().totalWaypointPassed && carAhead0) {
					carAhead0 = false;
					posi--;
				}
			}
		}




		// The place is stored only while pos is set. The total includes the player, so three AI
		// cars with one ahead shows "2 / 4".
		if (pos != null) {
			PlayerPrefs.SetInt ("PlayerPos", posi);
			int totalplayer = AICars.Length + 1;
			pos.text =  posi + " / " + totalplayer;
		}


		// Levels 4, 8, 12 and 16 of the track that EnvNumb names (0 main, 1 desert) are timed.
		if ((PlayerPrefs.GetInt ("EnvNumb") == 0 && (PlayerPrefs.GetInt ("LevelNumber") == 4 || PlayerPrefs.GetInt ("LevelNumber") == 8 || PlayerPrefs.GetInt ("LevelNumber") == 12 || PlayerPrefs.GetInt ("LevelNumber") == 16)) || (PlayerPrefs.GetInt ("EnvNumb") == 1 && (PlayerPrefs.GetInt ("levelNumberDesert") == 4 || PlayerPrefs.GetInt ("levelNumberDesert") == 8 || PlayerPrefs.GetInt ("levelNumberDesert") == 12 || PlayerPrefs.GetInt ("levelNumberDesert") == 16))) {
			// Counts down per frame, and only on timed levels.
			timer -= Time.deltaTime;
			// Example: a timer of 75.4 gives 1 minute and 15 seconds.
			minutes = (int)(timer / 60);
			seconds = (int)(timer % 60);
			// Time runs out at one second rather than zero, and is handled once, while WinorFail is
			// still hidden; only first place counts as a win.
			if (timer <= 1f && posi == 1 && !WinorFail.activeSelf) {

				// Levels 1 to 15 advance; level 16 returns to the start screen. Each track's key is
				// read only while EnvNumb names that track.
				if (PlayerPrefs.GetInt ("EnvNumb") == 0 && PlayerPrefs.GetInt ("LevelNumber") <= 15 && PlayerPrefs.GetInt ("LevelNumber") >= 1) {
				

					// After three seconds, func3 records the win and raises the level number.
					gameObject.GetComponent<RCC_CarControllerV3> ().KillOrStartEngine ();
					WinorFail.SetActive (true);

					Invoke ("func3", 3f);
				} else if (PlayerPrefs.GetInt ("EnvNumb") == 1 && PlayerPrefs.GetInt ("levelNumberDesert") <= 15 && PlayerPrefs.GetInt ("levelNumberDesert") >= 1) {
					gameObject.GetComponent<RCC_CarControllerV3> ().KillOrStartEngine ();
					WinorFail.SetActive (true);


					Invoke ("func3", 3f);
				} else if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
					gameObject.GetComponent<RCC_CarControllerV3> ().KillOrStartEngine ();
					WinorFail.SetActive (true);

					// func4 loads StartScreen and leaves both level numbers as they are.
					Invoke ("func4", 3f);
				} else if (PlayerPrefs.GetInt ("levelNumberDesert") == 16) {
					gameObject.GetComponent<RCC_CarControllerV3> ().KillOrStartEngine ();
					WinorFail.SetActive (true);

					Invoke ("func4", 3f);
				}
			}else if (timer <= 1f && posi != 1 && !WinorFail.activeSelf) {
				gameObject.GetComponent<RCC_CarControllerV3> ().KillOrStartEngine ();
				WinorFail.SetActive (true);

				Invoke ("func5", 3f);
			}
		}


	}

	void func1(){
		PlayerPrefs.SetInt ("winorretry", 1);
		Application.LoadLevel ("EndingScreen");
		if (PlayerPrefs.GetInt("EnvNumb") == 0) {
			PlayerPrefs.SetInt ("LevelNumber", PlayerPrefs.GetInt ("LevelNumber") + 1);
		} else if (PlayerPrefs.GetInt("EnvNumb") == 1) {
			PlayerPrefs.SetInt ("levelNumberDesert", PlayerPrefs.GetInt ("levelNumberDesert") + 1);
		}

	}
	void func2(){
		Application.LoadLevel ("StartScreen");
		if (PlayerPrefs.GetInt("EnvNumb") == 0) {
			PlayerPrefs.SetInt ("LevelNumber", PlayerPrefs.GetInt ("LevelNumber"));
		} else if (PlayerPrefs.GetInt("EnvNumb") == 1) {
			PlayerPrefs.SetInt ("levelNumberDesert", PlayerPrefs.GetInt ("levelNumberDesert"));
		}
	}
	/// <summary>
	/// Marks a win and raises the active track's level key by one, for example LevelNumber 4 to 5;
	/// it loads no scene itself.
	/// </summary>
	void func3(){
		PlayerPrefs.SetInt ("winorretry", 1);
		if (PlayerPrefs.GetInt("EnvNumb") == 0) {
			PlayerPrefs.SetInt ("LevelNumber", PlayerPrefs.GetInt ("LevelNumber") + 1);
		} else if (PlayerPrefs.GetInt("EnvNumb") == 1) {
			PlayerPrefs.SetInt ("levelNumberDesert", PlayerPrefs.GetInt ("levelNumberDesert") + 1);
		}

	}

	/// <summary>
	/// The level keys are written back with their own values, so they stay the same.
	/// </summary>
	void func4(){
		Application.LoadLevel ("StartScreen");
		if (PlayerPrefs.GetInt("EnvNumb") == 0) {
			PlayerPrefs.SetInt ("LevelNumber", PlayerPrefs.GetInt ("LevelNumber"));
		} else if (PlayerPrefs.GetInt("EnvNumb") == 1) {
			PlayerPrefs.SetInt ("levelNumberDesert", PlayerPrefs.GetInt ("levelNumberDesert"));
		}
	}

	/// <summary>
	/// Marks a loss with winorretry 0 and loads EndingScreen without changing the level numbers.
	/// </summary>
	void func5(){
		PlayerPrefs.SetInt ("winorretry", 0);
		Application.LoadLevel ("EndingScreen");
	}

	void FixedUpdate ()
	{
		Navigation ();
	}
	void Navigation ()
	{
		// If we don't have waypointsContainer, return.
		if (!waypointsContainer) {


			// Logged on every physics step while Start found no container.
			Debug.LogError ("Waypoints Container Couldn't Found!");
			return;
		}

		// If we don't have any waypoins on scene, return.
		if (waypointsContainer && waypointsContainer.waypoints.Count < 1) {


			Debug.LogError ("Waypoints Container Doesn't Have Any Waypoints!");
			return;
		}


			// The waypoint is moved to the car's height before conversion, so magnitude is the
			// horizontal distance: a waypoint 30 units ahead and 10 above reads 30, inside the
			// default radius of 40.
			Vector3 localWaypoint = transform.InverseTransformPoint (new Vector3(waypointsContainer.waypoints [currentWaypoint].position.x, transform.position.y,waypointsContainer.waypoints [currentWaypoint].position.z));

		navigator.SetDestination (waypointsContainer.waypoints [currentWaypoint].position);

		PlayerPrefs.SetInt ("Lap_num", lap);
			if (localWaypoint.magnitude < nextWaypointPassRadius) {
				if (lap == 0) {
				}
				// During the second lap, on levels whose level_num is 3, 7, 11 or 15, each
				// waypoint reached marks the level complete.
				if (lap == 1) {
					if(PlayerPrefs.GetInt("level_num") == 3||PlayerPrefs.GetInt("level_num") == 7 || PlayerPrefs.GetInt("level_num") == 11 || PlayerPrefs.GetInt("level_num") == 15){
						PlayerPrefs.SetString ("level_failed_complete", "complete");
					}

				}
					// Both counters move together, but only currentWaypoint wraps.
					currentWaypoint++;
				totalWaypointPassed++;

					// With 20 waypoints, reaching index 19 makes it 20, so it wraps to 0 and lap
					// rises by one.
					if (currentWaypoint >= waypointsContainer.waypoints.Count) {

							currentWaypoint = 0;
							lap++;
						// Checked only at a wrap, so the result is decided once, when the second
						// cycle ends.
						if (lap == 2) {

						print ("Win 1 laps  "+PlayerPrefs.GetInt ("PlayerPos"));
						// Places 1 to 4 count as complete and earn 200 coins; PlayerPos holds
						// whatever Update last stored.
						if (PlayerPrefs.GetInt ("PlayerPos") == 1|| PlayerPrefs.GetInt ("PlayerPos") == 2 || PlayerPrefs.GetInt ("PlayerPos") == 3 || PlayerPrefs.GetInt ("PlayerPos") == 4) {

							PlayerPrefs.SetString ("level_failed_complete", "complete");
								PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 200);

								Debug.Log ("level_complete");
							Invoke ("func3", 3f);

						} else {
							// Any other stored place fails and leads to func5.
							PlayerPrefs.SetString ("level_failed_complete", "failed");

							Invoke ("func5", 3f);
						}



						}

					}
			}

	}


	}
