/*
 * Generic result envelope holding a success flag, a message, one typed primary result and a keyed
 * bag of extra values, written and read as custom XML. WriteXml emits ResultDto with Success,
 * PrimaryMessage, PrimaryResult through an XmlSerializer for T, then Result as Entry elements
 * holding a Key and a Value that carries the value's full type name. ReadXml walks that exact
 * sequence in the same order, plus one enclosing wrapper element, so the two methods have to
 * change together.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RCSidekick.Core.Dto
{
    [Serializable]
    public class ResultDto<T> : IXmlSerializable
    {

        public bool Success { get; set; }
        public string PrimaryMessage { get; set; }
        public T PrimaryResult { get; set; }
        /// <summary>
        /// ReadXml rebuilds each value with ReadElementContentAs, which suits simple values such as
        /// strings and numbers.
        /// </summary>
        public IDictionary<string, object> Result { get; set; }

        /// <summary>
        /// Starts as a failed result with an empty message and an empty Dictionary, so Result is
        /// non-null from the start.
        /// </summary>
        public ResultDto()
        {
            Success = false;
            PrimaryMessage = "";
            Result = new Dictionary<string, object>();
        }

        /// <summary>
        /// Result gets the exception message under "Exception" and, only when present, the first
        /// inner exception's message under "Inner Exception"; deeper ones are not recorded.
        /// PrimaryResult stays default(T).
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


        /// <summary>
        /// Uses the indexer, so with the default Dictionary a missing key throws
        /// KeyNotFoundException. A stored null gives "", and any other value gives its ToString
        /// text, e.g. 5 becomes "5".
        /// </summary>
        public string ResultString(string key)
        {
            var value = this.Result[key];

            return value == default(object) ? "" : value.ToString();
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Starts with the reader on the enclosing wrapper element; the first Read steps inside it
        /// so ReadStartElement can find ResultDto.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            reader.Read();

            reader.ReadStartElement("ResultDto");

            // Parses the text as an xml boolean, matching the true or false that WriteValue(bool)
            // writes.
            Success = reader.ReadElementContentAsBoolean("Success", "");

            PrimaryMessage = reader.ReadElementString("PrimaryMessage");

            reader.ReadStartElement("PrimaryResult");

            var primarySer = new XmlSerializer(typeof(T));

            PrimaryResult = (T)primarySer.Deserialize(reader);

            reader.ReadEndElement();


            // An empty Result is one empty element, with no closing tag of its own.
            reader.MoveToContent();
            // Must be read before ReadStartElement consumes the tag, because afterwards the reader
            // can no longer tell whether a closing Result tag follows.
            bool emptyResult = reader.IsEmptyElement;

            reader.ReadStartElement("Result");

            // Loops until an end tag. For an empty Result it stops at once on the ResultDto end
            // tag, which is why emptyResult later skips one ReadEndElement.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("Entry");

                string subElementKey = reader.ReadElementString("Key");

                var subElementType = reader.GetAttribute("FullType");
                object subTypeVal = null;

                if (subElementType == null)
                {
                    // A null value is an empty Value element without a type.
                    reader.Skip();
                }
                else
                {
                    reader.ReadStartElement("Value");

                    // Resolves the written full name; a name without an assembly is found only in
                    // mscorlib or the calling assembly, e.g. System.Int32.
                    Type subElementTypeT = Type.GetType(subElementType);

                    // Reads the element that XmlSerializer wrote inside Value, such as an int
                    // element holding 5, and converts its text to the recorded type; passing
                    // reader.Name accepts whatever that element is called.
                    subTypeVal = reader.ReadElementContentAs(subElementTypeT, null, reader.Name, "");

                    reader.ReadEndElement();
                }

                reader.ReadEndElement();

                // Skips whitespace so the loop test sees the next Entry or the Result end tag.
                reader.MoveToContent();

                // With the default Dictionary, Add throws ArgumentException on a repeated key.
                Result.Add(subElementKey, subTypeVal);
            }

            // Only a non-empty Result has its own end tag to consume.
            if (!emptyResult)
            {
                reader.ReadEndElement();
            }

            // The closing ResultDto and wrapper tags, so the reader ends after this object.
            reader.ReadEndElement();
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("ResultDto");

            writer.WriteStartElement("Success");
            writer.WriteValue(Success);
            writer.WriteEndElement();

            // Expects PrimaryMessage to be non-null, which both constructors ensure.
            writer.WriteElementString("PrimaryMessage", PrimaryMessage.ToString());

            writer.WriteStartElement("PrimaryResult");

            var primarySer = new XmlSerializer(typeof(T));

            primarySer.Serialize(writer, PrimaryResult);

            writer.WriteEndElement();

            writer.WriteStartElement("Result");

            // Entries come out in the dictionary's key order, and ReadXml adds them back in
            // document order.
            foreach (string s in Result.Keys)
            {
                writer.WriteStartElement("Entry");

                writer.WriteElementString("Key", s);

                writer.WriteStartElement("Value");

                // A null value is written as an empty Value element without a type.
                if (Result[s] != null)
                {
                    // The runtime FullName, e.g. System.Int32 for a boxed int, is what ReadXml
                    // later hands to Type.GetType.
                    writer.WriteAttributeString("FullType", Result[s].GetType().FullName);
                    var subObjType = Result[s].GetType();
                    // A serializer per runtime type writes the value as its own root element
                    // inside Value.
                    var subObjSer = new XmlSerializer(subObjType);

                    subObjSer.Serialize(writer, Result[s]);
                }

                writer.WriteEndElement();

                writer.WriteEndElement();
            }

            writer.WriteEndElement();


            writer.WriteEndElement();
        }
    }
}
