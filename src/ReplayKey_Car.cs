using System.Xml.Serialization;

/// <summary>
/// One replay keyframe of the player's car. Rotation is packed into three bytes and the analog
/// inputs into sbytes (see ReplayUtilities).
/// </summary>
[System.Serializable]
[XmlType("ReplayKey_Car")]
public struct ReplayKey_Car
{
    public int frame;
    public Vector3Serializer position;
    public Vector3Serializer velocity;
    public RotationApproximate rotation;
    public sbyte throttleInput;
    public sbyte brakeInput;
    public sbyte steeringInput;
    public bool handbrakeInput;
    public byte gear;
    public bool resetCarThisFrame;
}
