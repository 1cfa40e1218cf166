/*
 * Whenever the object is enabled, pushes this bike's speed, stability and price into
 * motosikletOzellik, resetting and then refilling its bars and updating the unlock price label.
 */
using UnityEngine;

public class motorParametreler : MonoBehaviour
{

    public float Hiz, Stablity;
    public motosikletOzellik motosikletOzellikScript;
    public int ucret;



    void OnEnable()
    {
        motosikletOzellikScript.ozellikSifirla();
        motosikletOzellikScript.hizDegeri = Hiz;
        motosikletOzellikScript.stablityDegeri = Stablity;
        motosikletOzellikScript.ucret = ucret;
        motosikletOzellikScript.ozellikAyarla();
        motosikletOzellikScript.KilitUcretPro.text = "UNLOCK\n" + ucret;
    }


    
}
