using System.Collections;
using UnityEngine;

/// <summary>
/// Race state beside kontroller: the bike's speed, the 3-second intro before the buttons answer and
/// the button click.
/// </summary>
public class oyunKontrol : MonoBehaviour
{
    public float motorHizi;
    public bool geriyeSayimBaslasinMi;

    public Rigidbody motorRigidbody;
    public AudioSource buttonSesi;



    void Start()
    {
        StartCoroutine(geriyeSayimBekle());
    }


    void Update()
    {
        motorHizi = motorRigidbody.velocity.magnitude;
    }


    /// <summary>
    /// kontroller's buttons stay ignored until the intro's 3 seconds are over.
    /// </summary>
    IEnumerator geriyeSayimBekle()
    {
        yield return new WaitForSeconds(3);
        geriyeSayimBaslasinMi = true;
    }


    public void buttonSesCal()
    {
        buttonSesi.Play();
    }
}
