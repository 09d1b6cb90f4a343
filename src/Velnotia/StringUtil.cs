/*
 * Formats seconds as minutes, two-digit seconds and two-digit hundredths, so 65.5 gives 1:05:50.
 */
using UnityEngine;

namespace Velnotia
{
    public class StringUtil
    {
        public static string formatTime(float time)
        {
            return (int)(time / 60) + ":" + ((int)(time % 60)).ToString("D2") + ":" + ((int)(time * 100) % 100).ToString("D2");
        }
    } 
}
