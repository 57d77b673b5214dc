/*
 * Carries an operation's outcome: a success flag, a message, one typed primary result and a
 * dictionary of extra named values. Through IXmlSerializable it writes and reads its own XML, with
 * each Result entry recording its value's runtime type name so ReadXml can rebuild it. ReadXml
 * expects exactly the layout and order that WriteXml produces.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml;


namespace RCSidekick.Dto
{
    [Serializable]
    public class ResultDto<T> : IXmlSerializable
    {
        public bool Success { get; set; }
        public string PrimaryMessage { get; set; }
        public T PrimaryResult { get; set; }
        public IDictionary<string, object> Result { get; set; }

        public ResultDto()
        {
            Success = false;
            PrimaryMessage = "";
            Result = new Dictionary<string, object>();
        }

        /// <summary>
        /// ex must be non-null; only its message and one level of inner message are kept, under the
        /// keys Exception and Inner Exception.
        /// </summary>
        public ResultDto(string primaryMessage, Exception ex)
        {
            Success = false;
            PrimaryMessage = primaryMessage;
            Result = new Dictionary<string, object>();
            Result.Add("Exception", ex.Message);

            if (ex.InnerException != null)
            {
                Result.Add("Inner Exception", ex.InnerException.Message);
            }
        }

        public string ResultString(string key)
        {
            // A missing key throws KeyNotFoundException; a key holding null gives an empty string.
            object value = Result[key];
            if (value == null)
            {
                return "";
            }
            return value.ToString();
        }

        public XmlSchema GetSchema()
        {
            return (null);
        }

        public void ReadXml(XmlReader reader)
        {
            //start at "ResultDto"
            reader.Read();
            // The Read before this steps off the wrapper's start tag, so the last ReadEndElement
            // closes that wrapper.
            reader.ReadStartElement("ResultDto");

            Success = reader.ReadElementContentAsBoolean("Success", "");
            PrimaryMessage = reader.ReadElementString("PrimaryMessage");

            reader.ReadStartElement("PrimaryResult");  // start at "PrimaryResult"
            // T must be a type XmlSerializer can handle; its root element sits directly inside
            // PrimaryResult.
            XmlSerializer valueSerializer = new XmlSerializer(typeof (T));
            PrimaryResult = (T) valueSerializer.Deserialize(reader);
            reader.ReadEndElement(); // End of "PrimaryResult"

            // An empty Result is one empty element, with no end tag of its own.
            reader.MoveToContent();
            // For an empty Result, ReadStartElement consumes the whole element and the loop stops
            // at ResultDto's end tag, so this flag skips an end read that would take that tag.
            bool emptyResult = reader.IsEmptyElement;
            reader.ReadStartElement("Result"); // Start at "Result"

            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("Entry"); // Start at "Entry"

                // GetAttribute reads FullType from the node after Key, which must be the Value
                // start tag.
                string key = reader.ReadElementString("Key");
                string typeString = reader.GetAttribute("FullType");
                object value = null;

                if (typeString == null)
                {
                    // A null value is an empty Value element without a type.
                    reader.Skip();
                }
                else
                {
                    reader.ReadStartElement("Value"); // Start at "Value"
                    // FullName has no assembly name, so Type.GetType finds the type only in the
                    // executing assembly or the core library.
                    Type resultType = Type.GetType(typeString);
                    // Value wraps the element XmlSerializer wrote, named after the type, for
                    // example string; reader.Name passes that name so its text converts to
                    // resultType.
                    value = reader.ReadElementContentAs(resultType, null, reader.Name, "");
                    reader.ReadEndElement();
                }

                reader.ReadEndElement();
                reader.MoveToContent();
                Result.Add(key, value);
            }

            if (!emptyResult)
            {
                reader.ReadEndElement(); // End of "Result"
            }
            reader.ReadEndElement(); // End of "ResultDto"
            reader.ReadEndElement(); // End of the element that holds this object
        }

        public void WriteXml(XmlWriter writer)
        {
            // The caller has already opened the wrapper element, so this nests the ResultDto level
            // that ReadXml steps into.
            writer.WriteStartElement("ResultDto");

            writer.WriteStartElement("Success");
            writer.WriteValue(Success);
            writer.WriteEndElement();
            // PrimaryMessage must be non-null here.
            writer.WriteElementString("PrimaryMessage", PrimaryMessage.ToString());


            writer.WriteStartElement("PrimaryResult");
            var primaryResultSerializer = new XmlSerializer(typeof (T));
            primaryResultSerializer.Serialize(writer, PrimaryResult);
            writer.WriteEndElement();

            writer.WriteStartElement("Result");

            foreach (string key in Result.Keys)
            {
                writer.WriteStartElement("Entry");
                writer.WriteElementString("Key", key);
                writer.WriteStartElement("Value");
                object value = Result[key];
                // Writes each value's runtime type name so ReadXml can rebuild it; a null value is
                // an empty Value element without a type.
                if (value != null)
                {
                    // Attributes must be written before content, so FullType, for example
                    // System.String, comes ahead of the serialized value.
                    writer.WriteAttributeString("FullType", Result[key].GetType().FullName);

                    Type resultType = value.GetType();

                    var serializer = new XmlSerializer(resultType);
                    serializer.Serialize(writer, value);
                }

                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            // Closes Result and the inner ResultDto; the wrapper is left for the caller.
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
