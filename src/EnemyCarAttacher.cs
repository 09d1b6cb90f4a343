using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// Gives the race's cars their drivers: the player's input, or the AI with power set against the player's car.
/// </summary>
public class EnemyCarAttacher
{
    public enum PowerLevelComparedToUserCar
    {
        LESS,
        SAME,
        MORE
    }

    /// <summary>
    /// How much weaker or stronger than the player's car a LESS or MORE rival is, as a fraction.
    /// </summary>
    private const float powerDelta = 0.1f;

    public void makeItUserCar(GameObject car)
    {
        car.AddComponent<CarUserControl>();
    }

    public void makeItEnemyWayPointedCar(GameObject car, CarData userCarData, PowerLevelComparedToUserCar powerLevel)
    {
        car.AddComponent<MyCarAIControl>();

        float factor = 1f;
        if (powerLevel == PowerLevelComparedToUserCar.LESS)
        {
            factor = 1f - powerDelta;
        }
        if (powerLevel == PowerLevelComparedToUserCar.MORE)
        {
            factor = 1f + powerDelta;
        }

        CarController carController = car.GetComponent<CarController>();
        carController.m_Topspeed = userCarData.topSpeed * factor;
        carController.m_FullTorqueOverAllWheels = userCarData.acceleration * factor;
    }
}
