// Stand-in for the car physics package: Axles and Axle (the four wheels, brake torque per axle, punctures and spare tyres).
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Axle
{
    public Wheel leftWheel;
    public Wheel rightWheel;
    [SerializeField]
    private float m_BrakeFrictionTorque = 1500f;

    // Setting an axle's brake torque sets it on both of its wheels.
    public float brakeFrictionTorque
    {
        get { return m_BrakeFrictionTorque; }
        set
        {
            m_BrakeFrictionTorque = value;
            if (leftWheel != null)
            {
                leftWheel.brakeFrictionTorque = value;
            }
            if (rightWheel != null)
            {
                rightWheel.brakeFrictionTorque = value;
            }
        }
    }
}

public class Axles : MonoBehaviour
{
    private const int START_SPARE_TIRES = 1;

    public Axle frontAxle = new Axle();
    public Axle rearAxle = new Axle();
    public bool HasLoadedSetup;

    public int SpareTiresLeft { get; private set; } = START_SPARE_TIRES;

    // Front-left, front-right, rear-left, rear-right.
    public Wheel[] allWheels
    {
        get
        {
            List<Wheel> wheels = new List<Wheel>(4);
            foreach (Wheel wheel in new[] { frontAxle.leftWheel, frontAxle.rightWheel, rearAxle.leftWheel, rearAxle.rightWheel })
            {
                if (wheel != null)
                {
                    wheels.Add(wheel);
                }
            }
            return wheels.ToArray();
        }
    }

    public int NumPuncturedTires
    {
        get
        {
            int count = 0;
            foreach (Wheel wheel in allWheels)
            {
                if (wheel.tirePuncture || wheel.tireOffRim)
                {
                    count++;
                }
            }
            return count;
        }
    }

    public void RemoveSpareTireOnPunctureFix()
    {
        SpareTiresLeft = Mathf.Max(0, SpareTiresLeft - 1);
    }

    public void ResetNumSpareTires()
    {
        SpareTiresLeft = START_SPARE_TIRES;
    }
}
