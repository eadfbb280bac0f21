namespace LanroVel.Consts
{
    /// <summary>
    /// The kind of a value in the compact records (Public.TryRecordValue).
    /// </summary>
    public enum ERecordType
    {
        InternalTemp,
        ExternalTemp,
        InternalHumi
    }
}
