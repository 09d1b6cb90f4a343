/// <summary>
/// Reads and writes a car's CarData through PlayerPrefWrapper.
/// </summary>
public class CarDataMapper
{
    /// <summary>
    /// Each call builds a new CarData from six stored values. Changing the object stores nothing
    /// until it is passed to setData.
    /// </summary>
    public static CarData getData(string carTag)
    {
        CarData data = new CarData();
        data.acceleration = PlayerPrefWrapper.getAcceleration(carTag);
        data.topSpeed = PlayerPrefWrapper.getTopSpeed(carTag);
        data.control = PlayerPrefWrapper.getControl(carTag);
        data.levelUpgrade = PlayerPrefWrapper.getLevelUpgrate(carTag);
        data.isLocked = PlayerPrefWrapper.getLocked(carTag);
        data.price = PlayerPrefWrapper.getPrice(carTag);
        return data;
    }

    /// <summary>
    /// All six fields are written, levelUpgrade included. A CarData built with new, like
    /// CarDataLoader's defaults, stores a level of 0.
    /// </summary>
    public static void setData(string carTag, CarData data)
    {
        PlayerPrefWrapper.setAcceleration(carTag, data.acceleration);
        PlayerPrefWrapper.setTopSpeed(carTag, data.topSpeed);
        PlayerPrefWrapper.setControl(carTag, data.control);
        PlayerPrefWrapper.setLevelUpgrate(carTag, data.levelUpgrade);
        PlayerPrefWrapper.setLocked(carTag, data.isLocked);
        PlayerPrefWrapper.setPrice(carTag, data.price);
    }
}
