/*
 * Lists water quality levels, numbered so that higher quality has the larger value.
 */
using UnityEngine;

/////////////////////////  WATER QUALITY  /////////////////////////
public enum WaterQuality
{
    High = 2,
    Medium = 1,
    Low = 0
}
