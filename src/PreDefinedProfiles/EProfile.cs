namespace LanroVel.PreDefinedProfiles
{
    /// <summary>
    /// The predefined logger profiles (ProfileHelper.LoggerProfileKVs).
    /// </summary>
    public enum EProfile
    {
        COLShipment,
        CRTShipment,
        DFRZShipment,
        FRZShipment
    }
}
