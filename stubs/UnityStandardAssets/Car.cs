// Stand-in for Standard Assets' car scripts (CarController, CarUserControl, CarAudio): a car that drives along its heading.
using System;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarController : MonoBehaviour
    {
        const float MaxSteerAngle = 25f;
        const float WheelBase = 2.6f;
        const float MetresPerSecondPerMph = 0.44704f;
        const float TorquePerMphPerSecond = 10f;
        const float BrakeMphPerSecond = 40f;

        public float m_Topspeed = 150f;
        public float m_FullTorqueOverAllWheels = 2500f;

        float speed;

        /// <summary>
        /// Miles per hour.
        /// </summary>
        public float CurrentSpeed { get { return speed; } }

        /// <summary>
        /// Gains speed from the torque up to m_Topspeed, brakes on a negative footbrake, and turns by the
        /// steering as a car of this wheel base would.
        /// </summary>
        public void Move(float steering, float accel, float footbrake, float handbrake)
        {
            steering = Mathf.Clamp(steering, -1, 1);
            accel = Mathf.Clamp(accel, 0, 1);
            footbrake = -Mathf.Clamp(footbrake, -1, 0);
            speed += (accel * m_FullTorqueOverAllWheels / TorquePerMphPerSecond - footbrake * BrakeMphPerSecond) * Time.deltaTime;
            speed = Mathf.Clamp(speed, 0, m_Topspeed);
            float metres = speed * MetresPerSecondPerMph * Time.deltaTime;
            double wheelAngle = steering * MaxSteerAngle * Math.PI / 180;
            transform.Rotate(Vector3.up, (float)(metres * Math.Tan(wheelAngle) / WheelBase * 180 / Math.PI));
            transform.position += transform.forward * metres;
        }
    }

    /// <summary>
    /// Drives its car from the "Horizontal" and "Vertical" axes.
    /// </summary>
    [RequireComponent(typeof(CarController))]
    public class CarUserControl : MonoBehaviour
    {
        CarController car;

        void Awake()
        {
            car = GetComponent<CarController>();
        }

        void Update()
        {
            float h = CrossPlatformInputManager.GetAxis("Horizontal");
            float v = CrossPlatformInputManager.GetAxis("Vertical");
            car.Move(h, v, v, 0f);
        }
    }

    public class CarAudio : MonoBehaviour
    {
        public static float globalVolumeMultiplier = 1f;
    }
}
