/// <summary>
/// PlayerPrefs keys for PlayerPrefWrapper. Per-car keys begin with the car tag, so each car's values stay apart.
/// </summary>
public class KeyFactory
{
    public static string getCoins()
    {
        // Keys that take no car tag are fixed strings, shared by the whole game.
        return "COINS";
    }

    public static string getMaxCountLevelUpgrade()
    {
        return "MAX_COUNT_LEVEL_UPGRADE";
    }

    public static string getAccelerationStepUpdate()
    {
        return "ACCELERATION_STEP_UPDATE";
    }

    /// <summary>
    /// The returned key contains STEP even though the method name leaves it out.
    /// </summary>
    public static string getTopSpeedUpdate()
    {
        return "TOP_SPEED_STEP_UPDATE";
    }

    public static string getControlStepUpdate()
    {
        return "CONTROL_STEP_UPDATE";
    }

    public static string getPower(string carTag)
    {
        // Per-car keys are the tag plus a suffix, so "Car2" gives "Car2_POWER", and each car's
        // values stay apart.
        return carTag + "_POWER";
    }

    public static string getPriceForUpgrade(string carTag)
    {
        return carTag + "_PRICE_FOR_UPGRADE";
    }

    public static string getPrice(string carTag)
    {
        // "Car1_PRICE" and "Car1_PRICE_FOR_UPGRADE" are different keys, even though one begins
        // with the other.
        return carTag + "_PRICE";
    }

    public static string getAcceleration(string carTag)
    {
        // CarDataLoader checks this key to decide whether a car's defaults have already been
        // stored.
        return carTag + "_ACCELERATION";
    }

    public static string getTopSpeed(string carTag)
    {
        return carTag + "_TOP_SPEED";
    }

    public static string getControl(string carTag)
    {
        return carTag + "_CONTROL";
    }

    public static string getMass(string carTag)
    {
        return carTag + "_MASS";
    }

    public static string getLevelUpgrade(string carTag)
    {
        return carTag + "_LEVEL_UPGRADE";
    }

    public static string getLocked(string carTag)
    {
        return carTag + "_LOCKED";
    }
}
