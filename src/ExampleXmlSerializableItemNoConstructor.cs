/*
 * A sample item with one integer and no parameterless constructor, used to check that serializing
 * such a type fails with an error.
 */
namespace SerializationHelper.NUnit
{
	public class ExampleXmlSerializableItemNoConstructor : XmlSerializableItem<ExampleXmlSerializableItemNoConstructor>
	{
		private int _integerProperty;

		public ExampleXmlSerializableItemNoConstructor(int int1)
		{
			_integerProperty = int1;
		}

		public int IntegerProperty
		{ get { return _integerProperty; } set { _integerProperty = value; } }
	}
}
