/*
 * Enumerates the outcomes a dialog can report, each with a fixed integer value.
 */
using UnityEngine;

/////////////////////////  APP RATER  /////////////////////////
public enum MNDialogResult
{
    YES = 0,
    NO = 1,
    RATED = 2,
    REMIND = 3,
    DECLINED = 4,
    CLOSED = 5
}
