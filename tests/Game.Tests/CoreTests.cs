/*
 * Checks that SCore_BBox values are kept under the key GenerateKey last made: values written under
 * one player key are absent under another and come back when that key is generated again. It also
 * checks that they are read back after the class's private static state is cleared.
 */
using System;
using System.Reflection;
using Core.Global;
using Xunit;

namespace Game.Tests
{
	public class CoreTests
	{
		[Fact]
		public void BBoxKeepsValuesPerPlayerKey()
		{
			Play.Start();
			DateTime date = new DateTime(2026, 12, 13, 10, 20, 30);
			SCore_BBox.GenerateKey("alice1");
			SCore_BBox.SetInt("PGL", -1234);
			SCore_BBox.SetInt("PEX", 4321);
			SCore_BBox.SetDate("PDT", date);

			SCore_BBox.GenerateKey("bob22");
			Assert.Equal(0, SCore_BBox.GetInt("PGL"));
			Assert.NotEqual(date, SCore_BBox.GetDate("PDT"));

			SCore_BBox.GenerateKey("alice1");
			Assert.Equal(-1234, SCore_BBox.GetInt("PGL"));
			Assert.Equal(4321, SCore_BBox.GetInt("PEX"));
			Assert.Equal(date, SCore_BBox.GetDate("PDT"));
		}

		[Fact]
		public void BBoxKeepsLargeValuesAndReadsThemInANewSession()
		{
			Play.Start();
			SCore_BBox.GenerateKey("alice1");
			SCore_BBox.SetInt("PGL", 1000000);
			SCore_BBox.SetInt("PGM", -1000000);
			Assert.Equal(1000000, SCore_BBox.GetInt("PGL"));
			Assert.Equal(-1000000, SCore_BBox.GetInt("PGM"));

			// A new session: the key is not loaded yet, as in a new process.
			foreach (string f in new[] { "isAwaked", "keytag", "keyval" })
			{
				FieldInfo field = typeof(SCore_BBox).GetField(f, BindingFlags.NonPublic | BindingFlags.Static);
				// Each private static field returns to its default, a new value for value types
				// and null otherwise, so the next GetInt has to load the key again.
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
			Assert.Equal(1000000, SCore_BBox.GetInt("PGL"));
		}
	}
}
