using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    /// <summary>
    /// Drives its car along the RoadLine at full throttle, steering toward the line's point lookAhead metres further
    /// on, and brakes to a stop at the line's end.
    /// </summary>
    [RequireComponent(typeof(CarController))]
    public class MyCarAIControl : MonoBehaviour
    {
        public float lookAhead = 20f;

        /// <summary>
        /// A heading this many degrees off the target steers fully.
        /// </summary>
        public float fullSteerAngle = 30f;

        private CarController carController;
        private RoadLine roadLine;

        void Start()
        {
            carController = GetComponent<CarController>();
            roadLine = FindObjectOfType<RoadLine>();
        }

        void Update()
        {
            float along = roadLine.getDistanceAlong(transform.position);
            if (along >= roadLine.getLength())
            {
                carController.Move(0f, 0f, -1f, 0f);
                return;
            }

            Vector3 target = Quaternion.Inverse(transform.rotation) * (roadLine.getPointAt(along + lookAhead) - transform.position);
            float angle = (float)(System.Math.Atan2(target.x, target.z) * 180 / System.Math.PI);
            carController.Move(Mathf.Clamp(angle / fullSteerAngle, -1f, 1f), 1f, 1f, 0f);
        }
    }
}
