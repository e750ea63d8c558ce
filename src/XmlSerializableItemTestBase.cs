/*
 * An abstract NUnit fixture holds the serialization tests shared by XmlSerializableItem
 * subclasses. A derived fixture supplies sample instances through InstancesForSerializationTest.
 * The tests serialize, save, parse or load each instance and compare it with the stored XML file
 * at the same index, which InputXmlFile locates. SaveXml writes to the paths from OutputXmlFile
 * and then reads those files back.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using NUnit.Extensions;
using NUnit.Framework;

namespace SerializationHelper.NUnit
{
	/// <summary>
	/// Abstract test fixture class for testing concrete classes deriving from the XmlSerializableItem abstract class.
	/// </summary>
	/// <typeparam name="TypeBeingTested">The concrete class, deriving from XmlSerializableItem, which is to be tested.</typeparam>
	public abstract class XmlSerializableItemTestBase<TypeBeingTested> : GenericTestFixtureBase<TypeBeingTested>
		where TypeBeingTested : XmlSerializableItem<TypeBeingTested>
	{
		#region Instance variables

		TypeBeingTested _item;

		#endregion

		#region Abstract methods

		/// <summary>
		/// Must return instances in the order of their input files: the instance at index 0 must
		/// equal what file 0 holds, and so on.
		/// </summary>
		protected abstract Collection<TypeBeingTested> InstancesForSerializationTest();

		#endregion

		#region Tests

		[Test]
		public virtual void Ignore()
		{
			this.ReportStart();

			// Passes as long as loading file 0 and calling Ignore throw nothing; this test makes
			// no assertion.
			_item = XmlSerializableItem<TypeBeingTested>.LoadXml( InputXmlFile( 0 ) );

			_item.Ignore( "rubbish" );

			this.ReportEnd();
		}

		[Test]
		public virtual void FromXml()
		{
			this.ReportStart();

			Collection<TypeBeingTested> instances = InstancesForSerializationTest();
			int i = 0;
			// Index i ties each expected instance to its input file; if the collection has more
			// instances than there are files, InputXmlFile stops the test.
			foreach( TypeBeingTested c in instances )
			{
				string s = File.ReadAllText( InputXmlFile( i ) );
				TypeBeingTested c1 = XmlSerializableItem<TypeBeingTested>.FromXml( s );
				ObjectAssert.AreValueEqual( c, c1 );
				i++;
			}

			this.ReportEnd();
		}

		[Test]
		[ExpectedException( typeof( InvalidDataException ) )]
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "instance" )]
		public virtual void FromXmlException()
		{
			this.ReportStart();
			// Turning every '<' into ',' leaves text that is no longer XML, so FromXml must throw.
			string s = File.ReadAllText( InputXmlFile( 0 ) ).Replace( '<', ',' );
			try
			{
				XmlSerializableItem<TypeBeingTested>.FromXml( s );
			}
			catch( InvalidDataException x )
			{
				string msg =
					"XmlSerializableItem.FromXml was unable to deserialize an XML string to an instance of the type "
					+ typeof( TypeBeingTested ).ToString()
					+ ". "
					+ Environment.NewLine
					+ Environment.NewLine
					+ "This could mean the XML string is corrupt, or it could mean you are trying to deserialize an XML string which is a representation of a completely different System.Type.";

				StringAssert.StartsWith( msg, x.Message );
				this.ReportEnd();
				// Rethrown so the ExpectedException attribute sees the exception; if FromXml
				// returns without throwing, the test fails.
				throw;

			}
		}

		[Test]
		public virtual void LoadXml()
		{
			this.ReportStart();

			Collection<TypeBeingTested> instances = InstancesForSerializationTest();
			int i = 0;
			foreach( TypeBeingTested c in instances )
			{
				TypeBeingTested c1 = XmlSerializableItem<TypeBeingTested>.LoadXml( InputXmlFile( i ) );

				ObjectAssert.AreValueEqual( c, c1 );
				i++;
			}

			this.ReportEnd();
		}

		[Test]
		public virtual void SaveXml()
		{
			this.ReportStart();

			Collection<TypeBeingTested> instances = InstancesForSerializationTest();
			int i = 0;
			foreach( TypeBeingTested c in instances )
			{
				c.SaveXml( OutputXmlFile( i ) );

				// The UTF-16 declaration is stripped from both texts so that only the content is
				// compared; a declaration with any other encoding text would stay in.
				string s = File.ReadAllText( OutputXmlFile( i ) ).Replace( "<?xml version=\"1.0\" encoding=\"utf-16\"?>", "" );

				string s1 = File.ReadAllText( InputXmlFile( i ) ).Replace( "<?xml version=\"1.0\" encoding=\"utf-16\"?>", "" );

				XmlAssert.ContentsAreSame( s1, s, "instance " + i );
				i++;
			}

			this.ReportEnd();
		}

		[Test]
		public virtual void ToXml()
		{
			this.ReportStart();

			Collection<TypeBeingTested> instances = InstancesForSerializationTest();
			int i = 0;
			foreach( TypeBeingTested c in instances )
			{
				string s = c.ToXml().Replace( "<?xml version=\"1.0\" encoding=\"utf-16\"?>", "" );
				string s1 = File.ReadAllText( InputXmlFile( i ) ).Replace( "<?xml version=\"1.0\" encoding=\"utf-16\"?>", "" );

				XmlAssert.ContentsAreSame( s1, s, "instance " + i );
				i++;
			}

			this.ReportEnd();
		}

		#endregion

		#region Private utilities

		/// <summary>
		/// Builds the path from the input folder, a Serialization subfolder, then type name, index
		/// and .xml; for ExampleXmlSerializableItem instance 1 the file name is
		/// ExampleXmlSerializableItem.1.xml. A missing file fails the test with a message naming
		/// the file and folder, so the return is reached only when the file exists.
		/// </summary>
		private static string InputXmlFile( int instance )
		{
			string folder = TestDataInputFolder + "Serialization" + Path.DirectorySeparatorChar;
			string file = string.Concat( typeof( TypeBeingTested ).Name, ".", instance, ".xml" );

			string path = folder + file;

			if( !File.Exists( path ) )
			{
				string failMessage = "File " + file + " not found in folder " + folder
					+ ". This file should contain the serialized XML for instance "
					+ instance +
					" of the collection returned by the InstancesForSerializationTest method of the test fixture for "
					+
					typeof( TypeBeingTested ).FullName;

				Assert.Fail( failMessage );
			}

			return path;
		}

		/// <summary>
		/// Output files go directly in the output folder, with names like
		/// ExampleXmlSerializableItem.Serialization.0.xml.
		/// </summary>
		private string OutputXmlFile( int instance )
		{
			return
				string.Concat( TestDataOutputFolder, typeof( TypeBeingTested ).Name, ".Serialization.", instance, ".xml" );
		}

		#endregion
	}
}
