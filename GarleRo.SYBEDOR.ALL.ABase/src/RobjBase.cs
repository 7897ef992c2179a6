/*
 * A reflection-based record base. Its elements are every public instance property that can be both
 * read and written and takes no index. The constructor fills text elements with "". ConvertToDict
 * and ConvertFormDict move values to and from a dictionary keyed by property name, and the
 * Xmlstream pair passes that dictionary through a SerializerWise to get bytes. Equality and
 * hashing use every element. RobjConverter<T> applies these steps to single records and to lists.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GarleRo.SYBEDOR.ALL.ABase
{
    /// <summary>
    /// 记录的基类：记录的元素就是它的公共属性（列名 = 属性名）。
    /// 两条记录类型相同且各元素值相同即相等；未设置的文本元素读作 ""。
    /// </summary>
    public abstract class RobjBase
    {
        /// <summary>
        /// The element list is rebuilt by reflection on every access rather than cached.
        /// </summary>
        private PropertyInfo[] Elements
        {
            get
            {
                List<PropertyInfo> list = new List<PropertyInfo>();
                foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Read-only properties, write-only properties and indexers are excluded.
                    if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    {
                        list.Add(property);
                    }
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Runs before a derived constructor body, so unset text elements read "" and never null.
        /// </summary>
        protected RobjBase()
        {
            foreach (PropertyInfo property in Elements)
            {
                if (property.PropertyType == typeof(string))
                {
                    property.SetValue(this, "", null);
                }
            }
        }

        public Dictionary<string, object> ConvertToDict()
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            foreach (PropertyInfo property in Elements)
            {
                dict[property.Name] = property.GetValue(this, null);
            }
            return dict;
        }

        /// <summary>
        /// Elements whose name is not a key keep their current value, and keys that match no
        /// element are ignored; names are matched case-sensitively.
        /// </summary>
        public void ConvertFormDict(Dictionary<string, object> dict)
        {
            foreach (PropertyInfo property in Elements)
            {
                object value;
                if (dict.TryGetValue(property.Name, out value))
                {
                    ElementSet(property, value);
                }
            }
        }

        public void ElementdictFormXmlstream(byte[] data, SerializerWise wise)
        {
            ConvertFormDict(wise.ElementdictFormXmlstream(data));
        }

        public byte[] ElementdictToXmlstream(SerializerWise wise)
        {
            return wise.ElementdictToXmlstream(ConvertToDict());
        }

        public object ElementGet(string column)
        {
            // Unlike Elements, this finds any public property by exact name, including read-only
            // ones; an unknown name returns null.
            PropertyInfo property = GetType().GetProperty(column);
            return property == null ? null : property.GetValue(this, null);
        }

        private void ElementSet(PropertyInfo property, object value)
        {
            // Nullable types are unwrapped so that conversion targets the underlying type; for
            // example, int? becomes int.
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (value == null || value is DBNull)
            {
                // Null and DBNull become "" for text, keeping the no-null-text rule. Other types
                // receive null, which reflection stores as the default value for a non-nullable
                // value type, for example 0.
                value = type == typeof(string) ? "" : null;
            }
            else if (!type.IsInstanceOfType(value))
            {
                // For example, a long 5 written to an int? element becomes int 5, and an int 2
                // written to an enum element becomes that enum's value 2. Convert.ChangeType
                // throws when no conversion exists, for example for the text "abc" going to int.
                value = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
            }
            property.SetValue(this, value, null);
        }

        public override bool Equals(object obj)
        {
            RobjBase other = obj as RobjBase;
            // Types must match exactly, so an instance of a derived class never equals an instance
            // of its base.
            if ((object)other == null || other.GetType() != GetType())
            {
                return false;
            }
            foreach (PropertyInfo property in Elements)
            {
                // The static Equals treats two nulls as equal and otherwise uses the value's own
                // Equals; byte arrays therefore compare by reference, not by content.
                if (!Equals(property.GetValue(this, null), property.GetValue(other, null)))
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            // The hash starts from the type's hash and folds in each element as hash*31 plus the
            // element's hash (0 for null), wrapping on overflow. For a type hash H and elements
            // hashing to 7 and null, the result is (H*31+7)*31.
            int hash = GetType().GetHashCode();
            foreach (PropertyInfo property in Elements)
            {
                object value = property.GetValue(this, null);
                hash = hash * 31 + (value == null ? 0 : value.GetHashCode());
            }
            return hash;
        }

        public static bool operator ==(RobjBase a, RobjBase b)
        {
            // The casts to object avoid calling this operator again; two nulls are equal, and null
            // never equals an instance.
            return (object)a == null ? (object)b == null : a.Equals(b);
        }

        public static bool operator !=(RobjBase a, RobjBase b)
        {
            return !(a == b);
        }
    }

    /// <summary>
    /// 记录与传输字节之间的转换：一条记录是 byte[]，一个列表是 byte[][]
    /// </summary>
    public static class RobjConverter<T> where T : RobjBase, new()
    {
        public static T FormXmlstream(byte[] data, SerializerWise wise)
        {
            // Null or empty bytes give a null record, not an empty one.
            if (data == null || data.Length == 0)
            {
                return null;
            }
            T robj = new T();
            robj.ElementdictFormXmlstream(data, wise);
            return robj;
        }

        public static List<T> FormXmlstream(byte[][] data, SerializerWise wise)
        {
            List<T> list = new List<T>();
            // A null array gives an empty list, while a null or empty item adds a null entry so
            // that positions match the input.
            foreach (byte[] item in data ?? new byte[0][])
            {
                list.Add(FormXmlstream(item, wise));
            }
            return list;
        }

        public static byte[] ToXmlstream(T robj, SerializerWise wise)
        {
            return robj.ElementdictToXmlstream(wise);
        }

        public static List<byte[]> ToXmlstream(List<T> robjs, SerializerWise wise)
        {
            return robjs.ConvertAll(robj => ToXmlstream(robj, wise));
        }

        public static byte[][] ToXmlstream(List<byte[]> data, SerializerWise wise)
        {
            // The wise argument is not read here; the list is only copied to an array.
            return data.ToArray();
        }
    }
}
