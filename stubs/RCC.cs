// Stand-in for the vehicle asset's RCC_ classes that the scripts call: plain replacements written
// for this project from those calls, not the asset's code. The AI's driving is not rebuilt: the
// host moves the AI car, and its controller counts the waypoints it passes.
using System.Collections.Generic;
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public bool engineRunning = true;

	public void KillOrStartEngine()
	{
		engineRunning = !engineRunning;
	}
}

public class RCC_AIWaypointsContainer : MonoBehaviour
{
	public List<Transform> waypoints = new List<Transform>();
}

public class RCC_AICarController : MonoBehaviour
{
	// Waypoints of the scene's container that the car has come within nextWaypointPassRadius of, in order.
	public int totalWaypointPassed;
	int currentWaypoint;
	int nextWaypointPassRadius = 40;

	void Update()
	{
		var container = FindObjectOfType(typeof(RCC_AIWaypointsContainer)) as RCC_AIWaypointsContainer;
		if (!container || container.waypoints.Count == 0)
			return;
		var toWaypoint = container.waypoints[currentWaypoint].position - transform.position;
		toWaypoint.y = 0;
		if (toWaypoint.magnitude < nextWaypointPassRadius)
		{
			currentWaypoint = (currentWaypoint + 1) % container.waypoints.Count;
			totalWaypointPassed++;
		}
	}
}

public class RCC_UIDashboardDisplay : MonoBehaviour { }

public class RCC_UIController : MonoBehaviour { }

public class RCC_Settings
{
	static RCC_Settings instance;
	public static RCC_Settings Instance => instance ?? (instance = new RCC_Settings());

	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
