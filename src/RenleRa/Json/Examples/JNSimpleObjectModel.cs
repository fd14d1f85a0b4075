namespace RenleRa.Json.Examples
{
    using System.Collections.Generic;

    public enum JNObjectType
    {
        BaseClass
    }

    public class JNSimpleObjectModel
    {
        public int IntValue { get; set; }
        public float FloatValue { get; set; }
        public string StringValue { get; set; }
        public List<int> IntList { get; set; }
        public JNObjectType ObjectType { get; set; }
    }
}
