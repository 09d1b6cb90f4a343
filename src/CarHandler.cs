using UnityEngine;

/// <summary>
/// On each car: how far it has come along the RoadLine.
/// </summary>
public class CarHandler : MonoBehaviour
{
    private RoadLine roadLine;

    public float getProgress()
    {
        if (roadLine == null)
        {
            roadLine = FindObjectOfType<RoadLine>();
        }
        return roadLine.getDistanceAlong(transform.position);
    }
}
