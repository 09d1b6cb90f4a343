using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// On each car: its default values, stored the first time its tag has none, and the stored values set on its
/// CarController. It loads in Awake, so the garage can read every car it shows.
/// </summary>
[RequireComponent(typeof(CarController))]
public class CarDataLoader : MonoBehaviour
{
    public int acceleration;
    public int topSpeed;
    public int control;
    public int price;
    public int priceForUpgrade;
    public bool isLocked = true;

    private CarData carData;

    void Awake()
    {
        loadData();
    }

    public void loadData()
    {
        if (!PlayerPrefs.HasKey(KeyFactory.getAcceleration(tag)))
        {
            CarData defaults = new CarData();
            defaults.acceleration = acceleration;
            defaults.topSpeed = topSpeed;
            defaults.control = control;
            defaults.isLocked = isLocked;
            defaults.price = price;
            CarDataMapper.setData(tag, defaults);
            PlayerPrefWrapper.setPriceForUpgrade(tag, priceForUpgrade);
        }

        carData = CarDataMapper.getData(tag);
        CarController carController = GetComponent<CarController>();
        carController.m_Topspeed = carData.topSpeed;
        carController.m_FullTorqueOverAllWheels = carData.acceleration;
    }

    public CarData getCarData()
    {
        return carData;
    }
}
