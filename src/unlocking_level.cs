/*
 * Shows or hides one lock object per level slot, for fourteen slots, based on progress saved in
 * PlayerPrefs, tracked separately for the free, racing and mission modes. Start and select_mode
 * both end in unlock. unlock reads the saved mode, activates the lock objects above that mode's
 * stored completion count, then deactivates the objects for every level up to that mode's stored
 * last-completed name. select_level only records which level was picked, as a number and as a
 * "level_N" name, and changes no lock object. PlayerPrefs is the only shared state, so the locks
 * shown depend on whatever values those keys held when unlock last ran.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class unlocking_level : MonoBehaviour
{
	/// <summary>
	/// Indexed by slot, with slot 0 for level 1. Every mode branch in unlock reaches indices up to
	/// 13, so the array needs at least 14 entries or the access throws IndexOutOfRangeException.
	/// unlock activates an entry to lock a slot and deactivates it to unlock it.
	/// </summary>
	public GameObject[] lock_btn;

	/// <summary>
	/// Applies the saved mode's locks as soon as the component starts, so the screen matches stored
	/// progress before any mode button is pressed. If no mode was ever saved, GetString returns an
	/// empty string, no branch in unlock matches, and every lock object keeps its scene state.
	/// </summary>
	void Start () {
		unlock ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The mode buttons: saves the chosen mode (free, racing or mission) and shows its locks.
	/// </summary>
	public void select_mode(string mode){
		// The string must be exactly "free", "racing" or "mission" for unlock to act. Any other
		// value is still saved but leaves every lock object unchanged.
		PlayerPrefs.SetString ("mode", mode);
		// The refresh has to come after the save because unlock reads the mode back from
		// PlayerPrefs rather than taking it as a parameter. Slots the new mode's branch does not
		// touch keep the state the previous mode left. For example, with a stored count of zero or
		// more, slot 0 is never activated by any loop, so once hidden it stays hidden after a mode
		// switch.
		unlock ();
	}

	/// <summary>
	/// The level buttons: saves level N as level_num N and level_name "level_N".
	/// </summary>
	public void select_level(int level){
		// Stores the raw number. Nothing here checks that it lies within the 14 slots unlock
		// manages.
		PlayerPrefs.SetInt ("level_num", level);
		// Built by concatenation, so level 7 becomes "level_7", the same pattern unlock compares
		// the level_complete strings against.
		PlayerPrefs.SetString ("level_name", "level_" + level);
	}

	/// <summary>
	/// Rebuilds the lock states for the current mode in two passes. First a loop activates every
	/// slot above the stored integer count. Then an if-else chain on the stored name deactivates
	/// slots 0 to N-1 for "level_N". The passes read different keys, so the result depends on both:
	/// with count 3 and name "level_3", slots 4 to 13 are activated, slots 0 to 2 are deactivated,
	/// and slot 3 keeps whatever state it had. Only one mode branch runs per call, chosen by exact
	/// string match.
	/// </summary>
	public void unlock(){
		if (PlayerPrefs.GetString ("mode") == "free") {
			// GetInt returns 0 for a missing key, so a fresh save starts at i = 1 and activates
			// slots 1 to 13, leaving slot 0 untouched. A count of 13 or more skips the loop. A
			// negative count starts below zero and throws on the array access.
			for (int i = PlayerPrefs.GetInt("level_complete_free_num")+1; i < 14; i++) {
				// Logs the same stored count once per iteration, for example 13 identical lines on
				// a fresh save.
				Debug.Log(PlayerPrefs.GetInt("level_complete_free_num"));
				lock_btn [i].SetActive (true);
			}
			
			
			// Each test compares the whole string exactly, so only "level_1" through "level_14"
			// match. An empty or unexpected value falls through every test and deactivates
			// nothing, leaving only the loop's activations. This first case clears all 14 slots,
			// overriding anything the loop just activated.
			if (PlayerPrefs.GetString ("level_complete_free") == "level_14") {
				Debug.Log(PlayerPrefs.GetString("level_complete_free"));
				lock_btn [13].SetActive (false);
				lock_btn [12].SetActive (false);
				lock_btn [11].SetActive (false);
				lock_btn [10].SetActive (false);
				lock_btn [9].SetActive (false);
				lock_btn [8].SetActive (false);
				lock_btn [7].SetActive (false);
				lock_btn [6].SetActive (false);
				lock_btn [5].SetActive (false);			
				lock_btn [4].SetActive (false);
				lock_btn [3].SetActive (false);
				lock_btn [2].SetActive (false);			
				lock_btn [1].SetActive (false);
				lock_btn [0].SetActive (false);					
			}	
			
			else
				if (PlayerPrefs.GetString ("level_complete_free") == "level_13") {
					Debug.Log(PlayerPrefs.GetString("level_complete_free"));
					lock_btn [12].SetActive (false);
					lock_btn [11].SetActive (false);
					lock_btn [10].SetActive (false);
					lock_btn [9].SetActive (false);
					lock_btn [8].SetActive (false);
					lock_btn [7].SetActive (false);
					lock_btn [6].SetActive (false);
					lock_btn [5].SetActive (false);			
					lock_btn [4].SetActive (false);
					lock_btn [3].SetActive (false);
					lock_btn [2].SetActive (false);			
					lock_btn [1].SetActive (false);
					lock_btn [0].SetActive (false);		
					
				}	
			
			else
				if (PlayerPrefs.GetString ("level_complete_free") == "level_12") {
					Debug.Log(PlayerPrefs.GetString("level_complete_free"));
					lock_btn [11].SetActive (false);
					lock_btn [10].SetActive (false);
					lock_btn [9].SetActive (false);
					lock_btn [8].SetActive (false);
					lock_btn [7].SetActive (false);
					lock_btn [6].SetActive (false);
					lock_btn [5].SetActive (false);			
					lock_btn [4].SetActive (false);
					lock_btn [3].SetActive (false);
					lock_btn [2].SetActive (false);
					lock_btn [1].SetActive (false);
					lock_btn [0].SetActive (false);		
				}
			
			else
				if (PlayerPrefs.GetString ("level_complete_free") == "level_11") {
					Debug.Log(PlayerPrefs.GetString("level_complete_free"));
					lock_btn [10].SetActive (false);
					lock_btn [9].SetActive (false);
					lock_btn [8].SetActive (false);
					lock_btn [7].SetActive (false);
					lock_btn [6].SetActive (false);
					lock_btn [5].SetActive (false);			
					lock_btn [4].SetActive (false);
					lock_btn [3].SetActive (false);
					lock_btn [2].SetActive (false);			
					lock_btn [1].SetActive (false);
					lock_btn [0].SetActive (false);		
				}	
			else
				if (PlayerPrefs.GetString ("level_complete_free") == "level_10") {
					Debug.Log(PlayerPrefs.GetString("level_complete_free"));
					lock_btn [9].SetActive (false);
					lock_btn [8].SetActive (false);
					lock_btn [7].SetActive (false);
					lock_btn [6].SetActive (false);
					lock_btn [5].SetActive (false);			
					lock_btn [4].SetActive (false);
					lock_btn [3].SetActive (false);
					lock_btn [2].SetActive (false);			
					lock_btn [1].SetActive (false);
					lock_btn [0].SetActive (false);					
				}					 
				
				else
					if (PlayerPrefs.GetString ("level_complete_free") == "level_9") {
					Debug.Log(PlayerPrefs.GetString("level_complete_free"));
						lock_btn [8].SetActive (false);
						lock_btn [7].SetActive (false);
						lock_btn [6].SetActive (false);
						lock_btn [5].SetActive (false);			
						lock_btn [4].SetActive (false);
						lock_btn [3].SetActive (false);
						lock_btn [2].SetActive (false);			
						lock_btn [1].SetActive (false);
						lock_btn [0].SetActive (false);					
					}					
					
					else
						if (PlayerPrefs.GetString ("level_complete_free") == "level_8") {
						Debug.Log(PlayerPrefs.GetString("level_complete_free"));
							lock_btn [7].SetActive (false);
							lock_btn [6].SetActive (false);
							lock_btn [5].SetActive (false);			
							lock_btn [4].SetActive (false);
							lock_btn [3].SetActive (false);
							lock_btn [2].SetActive (false);			
							lock_btn [1].SetActive (false);
							lock_btn [0].SetActive (false);					
						}					
						
						else
							if (PlayerPrefs.GetString ("level_complete_free") == "level_7") {
							Debug.Log(PlayerPrefs.GetString("level_complete_free"));
								lock_btn [6].SetActive (false);
								lock_btn [5].SetActive (false);			
								lock_btn [4].SetActive (false);
								lock_btn [3].SetActive (false);
								lock_btn [2].SetActive (false);			
								lock_btn [1].SetActive (false);
								lock_btn [0].SetActive (false);					
							}	
			
							else
								if (PlayerPrefs.GetString ("level_complete_free") == "level_6") {
								Debug.Log(PlayerPrefs.GetString("level_complete_free"));
									lock_btn [5].SetActive (false);
									lock_btn [4].SetActive (false);
									lock_btn [3].SetActive (false);
									lock_btn [2].SetActive (false);			
									lock_btn [1].SetActive (false);
									lock_btn [0].SetActive (false);					
								}	
								else
									if (PlayerPrefs.GetString ("level_complete_free") == "level_5") {
									Debug.Log(PlayerPrefs.GetString("level_complete_free"));
										lock_btn [4].SetActive (false);
										lock_btn [3].SetActive (false);
										lock_btn [2].SetActive (false);			
										lock_btn [1].SetActive (false);
										lock_btn [0].SetActive (false);					
									}	
									else
										if (PlayerPrefs.GetString ("level_complete_free") == "level_4") {
										Debug.Log(PlayerPrefs.GetString("level_complete_free"));
											lock_btn [3].SetActive (false);
											lock_btn [2].SetActive (false);			
											lock_btn [1].SetActive (false);
											lock_btn [0].SetActive (false);					
										}	
										else
											if (PlayerPrefs.GetString ("level_complete_free") == "level_3") {
											Debug.Log(PlayerPrefs.GetString("level_complete_free"));
												lock_btn [2].SetActive (false);			
												lock_btn [1].SetActive (false);
												lock_btn [0].SetActive (false);					
											}	
											else
												if (PlayerPrefs.GetString ("level_complete_free") == "level_2") {
												Debug.Log(PlayerPrefs.GetString("level_complete_free"));
													lock_btn [0].SetActive (false);			
													lock_btn [1].SetActive (false);
												}	
												
												else
													if (PlayerPrefs.GetString ("level_complete_free") == "level_1") {
													Debug.Log(PlayerPrefs.GetString("level_complete_free"));
														lock_btn [0].SetActive (false);			
													}	 
		}
		
		else
			if (PlayerPrefs.GetString ("mode") == "racing") {				
				// A stored racing count of 5 activates slots 6 to 13. Slots 0 to 5 keep their
				// prior state until the name chain below runs.
				for (int i = PlayerPrefs.GetInt("level_complete_racing_num")+1; i < 14; i++) {
					Debug.Log(PlayerPrefs.GetInt("level_complete_racing_num"));
					lock_btn [i].SetActive (true);
				}
				
				
				// A racing name of "level_14" clears all 14 slots, overriding every activation the
				// loop just made.
				if (PlayerPrefs.GetString ("level_complete_racing") == "level_14") {
					Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
					lock_btn [13].SetActive (false);
					lock_btn [12].SetActive (false);
					lock_btn [11].SetActive (false);
					lock_btn [10].SetActive (false);
					lock_btn [9].SetActive (false);
					lock_btn [8].SetActive (false);
					lock_btn [7].SetActive (false);
					lock_btn [6].SetActive (false);
					lock_btn [5].SetActive (false);			
					lock_btn [4].SetActive (false);
					lock_btn [3].SetActive (false);
					lock_btn [2].SetActive (false);			
					lock_btn [1].SetActive (false);
					lock_btn [0].SetActive (false);					
				}	
				
				else
					if (PlayerPrefs.GetString ("level_complete_racing") == "level_13") {
						Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
						lock_btn [12].SetActive (false);
						lock_btn [11].SetActive (false);
						lock_btn [10].SetActive (false);
						lock_btn [9].SetActive (false);
						lock_btn [8].SetActive (false);
						lock_btn [7].SetActive (false);
						lock_btn [6].SetActive (false);
						lock_btn [5].SetActive (false);			
						lock_btn [4].SetActive (false);
						lock_btn [3].SetActive (false);
						lock_btn [2].SetActive (false);			
						lock_btn [1].SetActive (false);
						lock_btn [0].SetActive (false);		
						
					}	
					
					else
						if (PlayerPrefs.GetString ("level_complete_racing") == "level_12") {
							Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
							lock_btn [11].SetActive (false);
							lock_btn [10].SetActive (false);
							lock_btn [9].SetActive (false);
							lock_btn [8].SetActive (false);
							lock_btn [7].SetActive (false);
							lock_btn [6].SetActive (false);
							lock_btn [5].SetActive (false);			
							lock_btn [4].SetActive (false);
							lock_btn [3].SetActive (false);
							lock_btn [2].SetActive (false);
							lock_btn [1].SetActive (false);
							lock_btn [0].SetActive (false);		
						}
					
						else
							if (PlayerPrefs.GetString ("level_complete_racing") == "level_11") {
								Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
								lock_btn [10].SetActive (false);
								lock_btn [9].SetActive (false);
								lock_btn [8].SetActive (false);
								lock_btn [7].SetActive (false);
								lock_btn [6].SetActive (false);
								lock_btn [5].SetActive (false);			
								lock_btn [4].SetActive (false);
								lock_btn [3].SetActive (false);
								lock_btn [2].SetActive (false);			
								lock_btn [1].SetActive (false);
								lock_btn [0].SetActive (false);		
							}	
						else
							if (PlayerPrefs.GetString ("level_complete_racing") == "level_10") {
								Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
								lock_btn [9].SetActive (false);
								lock_btn [8].SetActive (false);
								lock_btn [7].SetActive (false);
								lock_btn [6].SetActive (false);
								lock_btn [5].SetActive (false);			
								lock_btn [4].SetActive (false);
								lock_btn [3].SetActive (false);
								lock_btn [2].SetActive (false);			
								lock_btn [1].SetActive (false);
								lock_btn [0].SetActive (false);					
							}					 
							
							else
								if (PlayerPrefs.GetString ("level_complete_racing") == "level_9") {
									Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
									lock_btn [8].SetActive (false);
									lock_btn [7].SetActive (false);
									lock_btn [6].SetActive (false);
									lock_btn [5].SetActive (false);			
									lock_btn [4].SetActive (false);
									lock_btn [3].SetActive (false);
									lock_btn [2].SetActive (false);			
									lock_btn [1].SetActive (false);
									lock_btn [0].SetActive (false);					
								}					
								
								else
									if (PlayerPrefs.GetString ("level_complete_racing") == "level_8") {
										Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
										lock_btn [7].SetActive (false);
										lock_btn [6].SetActive (false);
										lock_btn [5].SetActive (false);			
										lock_btn [4].SetActive (false);
										lock_btn [3].SetActive (false);
										lock_btn [2].SetActive (false);			
										lock_btn [1].SetActive (false);
										lock_btn [0].SetActive (false);					
									}					
									
									else
										if (PlayerPrefs.GetString ("level_complete_racing") == "level_7") {
											Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
											lock_btn [6].SetActive (false);
											lock_btn [5].SetActive (false);			
											lock_btn [4].SetActive (false);
											lock_btn [3].SetActive (false);
											lock_btn [2].SetActive (false);			
											lock_btn [1].SetActive (false);
											lock_btn [0].SetActive (false);					
										}	
										
										else
											if (PlayerPrefs.GetString ("level_complete_racing") == "level_6") {
												Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
												lock_btn [5].SetActive (false);
												lock_btn [4].SetActive (false);
												lock_btn [3].SetActive (false);
												lock_btn [2].SetActive (false);			
												lock_btn [1].SetActive (false);
												lock_btn [0].SetActive (false);					
											}	
											else
												if (PlayerPrefs.GetString ("level_complete_racing") == "level_5") {
													Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
													lock_btn [4].SetActive (false);
													lock_btn [3].SetActive (false);
													lock_btn [2].SetActive (false);			
													lock_btn [1].SetActive (false);
													lock_btn [0].SetActive (false);					
												}	
												else
													if (PlayerPrefs.GetString ("level_complete_racing") == "level_4") {
														Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
														lock_btn [3].SetActive (false);
														lock_btn [2].SetActive (false);			
														lock_btn [1].SetActive (false);
														lock_btn [0].SetActive (false);					
													}	
													else
														if (PlayerPrefs.GetString ("level_complete_racing") == "level_3") {
															Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
															lock_btn [2].SetActive (false);			
															lock_btn [1].SetActive (false);
															lock_btn [0].SetActive (false);					
														}	
														else
															if (PlayerPrefs.GetString ("level_complete_racing") == "level_2") {
																Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
																lock_btn [0].SetActive (false);			
																lock_btn [1].SetActive (false);
															}	
															
															else
																if (PlayerPrefs.GetString ("level_complete_racing") == "level_1") {
																	Debug.Log(PlayerPrefs.GetString("level_complete_racing"));
																	lock_btn [0].SetActive (false);			
																}	 
			}	
		
		else
			if (PlayerPrefs.GetString ("mode") == "mission") {				
				// With a stored mission count of 13, i starts at 14 and the body never runs, so no
				// slot is re-locked. A count of 0 activates slots 1 to 13.
				for (int i = PlayerPrefs.GetInt("level_complete_mission_num")+1; i < 14; i++) {
					Debug.Log(PlayerPrefs.GetInt("level_complete_mission_num"));
					lock_btn [i].SetActive (true);
				}
				
				
				// A mission name of "level_14" clears all 14 slots, whatever the loop activated.
				if (PlayerPrefs.GetString ("level_complete_mission") == "level_14") {
					Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
					lock_btn [13].SetActive (false);
					lock_btn [12].SetActive (false);
					lock_btn [11].SetActive (false);
					lock_btn [10].SetActive (false);
					lock_btn [9].SetActive (false);
					lock_btn [8].SetActive (false);
					lock_btn [7].SetActive (false);
					lock_btn [6].SetActive (false);
					lock_btn [5].SetActive (false);			
					lock_btn [4].SetActive (false);
					lock_btn [3].SetActive (false);
					lock_btn [2].SetActive (false);			
					lock_btn [1].SetActive (false);
					lock_btn [0].SetActive (false);					
				}	
				
				else
					if (PlayerPrefs.GetString ("level_complete_mission") == "level_13") {
						Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
						lock_btn [12].SetActive (false);
						lock_btn [11].SetActive (false);
						lock_btn [10].SetActive (false);
						lock_btn [9].SetActive (false);
						lock_btn [8].SetActive (false);
						lock_btn [7].SetActive (false);
						lock_btn [6].SetActive (false);
						lock_btn [5].SetActive (false);			
						lock_btn [4].SetActive (false);
						lock_btn [3].SetActive (false);
						lock_btn [2].SetActive (false);			
						lock_btn [1].SetActive (false);
						lock_btn [0].SetActive (false);		
						
					}	
					
					else
						if (PlayerPrefs.GetString ("level_complete_mission") == "level_12") {
							Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
							lock_btn [11].SetActive (false);
							lock_btn [10].SetActive (false);
							lock_btn [9].SetActive (false);
							lock_btn [8].SetActive (false);
							lock_btn [7].SetActive (false);
							lock_btn [6].SetActive (false);
							lock_btn [5].SetActive (false);			
							lock_btn [4].SetActive (false);
							lock_btn [3].SetActive (false);
							lock_btn [2].SetActive (false);
							lock_btn [1].SetActive (false);
							lock_btn [0].SetActive (false);		
						}
					
						else
							if (PlayerPrefs.GetString ("level_complete_mission") == "level_11") {
								Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
								lock_btn [10].SetActive (false);
								lock_btn [9].SetActive (false);
								lock_btn [8].SetActive (false);
								lock_btn [7].SetActive (false);
								lock_btn [6].SetActive (false);
								lock_btn [5].SetActive (false);			
								lock_btn [4].SetActive (false);
								lock_btn [3].SetActive (false);
								lock_btn [2].SetActive (false);			
								lock_btn [1].SetActive (false);
								lock_btn [0].SetActive (false);		
							}	
						else
							if (PlayerPrefs.GetString ("level_complete_mission") == "level_10") {
								Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
								lock_btn [9].SetActive (false);
								lock_btn [8].SetActive (false);
								lock_btn [7].SetActive (false);
								lock_btn [6].SetActive (false);
								lock_btn [5].SetActive (false);			
								lock_btn [4].SetActive (false);
								lock_btn [3].SetActive (false);
								lock_btn [2].SetActive (false);			
								lock_btn [1].SetActive (false);
								lock_btn [0].SetActive (false);					
							}					 
							
							else
								if (PlayerPrefs.GetString ("level_complete_mission") == "level_9") {
									Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
									lock_btn [8].SetActive (false);
									lock_btn [7].SetActive (false);
									lock_btn [6].SetActive (false);
									lock_btn [5].SetActive (false);			
									lock_btn [4].SetActive (false);
									lock_btn [3].SetActive (false);
									lock_btn [2].SetActive (false);			
									lock_btn [1].SetActive (false);
									lock_btn [0].SetActive (false);					
								}					
								
								else
									if (PlayerPrefs.GetString ("level_complete_mission") == "level_8") {
										Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
										lock_btn [7].SetActive (false);
										lock_btn [6].SetActive (false);
										lock_btn [5].SetActive (false);			
										lock_btn [4].SetActive (false);
										lock_btn [3].SetActive (false);
										lock_btn [2].SetActive (false);			
										lock_btn [1].SetActive (false);
										lock_btn [0].SetActive (false);					
									}					
									
									else
										if (PlayerPrefs.GetString ("level_complete_mission") == "level_7") {
											Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
											lock_btn [6].SetActive (false);
											lock_btn [5].SetActive (false);			
											lock_btn [4].SetActive (false);
											lock_btn [3].SetActive (false);
											lock_btn [2].SetActive (false);			
											lock_btn [1].SetActive (false);
											lock_btn [0].SetActive (false);					
										}	
										
										else
											if (PlayerPrefs.GetString ("level_complete_mission") == "level_6") {
												Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
												lock_btn [5].SetActive (false);
												lock_btn [4].SetActive (false);
												lock_btn [3].SetActive (false);
												lock_btn [2].SetActive (false);			
												lock_btn [1].SetActive (false);
												lock_btn [0].SetActive (false);					
											}	
											else
												if (PlayerPrefs.GetString ("level_complete_mission") == "level_5") {
													Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
													lock_btn [4].SetActive (false);
													lock_btn [3].SetActive (false);
													lock_btn [2].SetActive (false);			
													lock_btn [1].SetActive (false);
													lock_btn [0].SetActive (false);					
												}	
												else
													if (PlayerPrefs.GetString ("level_complete_mission") == "level_4") {
														// "level_4" clears the four slots 0 to 3.
														Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
														lock_btn [3].SetActive (false);
														lock_btn [2].SetActive (false);			
														lock_btn [1].SetActive (false);
														lock_btn [0].SetActive (false);					
													}	
													else
														if (PlayerPrefs.GetString ("level_complete_mission") == "level_3") {
															Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
															lock_btn [2].SetActive (false);			
															lock_btn [1].SetActive (false);
															lock_btn [0].SetActive (false);					
														}	
														else
															if (PlayerPrefs.GetString ("level_complete_mission") == "level_2") {
																Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
																lock_btn [0].SetActive (false);			
																lock_btn [1].SetActive (false);
															}	
															
															else
																if (PlayerPrefs.GetString ("level_complete_mission") == "level_1") {
																	Debug.Log(PlayerPrefs.GetString("level_complete_mission"));
																	lock_btn [0].SetActive (false);			
																}	 
			}	
	}



}
