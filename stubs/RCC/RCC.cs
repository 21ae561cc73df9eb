// Stand-in for the car-physics asset (RCC_CarControllerV3, RCC_Camera, RCC_UIDashboardButton),
// which can't be had here: no physics, only the members the game's scripts call. The host in
// example/ sets the car's speed and steering input as the player drives.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float engineTorque, maxspeed, brake;
    public bool canControl;
    public float speed;
    public float steerInput;
    public float steerAngle = 40f;

    void Update()
    {
        // The steering wheel (Steering_Rotate) reads this key.
        if (canControl)
            PlayerPrefs.SetFloat("STEER_ANGLE", steerInput * steerAngle);
    }

    // Puts the car on the reset point, at rest.
    public void ResetCar_USER()
    {
        GameObject point = GameObject.Find("CAR_RESET_POS");
        if (point)
        {
            transform.position = point.transform.position;
            transform.rotation = point.transform.rotation;
        }
        speed = 0;
    }
}

public class RCC_Camera : MonoBehaviour
{
    public enum CameraMode { TPS, FPS }

    public GameObject playerCar;
    public CameraMode cameraMode = CameraMode.TPS;

    void Update()
    {
        if (playerCar)
            transform.position = playerCar.transform.position;
    }

    public void SetPlayerCar(GameObject car) => playerCar = car;

    public void ChangeCamera_First() => cameraMode = CameraMode.FPS;

    public void ChangeCamera_Default() => cameraMode = CameraMode.TPS;
}

public class RCC_UIDashboardButton : MonoBehaviour
{
    public int gear = 1;
    public int defaultGear = 1;

    public void Default_Gear_On_Reset() => gear = defaultGear;
}
