// Stand-in for the standard assets' cross-platform input: hands on to the Input stand-in's axes.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) => Input.axes.GetValueOrDefault(name);
    }
}
