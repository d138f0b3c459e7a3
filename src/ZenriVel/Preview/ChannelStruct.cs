/*
 * A struct compares all four fields for equality, so PreviewClass keys a dictionary by it to spot
 * one channel used by two props.
 */
using ZenriVel.DotNetShared;

namespace ZenriVel.Preview;

// One output channel: device type, network, unit (or universe) and circuit.
public struct ChannelStruct(LORDeviceType deviceType, int networkNumber, int unitNumber, int circuit)
{
    public LORDeviceType DeviceType { get; set; } = deviceType;
    public int NetworkNumber { get; set; } = networkNumber;
    public int UnitNumber { get; set; } = unitNumber;
    public int Circuit { get; set; } = circuit;

    /// <summary>
    /// LOR channels print network-unit-circuit with the unit as two hex digits: network 1, unit 10,
    /// circuit 5 gives "1-0A-5".
    /// </summary>
    public override readonly string ToString() => DeviceType == LORDeviceType.LOR
        ? $"{NetworkNumber}-{UnitNumber:X2}-{Circuit}"
        : $"{DeviceType} {UnitNumber}-{Circuit}";
}
