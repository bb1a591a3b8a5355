/*
 * Stores a string key with an object value so the pair can go through XmlSerializer. Reading Value
 * wraps the stored object by type. A Color goes in ConvertibleTypeWrapper and an array in
 * ObjectWrapper. Any other object is returned as is if a trial XML serialization succeeds; if not,
 * it is wrapped in one of the two, chosen by its string converter. ObjectWrapper carries an object
 * as base64 BinaryFormatter text. Setting Value strips either wrapper, and WrappedValue reads the
 * stored object without wrapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ZenmeNix.Serialization
{
    [Serializable()]
    public class ObjectWrapper
    {
        /// <summary>
        /// The public parameterless constructor lets XmlSerializer create the wrapper before it
        /// assigns SerializedObject.
        /// </summary>
        public ObjectWrapper()
        {

        }
        public ObjectWrapper(Object o)
        {
            m_obj = o;
        }

        private Object m_obj = null;

        [XmlText]
        public string SerializedObject
        {
            get
            {
                // Binary-serializes the held object and returns the bytes as base64, which XmlText
                // writes as the element's text.
                var formatter = new BinaryFormatter();
                var stream = new MemoryStream();
                formatter.Serialize(stream, m_obj);
                return Convert.ToBase64String(stream.GetBuffer());
            }
            set
            {
                // Decodes the base64 text and replaces the held object with the deserialized
                // result.
                var formatter = new BinaryFormatter();
                var stream = new MemoryStream(Convert.FromBase64String(value));

                m_obj = formatter.Deserialize(stream);
            }

        }

        public object WrapperObject
        {
            get
            {
                return m_obj;
            }
        }
    }

    [Serializable()]
    public class KVP
    {
        public KVP(KeyValuePair<string, object> p)
        {
            m_key = p.Key;
            m_value = p.Value;
        }

        public KVP()
        {
        }
        private string m_key = null;

        public string Key
        {
            get { return m_key; }
            set { m_key = value; }
        }

        private object m_value = null;

        public object Value
        {
            get
            {
                // Null is returned unwrapped, so assigning it back stores null again.
                if (m_value == null)
                {
                    return m_value;
                }
                else if (m_value is Color)
                {
                    return new ConvertibleTypeWrapper((Color)m_value);
                }
                else if (m_value is Array)
                {
                    return new ZenmeNix.Serialization.ObjectWrapper(m_value);
                }
                else
                {
                    // Serializes into a discarded StringBuilder only to test whether XmlSerializer
                    // accepts the runtime type; on success the raw value is returned, for example
                    // a string or int.
                    try
                    {
                        StringBuilder builder = new StringBuilder();
                        XmlWriter xtw = XmlWriter.Create(builder);
                        XmlSerializer writer = new XmlSerializer(m_value.GetType());
                        writer.Serialize(xtw, m_value);
                        return m_value;

                    }
                    catch (Exception)
                    {
                        // Falls back by converter: a type that converts both to and from string
                        // gets ConvertibleTypeWrapper, and anything else is binary-wrapped in
                        // ObjectWrapper.
                        if (TypeDescriptor.GetConverter(m_value).CanConvertFrom(typeof(string)) && TypeDescriptor.GetConverter(m_value).CanConvertTo(typeof(string)))
                        {
                            return new ConvertibleTypeWrapper(m_value);
                        }
                        else
                        {
                            return new ZenmeNix.Serialization.ObjectWrapper(m_value);
                        }
                    }

                }
            }
            set
            {
                // Unwraps values produced by the getter, so m_value holds the inner object rather
                // than the wrapper.
                if (value == null)
                {
                    m_value = value;
                }
                else if (value is ConvertibleTypeWrapper)
                {
                    m_value = ((ConvertibleTypeWrapper)value).WrappedObject;
                }
                else if (value is ZenmeNix.Serialization.ObjectWrapper)
                {
                    m_value = ((ZenmeNix.Serialization.ObjectWrapper)value).WrapperObject;
                }
                else
                {
                    m_value = value;
                }
            }
        }
        /// <summary>
        /// This property is for internal use.  It returns the actual value object, not a wrapped object
        /// </summary>
        public object WrappedValue
        {
            get
            {
                return m_value;
            }
        }
    }
}
