namespace LanroVel.Consts
{
    /// <summary>
    /// The fields of one entry of a logger's operation history (Parameters.GeographicInfos).
    /// </summary>
    public enum EGeoParameters
    {
        UserName,
        Operation,
        Time,
        Location
    }

    public static partial class Public
    {
        /// <summary>
        /// One field of an operation-history entry "user,operation,time,location"; the location
        /// is the rest of the text, commas and all. "" when the entry has no such field.
        /// </summary>
        public static string ParseGeoParameter(string geoInfo, EGeoParameters parameter)
        {
            string[] fields = (geoInfo ?? "").Split(new char[] { ',' }, 4);
            return (int)parameter < fields.Length ? fields[(int)parameter].Trim() : "";
        }
    }
}
