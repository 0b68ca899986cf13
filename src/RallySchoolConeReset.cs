/*
 * Puts tagged cones and tire walls back where they started. Start records each object's starting
 * position with its Rigidbody, and every 30 seconds Update snaps back any object that has drifted
 * more than 2 units.
 */
using System.Collections.Generic;
using UnityEngine;

public class RallySchoolConeReset : MonoBehaviour
{
	private List<BouncyObject> coneList;
	private List<BouncyObject> tireList;
	private float timePassed;

	private void Start()
	{
		coneList = new List<BouncyObject>();
		tireList = new List<BouncyObject>();

		foreach (var tmp in GameObject.FindGameObjectsWithTag("Cone_SFX"))
		{
			coneList.Add(new BouncyObject(tmp.transform.position, tmp.GetComponent<Rigidbody>()));
		}

		foreach (var tmp in GameObject.FindGameObjectsWithTag("Tirewall_SFX"))
		{
			tireList.Add(new BouncyObject(tmp.transform.position, tmp.GetComponent<Rigidbody>()));
		}

		resetTime();
	}

	private void Update()
	{
		// Time.deltaTime is scaled, so the interval stops counting while the time scale is zero.
		timePassed += Time.deltaTime;

		if (timePassed > 30f)
		{
			print("resetting cones");
			resetTime();
			ResetBouncyObjects(coneList);
			ResetBouncyObjects(tireList);
		}
	}

	private void resetTime()
	{
		timePassed = 0;
	}

	private void ResetBouncyObjects(List<BouncyObject> bouncyObjects)
	{
		if (bouncyObjects != null)
		{
			foreach (var bouncyObject in bouncyObjects)
			{
				// An object 1.5 units from its start is left alone. One 2.5 units away is moved
				// back, given identity rotation rather than its starting rotation, and stopped.
				if (Vector3.Distance(bouncyObject.rigidbody.transform.position, bouncyObject.initialPostion) > 2f)
				{
					bouncyObject.rigidbody.transform.position = bouncyObject.initialPostion;
					bouncyObject.rigidbody.transform.rotation = Quaternion.identity;
					bouncyObject.rigidbody.velocity = Vector3.zero;
				}
			}
		}
	}

	private class BouncyObject
	{
		public BouncyObject(Vector3 initialPostion, Rigidbody rigidbody)
		{
			this.initialPostion = initialPostion;
			this.rigidbody = rigidbody;
		}

		public Vector3 initialPostion;
		public Rigidbody rigidbody;
	}
}
