namespace LanroVel.WPF.Data
{
    /// <summary>
    /// Holds the entry type used to fill combo boxes.
    /// </summary>
    public class ComBoxItemSource
    {
        public class ComboxItem
        {
            /// <summary>
            /// A nullable identifier lets an entry carry no value.
            /// </summary>
            public int? ID { get; set; }
            public string Name { get; set; }
        }
    }
}
