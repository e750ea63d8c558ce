using System.Reflection;
using NUnit.Framework;

namespace NUnit.Extensions
{
	/// <summary>
	/// Assertions about objects.
	/// </summary>
	public static class ObjectAssert
	{
		/// <summary>
		/// Fails unless both objects are of one type and each public property has equal values in both.
		/// </summary>
		public static void AreValueEqual( object expected, object actual )
		{
			Assert.AreEqual( expected.GetType(), actual.GetType(), "Type" );
			foreach( PropertyInfo p in expected.GetType().GetProperties( BindingFlags.Public | BindingFlags.Instance ) )
			{
				Assert.AreEqual( p.GetValue( expected, null ), p.GetValue( actual, null ), "Property " + p.Name );
			}
		}
	}
}
