/*
 * Converts an element dictionary to UTF-8 XML bytes and back. When writing, each non-null value
 * gets a one-letter type code from TypeCode and culture-invariant text from ValueText. When
 * reading, each child element's text is parsed back through ValueOf according to that code. Only
 * the mapped types survive the round trip exactly: short, byte and enums come back as int, float
 * comes back as double, and any other type comes back as its invariant text. Null elements are not
 * written, so the reader sees them as absent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace GarleRo.SYBEDOR.ALL.ABase
{
    /// <summary>
    /// 记录的传输格式：一条记录是元素字典，写成 UTF-8 的 XML
    /// &lt;Robj&gt;&lt;E N="列名" T="类型"&gt;值&lt;/E&gt;…&lt;/Robj&gt;（值为 null 的元素不写）。
    /// 类型：s 文本，i 整数，l 长整数，m 小数，f 浮点，b 布尔，d 日期时间，x 字节（Base64）。
    /// 客户端与服务端编译同一个文件。
    /// </summary>
    public class SerializerWise
    {
        /// <summary>
        /// The constructor is private, so instances come only from GetWise, which creates a new one
        /// on each call.
        /// </summary>
        private SerializerWise(string clientTechnic)
        {
            ClientTechnic = clientTechnic;
        }

        public string ClientTechnic { get; private set; }

        public static SerializerWise GetWise(string clientTechnic)
        {
            return new SerializerWise(clientTechnic);
        }

        public byte[] ElementdictToXmlstream(IDictionary<string, object> elements)
        {
            MemoryStream stream = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            // UTF-8 is written without a byte order mark.
            settings.Encoding = new UTF8Encoding(false);
            // Line breaks in values are written as character references, so the parser returns
            // them unchanged instead of normalizing CR LF to LF.
            settings.NewLineHandling = NewLineHandling.Entitize;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("Robj");
                foreach (KeyValuePair<string, object> item in elements)
                {
                    if (item.Value == null || item.Value is DBNull)
                    {
                        continue;
                    }
                    writer.WriteStartElement("E");
                    writer.WriteAttributeString("N", item.Key);
                    writer.WriteAttributeString("T", TypeCode(item.Value));
                    writer.WriteString(ValueText(item.Value));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            // The array is taken after the using block closes the writer, which flushes any
            // buffered output into the stream.
            return stream.ToArray();
        }

        public Dictionary<string, object> ElementdictFormXmlstream(byte[] data)
        {
            Dictionary<string, object> elements = new Dictionary<string, object>();
            XmlDocument document = new XmlDocument();
            using (MemoryStream stream = new MemoryStream(data))
            {
                document.Load(stream);
            }
            foreach (XmlElement item in document.DocumentElement.ChildNodes)
            {
                // If a name occurs more than once, the last element with that name wins.
                elements[item.GetAttribute("N")] = ValueOf(item.GetAttribute("T"), item.InnerText);
            }
            return elements;
        }

        private static string TypeCode(object value)
        {
            // Enums are tested here first so that they take the integer code, matching the integer
            // text ValueText writes for them.
            if (value is int || value is short || value is byte || value is Enum) return "i";
            if (value is long) return "l";
            if (value is decimal) return "m";
            if (value is double || value is float) return "f";
            if (value is bool) return "b";
            if (value is DateTime) return "d";
            if (value is byte[]) return "x";
            return "s";
        }

        private static string ValueText(object value)
        {
            if (value is Enum) return Convert.ToInt32(value).ToString(CultureInfo.InvariantCulture);
            // The round-trip "o" format keeps full tick precision and the DateTimeKind, which
            // ValueOf restores with RoundtripKind.
            if (value is DateTime) return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            // The reader treats only the exact text "true" as true.
            if (value is bool) return (bool)value ? "true" : "false";
            if (value is byte[]) return Convert.ToBase64String((byte[])value);
            // Invariant culture keeps '.' as the decimal separator whatever the machine culture
            // is; for example, 1234.5m is written as "1234.5".
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static object ValueOf(string type, string text)
        {
            switch (type)
            {
                case "i": return int.Parse(text, CultureInfo.InvariantCulture);
                case "l": return long.Parse(text, CultureInfo.InvariantCulture);
                case "m": return decimal.Parse(text, CultureInfo.InvariantCulture);
                case "f": return double.Parse(text, CultureInfo.InvariantCulture);
                case "b": return text == "true";
                case "d": return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                case "x": return Convert.FromBase64String(text);
                // Code "s", any unknown code and a missing T attribute (which reads as "") all
                // return the raw text.
                default: return text;
            }
        }
    }
}
