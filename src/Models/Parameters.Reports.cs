namespace LanroVel.Models
{
    public partial class Parameters
    {
        /// <summary>
        /// AlarmModeTempValue: 0 no alarm, 1 one upper and one lower temperature limit, 2 the
        /// three upper and lower temperature limits with the humidity limits (DataFactory writes
        /// the alarm bits by these values).
        /// </summary>
        public enum AlarmModes
        {
            TEMP = 1,
            TEMP_OR_HUMI = 2
        }

        /// <summary>
        /// ModelValue of the models the reports single out.
        /// </summary>
        public enum Models
        {
            EU4C_LARGE_1P = 53256
        }
    }
}
