/// <summary>
/// A car's garage values, as PlayerPrefWrapper keeps them under the car's tag.
/// </summary>
public class CarData
{
    public int acceleration;
    public int topSpeed;
    public int control;
    public int levelUpgrade;
    public bool isLocked;
    public int price;
}
