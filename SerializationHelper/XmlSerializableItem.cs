using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace SerializationHelper
{
	/// <summary>
	/// Abstract base class which gives a deriving class serialization to and from XML through XmlSerializer.
	/// </summary>
	/// <typeparam name="T">The class deriving from XmlSerializableItem.</typeparam>
	public abstract class XmlSerializableItem<T>
	{
		#region Serialization

		/// <summary>
		/// Serializes this instance to an XML string, which begins with a declaration of UTF-16 encoding.
		/// </summary>
		/// <exception cref="InvalidOperationException">XmlSerializer cannot serialize the type of this instance.</exception>
		public string ToXml()
		{
			try
			{
				using( StringWriter w = new StringWriter() )
				{
					new XmlSerializer( this.GetType() ).Serialize( w, this );
					return w.ToString();
				}
			}
			catch( InvalidOperationException x )
			{
				throw new InvalidOperationException( "Error serializing " + this.GetType().Name + " to XML", x );
			}
		}

		/// <summary>
		/// Writes the XML of this instance to a file, in the UTF-16 encoding that its declaration names.
		/// </summary>
		public void SaveXml( string fileName )
		{
			File.WriteAllText( fileName, ToXml(), Encoding.Unicode );
		}

		#endregion

		#region Deserialization

		/// <summary>
		/// Deserializes an XML string to an instance of T.
		/// </summary>
		/// <exception cref="InvalidDataException">The string is not the XML of an instance of T.</exception>
		public static T FromXml( string xml )
		{
			try
			{
				using( StringReader r = new StringReader( xml ) )
				{
					return (T)new XmlSerializer( typeof( T ) ).Deserialize( r );
				}
			}
			catch( InvalidOperationException x )
			{
				throw new InvalidDataException(
					"XmlSerializableItem.FromXml was unable to deserialize an XML string to an instance of the type "
					+ typeof( T ).ToString()
					+ ". "
					+ Environment.NewLine
					+ Environment.NewLine
					+ "This could mean the XML string is corrupt, or it could mean you are trying to deserialize an XML string which is a representation of a completely different System.Type.",
					x );
			}
		}

		/// <summary>
		/// Reads a file written by SaveXml and deserializes its XML to an instance of T.
		/// </summary>
		public static T LoadXml( string fileName )
		{
			return FromXml( File.ReadAllText( fileName ) );
		}

		#endregion

		#region Utilities

		/// <summary>
		/// Deliberately does nothing with the value given, so a caller can show that leaving it unused is meant.
		/// </summary>
		public void Ignore( object value )
		{ }

		#endregion
	}
}
