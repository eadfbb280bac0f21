using System;

namespace LanroVel.Models
{
	/// <summary>
	/// Serializable for the same formatters; ID and Value are the only persisted state.
	/// </summary>
	[Serializable]
	public class Shock
	{
		public int ID { get; set; }
		public float Value { get; set; }
	}
}
