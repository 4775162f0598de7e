/*
 * onClick logs "active" when obj is active in the hierarchy.
 */
using UnityEngine;

public class testScript : MonoBehaviour {

    public GameObject obj;

	public void onClick () {
        if(obj.activeInHierarchy)
        {
            Debug.Log("active");
        }
	}	
}
