namespace LanroVel.Models
{
    /// <summary>
    /// Permissions a user may hold; administrators hold all.
    /// </summary>
    public enum Permissions
    {
        DELETE_DATA,
        SIGN_DATA
    }
}
