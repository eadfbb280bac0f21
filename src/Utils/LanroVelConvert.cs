namespace LanroVel.Utils
{
    /// <summary>
    /// Holds no members.
    /// </summary>
    class LanroVelConvert
    {
    }
}
