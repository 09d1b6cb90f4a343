// Stand-in for Standard Assets' CrossPlatformInputManager: named virtual axes that input scripts register and set.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, VirtualAxis> axes = new Dictionary<string, VirtualAxis>();

        public static void RegisterVirtualAxis(VirtualAxis axis)
        {
            if (axes.ContainsKey(axis.name)) Debug.LogError("There is already a virtual axis named " + axis.name + " registered.");
            else axes.Add(axis.name, axis);
        }

        /// <summary>
        /// 0 while no axis of that name is registered.
        /// </summary>
        public static float GetAxis(string name)
        {
            VirtualAxis axis;
            return axes.TryGetValue(name, out axis) ? axis.value : 0f;
        }

        public class VirtualAxis
        {
            public readonly string name;
            internal float value;

            public VirtualAxis(string name) { this.name = name; }

            public void Update(float value) { this.value = value; }

            public void Remove()
            {
                VirtualAxis registered;
                // This removes only this instance, whereas Standard Assets removes whatever axis
                // is registered under the name.
                if (axes.TryGetValue(name, out registered) && registered == this) axes.Remove(name);
            }
        }
    }
}
