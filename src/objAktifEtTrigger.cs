/*
 * When a collider tagged "oyuncu" enters, activates obj and disables this object's collider so it
 * fires only once.
 */
using UnityEngine;

public class objAktifEtTrigger : MonoBehaviour

{

    public GameObject obj;


    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag=="oyuncu")
        {
            gameObject.GetComponent<Collider>().enabled = false;
            obj.SetActive(true);
        }
    }

}
