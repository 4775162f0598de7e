/*
 * Each LateUpdate, turns this object to face the nearest object tagged "aim", if one exists.
 */
using UnityEngine;

public class aim : MonoBehaviour
{
    public GameObject CubeArrow;


    private void cubeoff()
    {
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if (GameObject.FindWithTag("aim") != null)
        {
            print("cubeget1");
            GameObject[] go = GameObject.FindGameObjectsWithTag("aim");
            GameObject closest;

            // Starting at infinity makes the first object always count as closer.
            float distance = Mathf.Infinity;
            Vector3 position = transform.position;

            foreach (GameObject go1 in go)
            {
                Vector3 diff = go1.transform.position - position;
                // Squared distances sort in the same order as real distances and need no square
                // root.
                float curDistance = diff.sqrMagnitude;

                if (curDistance < distance)
                {
                    closest = go1;
                    distance = curDistance;

                    // The object looks at each new closest match in turn, so it ends on the
                    // nearest one. For squared distances 9, 4, 16 it looks at 9, then at 4, and
                    // skips 16.
                    transform.LookAt(go1.transform);
                }
            }
        }



        else if (GameObject.FindWithTag("aim") != null)
        {
            print("cubeget2");
            GameObject[] go = GameObject.FindGameObjectsWithTag("aim");
            GameObject closest;

            float distance = Mathf.Infinity;
            Vector3 position = transform.position;

            foreach (GameObject go1 in go)
            {
                Vector3 diff = go1.transform.position - position;
                float curDistance = diff.sqrMagnitude;

                if (curDistance < distance)
                {
                    closest = go1;
                    distance = curDistance;

                    Vector3 targetPostition = new Vector3(go1.transform.position.x, transform.position.y, go1.transform.position.z);
                    Vector3 lookpos = targetPostition - transform.position;
                    lookpos.y = 0;
                    Quaternion TargetRotation = Quaternion.LookRotation(lookpos);
                    transform.rotation = Quaternion.Slerp(transform.rotation, TargetRotation, Time.deltaTime * 5f);
                }
            }
        }
    }
}
