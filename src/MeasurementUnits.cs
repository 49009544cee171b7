namespace WindowsFormsApplication1
{
    /// <summary>
    /// The units that Decode_hart_command maps a reply's unit code to.
    /// </summary>
    public enum MeasurementUnits
    {
        PressInHg,
        PressmmHg,
        PressPa,
        PressmbarA,
        PressAtm
    }
}
