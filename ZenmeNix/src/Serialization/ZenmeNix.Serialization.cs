#region Using Directives
using System;
using System.Xml;
using System.Xml.Serialization;
#endregion
namespace ZenmeNix.Serialization
{
	#region Helper classes
	/// <summary>
	/// Wrapper class that serializes a convertible type to and from a string
	/// </summary>
	/// <remarks>
	/// Serializable class containing the string name of the convertible type
	/// and its string value. It is created from a valid object, but it can be
	/// also default constructed and de-serialized.
	/// </remarks>
	[Serializable()]
	public class ConvertibleTypeWrapper
	{
		private object m_obj = null;
		private System.ComponentModel.TypeConverter m_tc;

		/// <summary>
		/// Default constructor required by the serializer.
		/// </summary>
		public ConvertibleTypeWrapper()
		{
		}

		/// <summary>
		/// A constructor accepting a valid convertible instance.
		/// </summary>
		/// <param name="o">The Convertible instance</param>
		public ConvertibleTypeWrapper(object o)
		{
			m_obj = o;
			// Picks the converter for the instance's runtime type.
			m_tc = System.ComponentModel.TypeDescriptor.GetConverter(m_obj);
		}

		/// <summary>
		/// Gets or sets the fully qualified name of the contained type from a string.
		/// </summary>
		/// <remarks>
		/// When you request the type name from an object, it returns 
		/// the fully qualified string name of the type, along with the
		/// version, culture, and public key token of the assembly of 
		/// which the type is a member.
		/// When you set the name, the type object is created from the string,
		/// and the TypeConverter is set according to the type.
		/// </remarks>
		[XmlAttribute("ActualType")]
		public string TypeName
		{
			get
			{
				// Needs a wrapped object; m_obj is null after default construction until Value is
				// set.
				return m_obj.GetType().AssemblyQualifiedName;
			}
			set
			{
				// Only the converter is replaced here; m_obj keeps its old value until Value is
				// assigned. If the name cannot be resolved, Type.GetType returns null and
				// GetConverter throws.
				m_tc = System.ComponentModel.TypeDescriptor.GetConverter(Type.GetType(value));
			}
		}

		/// <summary>
		/// Gets or sets the serialized value of the object.
		/// </summary>
		/// <remarks>
		/// When you request the value of the encapsulated object, it is
		/// converted to a string by the appropriate TypeConvertor and
		/// then returned. When you set the state of the object from a string,
		/// the object is set through the morphism provided by the TypeConverter.
		/// </remarks>
		/// <value>The value of the contained object as a string.</value>
		[XmlText]
		public string Value
		{
			get
			{
				return m_tc.ConvertToString(m_obj);
			}
			set
			{
				// Relies on m_tc already being set, by the object constructor or by assigning
				// TypeName, so ActualType must be read before the text value; otherwise m_tc is
				// null.
				m_obj = m_tc.ConvertFromString(value);
			}
		}

		/// <summary>
		/// Property returns the wrapped object.
		/// </summary>
		public object WrappedObject
		{
			get
			{
				return m_obj;
			}
		}
	}
	#endregion

}
