/*
 * Two samples build the same model object with fixed values and round-trip it through
 * Newtonsoft.Json, then log a field of the result to the Unity console. The first goes through a
 * JSON string and the second through BSON bytes held in a MemoryStream. Neither sample keeps state
 * between calls.
 */
namespace RenleRa.Json.Examples
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Bson;
    using UnityEngine;

    public class JNSimpleObjectSample
    {
        public JNSimpleObjectSample() { }

        public void Sample()
        {
            JNSimpleObjectModel newObject = new JNSimpleObjectModel
            {
                IntValue = 5,
                FloatValue = 4.98f,
                StringValue = "Simple Object",
                IntList = new List<int> { 4, 7, 25, 34 },
                ObjectType = JNObjectType.BaseClass
            };

            // The JSON string is read straight back into a new instance, so the logged
            // IntList.Count is 4 when the list survives the round trip.
            string json = JsonConvert.SerializeObject(newObject);

            JNSimpleObjectModel deserialized = JsonConvert.DeserializeObject<JNSimpleObjectModel>(json);
            Debug.Log(deserialized.IntList.Count);
        }
    }

    /// <summary>
    /// Bson Example
    /// 
    /// This is JSON Serialization much inside of a byte array
    /// This is potentially useful for web requests
    /// </summary>
    public class JNBsonSample
    {
        public JNBsonSample() { }

        //basic example of converting json to bson
        public void Sample()
        {
            JNSimpleObjectModel newObject = new JNSimpleObjectModel
            {
                IntValue = 5,
                FloatValue = 4.98f,
                StringValue = "Simple Object",
                IntList = new List<int> { 4, 7, 25, 34 },
                ObjectType = JNObjectType.BaseClass
            };

            byte[] data;
            // The writer's using block ends before ToArray, so the writer has finished writing by
            // the time the bytes are copied. MemoryStream.ToArray still returns the contents after
            // the stream is closed.
            using (MemoryStream ms = new MemoryStream ())
            {
                using (BsonWriter writer = new BsonWriter(ms))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Serialize(writer, newObject);
                }

                data = ms.ToArray();

                //great place to send a web request
                Debug.Log (Convert.ToBase64String (data));
            }

            // A second stream over the same byte array feeds the BsonReader, which rebuilds the
            // model from the root BSON document.
            using (MemoryStream ms = new MemoryStream(data))
            {
                using (BsonReader reader = new BsonReader(ms))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    JNSimpleObjectModel deserialized = serializer.Deserialize<JNSimpleObjectModel>(reader);
                    // A null result is skipped rather than dereferenced when logging.
                    if (deserialized != null)
                        Debug.Log(deserialized.StringValue);
                }
            }
        }
    }
}
