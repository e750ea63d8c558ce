/*
 * Checks that ObjectAssert.AreValueEqual fails when two items differ, and that
 * XmlAssert.ContentsAreSame ignores white space and attribute order but fails on changed text or
 * attribute values.
 */
using System;
using NUnit.Extensions;
using NUnit.Framework;

namespace SerializationHelper.NUnit
{
	/// <summary>
	/// Test fixture for the assertions of NUnit.Extensions which the serialization test fixtures rest on.
	/// </summary>
	[TestFixture]
	public class ExtensionsAssertTest
	{
		const string Xml = "<a b=\"1\"><c>x</c></a>";

		[Test]
		public void AreValueEqualFailsForOneDifferentProperty()
		{
			DateTime d = new DateTime( 2011, 7, 16 );
			// The two items differ only in their third constructor argument.
			Assert.Throws<AssertionException>( () => ObjectAssert.AreValueEqual(
				new ExampleXmlSerializableItem( 1, 2, "a", d ), new ExampleXmlSerializableItem( 1, 2, "b", d ) ) );
		}

		[Test]
		public void ContentsAreSameComparesContentNotLayout()
		{
			// Passes because parsing drops the white space between elements.
			XmlAssert.ContentsAreSame( Xml, "<a b=\"1\">\n\t<c>x</c>\n</a>", "layout" );
			// Passes because each element's attributes are sorted by name before comparing.
			XmlAssert.ContentsAreSame( "<a b=\"1\" d=\"2\"/>", "<a d=\"2\" b=\"1\"/>", "attribute order" );
			Assert.Throws<AssertionException>( () => XmlAssert.ContentsAreSame( Xml, "<a b=\"1\"><c>y</c></a>", "text" ) );
			Assert.Throws<AssertionException>( () => XmlAssert.ContentsAreSame( Xml, "<a b=\"2\"><c>x</c></a>", "attribute" ) );
		}
	}
}
