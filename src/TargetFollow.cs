/*
 * Each frame, turns this object to face the object tagged "aim" and stores that object's Transform
 * in target.
 */
using UnityEngine;

public class targetFollow : MonoBehaviour {
	public Transform target;

	// Update is called once per frame
	void Update () 
	{
		if (gameObject.activeInHierarchy) {
			GameObject aimObject = GameObject.FindWithTag ("aim");
			// The assignment inside the test relies on a Unity object counting as false when it is
			// missing.
			if (aimObject != null && (target = aimObject.GetComponent<Transform> ())) {
				transform.LookAt (target);
			}
		}
	}
}
