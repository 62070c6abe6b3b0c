/*
 * Spins its object every frame by X_axsis, Y_axsis and Z_axsis degrees, so Y_axsis 1 at 60 fps
 * turns 60 degrees per second.
 */
using UnityEngine;

public class objectRotation : MonoBehaviour
{
    public float X_axsis;
    public float Y_axsis;
    public float Z_axsis;

    public static objectRotation mee;

    void Start()
    {

    }

    void Update()
    {
        transform.Rotate(X_axsis, Y_axsis, Z_axsis);
    }
}
