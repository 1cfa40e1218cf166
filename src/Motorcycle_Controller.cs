using UnityEngine;

/// <summary>
/// The bike's controls, read by the engine's physics; inAir is the physics' report.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour
{
    public bool accelerate, brake, left, right, leftORright, inAir;
    public float donmeGucusag, donmeGucusol;
}
