/*
 * Runs the ID check at a stand. Entering the trigger shows the ID prompt. OK starts the salute,
 * enables the stand's Animator one second later, and deactivates this object after a further 1.5
 * seconds.
 */
using UnityEngine;

public class OpenStand : MonoBehaviour
{

    public GameObject show_id;

    public GameObject old_Stnd;
    public GameObject NewStnd;

    public Animator stand_Anim;
    public Animator Police_Anim;

    /// <summary>
    /// Only the object tagged Player can raise the ID prompt.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            show_id.SetActive(true);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            show_id.SetActive(false);
            // Re-enabling the collider on exit lets a later entry show the prompt again.
            gameObject.GetComponent<BoxCollider>().enabled = true;
        }
    }

    public void onClick_Ok()
    {
        // The collider is disabled first so the trigger cannot show the prompt again while the
        // sequence plays.
        gameObject.GetComponent<BoxCollider>().enabled = false;
        show_id.SetActive(false);
        Police_Anim.SetBool("Salu", true);
        Invoke("next", 1f);
    }

    void next()
    {
        stand_Anim.GetComponent<Animator>().enabled = true;
        Invoke("next2", 1.5f);
    }

    void next2()
    {
        gameObject.SetActive(false);
    }
}
