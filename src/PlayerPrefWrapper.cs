/*
 * Static access to the game's saved settings and progress in PlayerPrefs. Global values use fixed
 * string keys or KeyFactory keys. Per-car values pass a car tag to KeyFactory, so each car keeps
 * its own price, stats, upgrade level and lock. Getters for keys never written return the
 * PlayerPrefs defaults: 0 for ints and an empty string for strings.
 */
using UnityEngine;

public class PlayerPrefWrapper
{
    //these two wrappers are for display purpose
    public static void setSpeedTypeMPH()
    {
        // getSpeedType reads the same key string, so both must stay identical; changing it loses
        // saved values.
        PlayerPrefs.SetString("SPPED_TYPE", "SPPED_TYPE_MPH");
    }

    public static void setSpeedTypeKPH()
    {
        PlayerPrefs.SetString("SPPED_TYPE", "SPPED_TYPE_KPH");
    }
    //touch controller type
    public static void setControlTilt()
    {
        // Read back by getControlType, which returns the stored value string, such as
        // CONTROL_TYPE_TILT.
        PlayerPrefs.SetString("CONTROL_TYPE", "CONTROL_TYPE_TILT");
    }

    public static void setControlTouch()
    {
        PlayerPrefs.SetString("CONTROL_TYPE", "CONTROL_TYPE_TOUCH");
    }

    public static void setCoins(int numberOfCoins)
    {
        // Overwrites the balance; callers that add or subtract read getCoins first.
        PlayerPrefs.SetInt(KeyFactory.getCoins(), numberOfCoins);
    }

    public static void setMaxCountLevelUpgrate(int maxCountLevels)
    {
        PlayerPrefs.SetInt(KeyFactory.getMaxCountLevelUpgrade(), maxCountLevels);
    }

    public static void setAccelerationStepUpdate(int accelerationStep)
    {
        PlayerPrefs.SetInt(KeyFactory.getAccelerationStepUpdate(), accelerationStep);
    }

    public static void setTopSpeedStepUpdate(int topSpeedStepUpdate)
    {
        PlayerPrefs.SetInt(KeyFactory.getTopSpeedUpdate(), topSpeedStepUpdate);
    }

    public static void setControlStepUpdate(int controlStepUpdate)
    {
        PlayerPrefs.SetInt(KeyFactory.getControlStepUpdate(), controlStepUpdate);
    }

    public static void setPower(string key, int power)
    {
        // KeyFactory turns the car tag into that car's power key; the other per-car setters follow
        // the same pattern.
        string keyForPower = KeyFactory.getPower(key);
        PlayerPrefs.SetInt(keyForPower, power);
    }

    public static void setPriceForUpgrade(string key, int price)
    {
        string keyForPriceUpgrade = KeyFactory.getPriceForUpgrade(key);
        PlayerPrefs.SetInt(keyForPriceUpgrade, price);
    }

    public static void setPrice(string key, int price)
    {
        string keyForPrice = KeyFactory.getPrice(key);
        PlayerPrefs.SetInt(keyForPrice, price);
    }

    public static void setAcceleration(string key, int acceleration)
    {
        string keyForAcceleration = KeyFactory.getAcceleration(key);
        PlayerPrefs.SetInt(keyForAcceleration, acceleration);
    }

    public static void setTopSpeed(string key, int topSpeed)
    {
        string keyForTopSpeed = KeyFactory.getTopSpeed(key);
        PlayerPrefs.SetInt(keyForTopSpeed, topSpeed);
    }

    public static void setControl(string key, int control)
    {
        string keyForControl = KeyFactory.getControl(key);
        PlayerPrefs.SetInt(keyForControl, control);
    }

    public static void setMass(string key, int mass)
    {
        string keyForMass = KeyFactory.getMass(key);
        PlayerPrefs.SetInt(keyForMass, mass);
    }

    public static void setLevelUpgrate(string key, int levelUpgrate)
    {
        string keyForLevelUpgrade = KeyFactory.getLevelUpgrade(key);
        PlayerPrefs.SetInt(keyForLevelUpgrade, levelUpgrate);
    }

