/*
 * Spins the object around its local up axis at Hiz degrees per second.
 */
using UnityEngine;

public class motosikletDondur : MonoBehaviour
{

    public float Hiz;


    void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * Hiz);
    }


    
}
