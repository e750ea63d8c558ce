using System;
using System.IO;
using NUnit.Framework;

namespace NUnit.Extensions
{
	/// <summary>
	/// Abstract base class for test fixtures which test the type T: reports the start and end of each test, and gives
	/// the folders of the test data.
	/// </summary>
	/// <typeparam name="T">The type being tested.</typeparam>
	public abstract class GenericTestFixtureBase<T>
	{
		#region Test data folders

		/// <summary>
		/// The folder of the input files of the tests, TestData/Input/ beside the test assembly.
		/// </summary>
		protected static string TestDataInputFolder
		{ get { return TestDataFolder( "Input" ); } }

		/// <summary>
		/// The folder that the tests write their files to, TestData/Output/ beside the test assembly; created when missing.
		/// </summary>
		protected static string TestDataOutputFolder
		{
			get
			{
				string folder = TestDataFolder( "Output" );
				Directory.CreateDirectory( folder );
				return folder;
			}
		}

		private static string TestDataFolder( string name )
		{
			return Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "TestData", name ) + Path.DirectorySeparatorChar;
		}

		#endregion

		#region Reporting

		/// <summary>
		/// Writes a line to the console saying that the running test started.
		/// </summary>
		protected void ReportStart()
		{
			Console.WriteLine( "{0} started", TestContext.CurrentContext.Test.FullName );
		}

		/// <summary>
		/// Writes a line to the console saying that the running test ended.
		/// </summary>
		protected void ReportEnd()
		{
			Console.WriteLine( "{0} ended", TestContext.CurrentContext.Test.FullName );
		}

		#endregion
	}
}