    public static void setLocked(string key, bool locked)
    {
        string keyForLocked = KeyFactory.getLocked(key);
        // Stored as 1 for locked and 0 for unlocked, since PlayerPrefs has no boolean.
        if (locked)
        {
            PlayerPrefs.SetInt(keyForLocked, 1);
        }
        else
        {
            PlayerPrefs.SetInt(keyForLocked, 0);
        }
    }

    public static void setChoosenCar(string carTag)
    {
        // Stores a GameObject tag, which scripts compare with collider tags to recognise the
        // player's car.
        PlayerPrefs.SetString("CURRENT_CHOOSEN_CAR", carTag);
    }


    public static string getChoosenCar()
    {
        // Returns an empty string before any car has been saved.
        return PlayerPrefs.GetString("CURRENT_CHOOSEN_CAR");
    }


    public static string getSpeedType()
    {
        return PlayerPrefs.GetString("SPPED_TYPE");
    }

    public static string getControlType()
    {
        return PlayerPrefs.GetString("CONTROL_TYPE");
    }

    public static int getCoins()
    {
        // Reads 0 until setCoins is first called.
        return PlayerPrefs.GetInt(KeyFactory.getCoins());
    }

    public static int getMaxCountLevelUpgrate()
    {
        // The upgrade cap; it reads 0 if never set, and then no upgrade passes the level check in
        // the garage.
        return PlayerPrefs.GetInt(KeyFactory.getMaxCountLevelUpgrade());
    }

    public static int getAccelerationStepUpdate()
    {
        return PlayerPrefs.GetInt(KeyFactory.getAccelerationStepUpdate());
    }

    public static int getTopSpeedStepUpdate()
    {
        return PlayerPrefs.GetInt(KeyFactory.getTopSpeedUpdate());
    }

    public static int getControlStepUpdate()
    {
        return PlayerPrefs.GetInt(KeyFactory.getControlStepUpdate());
    }


    public static int getPower(string key)
    {
        string keyForPower = KeyFactory.getPower(key);
        // Returns 0 for a tag with no stored power.
        return PlayerPrefs.GetInt(keyForPower);
    }

    public static int getPriceForUpgrade(string key)
    {
        string keyForPriceUpgrade = KeyFactory.getPriceForUpgrade(key);
        return PlayerPrefs.GetInt(keyForPriceUpgrade);
    }

    public static int getPrice(string key)
    {
        string keyForPrice = KeyFactory.getPrice(key);
        return PlayerPrefs.GetInt(keyForPrice);
    }

    public static int getAcceleration(string key)
    {
        string keyForAcceleration = KeyFactory.getAcceleration(key);
        return PlayerPrefs.GetInt(keyForAcceleration);
    }

    public static int getTopSpeed(string key)
    {
        string keyForTopSpeed = KeyFactory.getTopSpeed(key);
        return PlayerPrefs.GetInt(keyForTopSpeed);
    }

    public static int getControl(string key)
    {
        string keyForControl = KeyFactory.getControl(key);
        return PlayerPrefs.GetInt(keyForControl);
    }

    public static int getMass(string key)
    {
        string keyForMass = KeyFactory.getMass(key);
        return PlayerPrefs.GetInt(keyForMass);
    }

    public static int getLevelUpgrate(string key)
    {
        string keyForLevelUpgrade = KeyFactory.getLevelUpgrade(key);
        // Upgrade level, which is 0 for a car never upgraded.
        return PlayerPrefs.GetInt(keyForLevelUpgrade);
    }

    public static bool getLocked(string key)
    {
        string keyForLocked = KeyFactory.getLocked(key);
        // Any non-zero value counts as locked; a car never written reads 0, so it counts as
        // unlocked.
        int locked = PlayerPrefs.GetInt(keyForLocked);
        if (locked == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public static bool getIsFirstTime()
    {
        int firstTime = PlayerPrefs.GetInt("IS_FIRST_TIME");
        // True until setIsFirstTimeNot stores 1, because an unset key reads 0.
        return firstTime == 0 ? true : false;
    }

    public static void setIsFirstTimeNot()
    {
        PlayerPrefs.SetInt("IS_FIRST_TIME", 1);
    }

}
