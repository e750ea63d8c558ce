/*
 * A sample item with two integers, a string and a date, serialized through XmlSerializableItem;
 * test fixtures compare its instances with stored XML files.
 */
using System;
using System.Xml.Serialization;

namespace SerializationHelper.NUnit
{
	public class ExampleXmlSerializableItem : XmlSerializableItem<ExampleXmlSerializableItem>
	{
		private int _integerProperty1;
		private int _integerProperty2;
		private string _stringProperty;
		private DateTime _dateTimeProperty;

		/// <summary>
		/// Parameterless constructor for XML deserialization, kept private so other callers must
		/// pass all four values.
		/// </summary>
		private ExampleXmlSerializableItem()
		{ }

		public ExampleXmlSerializableItem(int int1, int int2, string string1, DateTime date1)
		{
			_integerProperty1 = int1;
			_integerProperty2 = int2;
			_stringProperty = string1;
			_dateTimeProperty = date1;
		}

		/// <summary>
		/// Written as an XML attribute of the root element, while the other three properties become
		/// child elements.
		/// </summary>
		[XmlAttribute]
		public int IntegerProperty1
		{ get { return _integerProperty1; } set { _integerProperty1 = value; } }

		public int IntegerProperty2
		{ get { return _integerProperty2; } set { _integerProperty2 = value; } }

		public string StringProperty
		{ get { return _stringProperty; } set { _stringProperty = value; } }

		public DateTime DateTimeProperty
		{ get { return _dateTimeProperty; } set { _dateTimeProperty = value; } }
	}
}
