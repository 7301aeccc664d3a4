/*
 * Keeps this object on the object named "Tractor" and turns the camera around it with the stick:
 * sonuc.x yaws this object, and sonuc.y tilts the main camera about this object's right axis.
 */
using UnityEngine;

[System.Serializable]
public class KameraHareket : MonoBehaviour
{
    private Transform Tractor;
    private Transform kameraObjesi;

    Joystick joystick;

    public virtual void Start()
    {
        Tractor = GameObject.Find("Tractor").transform;
        kameraObjesi = Camera.main.transform;
        joystick = (Joystick)GetComponent(typeof(Joystick));
    }

    // Update is called once per frame
    public  virtual void Update()
    {
        transform.position = Tractor.position;

        Vector2 deger = joystick.sonuc;

        // Full deflection turns 80 degrees per second on each axis.
        transform.Rotate(0, -deger.x * 80 * Time.deltaTime, 0);
        kameraObjesi.RotateAround(transform.position, transform.right, deger.y * 80 * Time.deltaTime);
    }
}
