namespace CalriRix.Models
{
    /// <summary>
    /// Pairs an integer Key with a string Value and has no serialization attributes.
    /// </summary>
    public class PickerCustom
    {
        public int Key { get; set; }

        public string Value { get; set; }
    }
}
