using System;

namespace LanroVel.Models
{
	/// <summary>
	/// Marked Serializable so readings can be written with the binary or SOAP formatters; renaming
	/// properties changes serialized backing-field names.
	/// </summary>
	[Serializable]
	public class Record
	{
		public DateTime Time { get; set; }
		public float Temp { get; set; }
		public float Hum { get; set; }
		public float ETemp { get; set; }
		public int Mark { get; set; }
		public int Pause { get; set; }
		public int Stop { get; set; }
		public string Illumination { get; set; }
        public float Vibration { get; set; }
	}
}
