/*
 * Holds a mutable pair of an integer key and a boolean value.
 */
namespace Domain
{
    public class IntBoolKeyValuePair
    {
        public int Key { get; set; }
        public bool Value { get; set; }

        public IntBoolKeyValuePair(int key, bool value)
        {
            Key = key;
            Value = value;
        }
    }
}
