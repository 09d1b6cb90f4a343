using UnityEngine;
using UIController;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The road's centre line. The race order is how far each car has come along it; slot 0 of cars is the player and
/// slots 1 to 3 the rivals, as WorldLoader fills them.
/// </summary>
public class RoadLine : MonoBehaviour
{
    public static CarHandler[] cars = new CarHandler[4];

    /// <summary>
    /// The line's points in order, in world space. It runs on past the finish, so cars that have crossed stay ahead.
    /// </summary>
    public Vector3[] points;

    /// <summary>
    /// The rivals' place labels, for places 1 to 4.
    /// </summary>
    public Sprite[] placeSprites;

    private WorldUIController worldUIController;

    void Start()
    {
        worldUIController = FindObjectOfType<WorldUIController>();
    }

    void Update()
    {
        List<CarHandler> order = raceOrder();
        worldUIController.SetPosition(order.IndexOf(cars[0]) + 1);
        for (int i = 1; i < cars.Length; i++)
        {
            PositionLabelController label = cars[i].GetComponentInChildren<PositionLabelController>();
            label.setNewSprite(placeSprites[order.IndexOf(cars[i])]);
        }
    }

    /// <summary>
    /// The player's place, from 1.
    /// </summary>
    public int GetUserPosiition()
    {
        return raceOrder().IndexOf(cars[0]) + 1;
    }

    /// <summary>
    /// The cars' tags in race order.
    /// </summary>
    public string[] GetPositionsList()
    {
        return raceOrder().Select(car => car.tag).ToArray();
    }

    /// <summary>
    /// Furthest first; cars level with each other keep their slot order.
    /// </summary>
    private List<CarHandler> raceOrder()
    {
        return cars.OrderByDescending(car => car.getProgress()).ToList();
    }

    /// <summary>
    /// How far along the line lies the line's point nearest to position.
    /// </summary>
    public float getDistanceAlong(Vector3 position)
    {
        float nearest = float.MaxValue;
        float along = 0;
        float segmentStart = 0;
        for (int i = 0; i + 1 < points.Length; i++)
        {
            Vector3 segment = points[i + 1] - points[i];
            float length = segment.magnitude;
            float t = Mathf.Clamp01(Vector3.Dot(position - points[i], segment) / (length * length));
            float distance = Vector3.Distance(position, points[i] + segment * t);
            if (distance < nearest)
            {
                nearest = distance;
                along = segmentStart + t * length;
            }
            segmentStart += length;
        }
        return along;
    }

    public float getLength()
    {
        return getDistanceAlong(points[points.Length - 1]);
    }

    /// <summary>
    /// The line's point at that distance along it; past the end, the last point.
    /// </summary>
    public Vector3 getPointAt(float distance)
    {
        for (int i = 0; i + 1 < points.Length; i++)
        {
            Vector3 segment = points[i + 1] - points[i];
            if (distance <= segment.magnitude)
            {
                return points[i] + segment.normalized * distance;
            }
            distance -= segment.magnitude;
        }
        return points[points.Length - 1];
    }
}
