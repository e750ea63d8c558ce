/*
 * Two NUnit fixtures run the shared serialization tests from XmlSerializableItemTestBase. The
 * first supplies two sample items, each matched by position to a stored XML file. The second uses
 * a type without a parameterless constructor. It supplies no instances and overrides all six
 * inherited tests, so only ToXml does real work, and that test expects an
 * InvalidOperationException.
 */
using System;
using System.Collections.ObjectModel;
using NUnit.Framework;

namespace SerializationHelper.NUnit
{
	/// <summary>
	/// Test fixture for the XmlSerializableItem class itself.
	///
	/// The test fixture also serves as an example of how to test a class derived from the XmlSerializableItem class; this
	/// class itself is in fact just such a class.
	/// </summary>
	[TestFixture]
	public class XmlSerializableItemTest : XmlSerializableItemTestBase<ExampleXmlSerializableItem>
	{
		ExampleXmlSerializableItem _item;

		protected override Collection<ExampleXmlSerializableItem> InstancesForSerializationTest()
		{
			this.ReportStart();
			// Order matters: the item at index i is checked against the input file ending in
			// .i.xml, so the first item must match file 0 and the second file 1.
			var c = new Collection<ExampleXmlSerializableItem>();
			_item = new ExampleXmlSerializableItem( 12, -5, "hello", new DateTime( 2011, 7, 16, 16, 12, 33 ) );
			c.Add( _item );
			_item = new ExampleXmlSerializableItem( -300, 42, "goodbye", new DateTime( 2008, 10, 18, 14, 0, 0 ) );
			c.Add( _item );
			this.ReportEnd();
			return c;
		}
	}

	[TestFixture]
	public class XmlSerializableItemTestNoConstructor : XmlSerializableItemTestBase<ExampleXmlSerializableItemNoConstructor>
	{
		ExampleXmlSerializableItemNoConstructor _item;

		protected override Collection<ExampleXmlSerializableItemNoConstructor> InstancesForSerializationTest()
		{
			// Null is never iterated, because every base test that reads this collection is
			// overridden below.
			return null;
		}

		[Test]
		[ExpectedException( typeof( InvalidOperationException ) )]
		public override void ToXml()
		{
			this.ReportStart();
			try
			{
				_item = new ExampleXmlSerializableItemNoConstructor( 1 );
				_item.ToXml();
			}
			catch( InvalidOperationException x )
			{
				string s = "Error serializing ExampleXmlSerializableItemNoConstructor to XML";
				StringAssert.Contains( s , x.Message );
				this.ReportEnd();
				// Rethrown after the message check so the ExpectedException attribute sees the
				// exception; if ToXml does not throw, the test fails.
				throw;
			}
		}

		[Test]
		public override void FromXml()
		{
			this.ReportStart();

			this.ReportEnd();
		}

		[Test]
		public override void FromXmlException()
		{
			this.ReportStart();

			this.ReportEnd();
		}

		[Test]
		public override void Ignore()
		{
			this.ReportStart();

			this.ReportEnd();
		}

		[Test]
		public override void LoadXml()
		{
			this.ReportStart();

			this.ReportEnd();
		}

		[Test]
		public override void SaveXml()
		{
			this.ReportStart();

			this.ReportEnd();
		}
	}
}
