using System;
using System.Xml;
using NUnit.Framework;

namespace NUnit.Extensions
{
	/// <summary>
	/// Assertions about XML strings.
	/// </summary>
	public static class XmlAssert
	{
		/// <summary>
		/// Fails unless both strings hold the same elements, attributes and text; layout does not count, as both are
		/// parsed without their insignificant white space, and the attributes of each element sorted by name, before
		/// their root elements are compared.
		/// </summary>
		public static void ContentsAreSame( string expected, string actual, string message )
		{
			Assert.AreEqual( RootElement( expected ), RootElement( actual ), message );
		}

		private static string RootElement( string xml )
		{
			XmlDocument d = new XmlDocument();
			d.LoadXml( xml );
			foreach( XmlElement e in d.SelectNodes( "//*" ) )
			{
				XmlAttribute[] attributes = new XmlAttribute[e.Attributes.Count];
				e.Attributes.CopyTo( attributes, 0 );
				Array.Sort( attributes, ( a, b ) => string.CompareOrdinal( a.Name, b.Name ) );
				e.Attributes.RemoveAll();
				foreach( XmlAttribute a in attributes )
				{
					e.Attributes.Append( a );
				}
			}
			return d.DocumentElement.OuterXml;
		}
	}
}
