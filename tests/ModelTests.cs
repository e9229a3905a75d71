/*
 * Runs the same assertions over every model type through dynamic, so id, Clone, Equals and
 * GetHashCode are bound by name at run time for each type.
 */
using System;
using System.Collections.Generic;
using Xunit;
namespace tests
{
	/// <summary>
	/// 五个Model：Clone独立，Equals与GetHashCode只看id
	/// </summary>
	public class ModelTests
	{
		static readonly Func<dynamic>[] models = { () => new Model.user(), () => new Model.softversion(), () => new Model.syslog(), () => new Model.datadic(), () => new Model.favorites() };

		[Fact]
		public void CloneChangedLeavesItsSourceAlone()
		{
			foreach (Func<dynamic> make in models)
			{
				dynamic source = make();
				source.id = 1;
				dynamic copy = source.Clone();
				// Changing the copy's id and then checking the source shows that Clone made a
				// separate object, not a shared reference.
				copy.id = 2;
				Assert.Equal(source.GetType(), copy.GetType());
				Assert.Equal(1, source.id);
			}
		}

		[Fact]
		public void EqualsAndHashCodeGoByIdAlone()
		{
			foreach (Func<dynamic> make in models)
			{
				dynamic a = make(), b = make(), c = make();
				a.id = 1;
				b.id = 1;
				Assert.True(a.Equals(b));
				Assert.Equal(a.GetHashCode(), b.GetHashCode());
				// c's id is never set at this point, and it must still differ from an id of 1.
				Assert.False(a.Equals(c));
				c.id = 2;
				Assert.False(a.Equals(c));
				// Two fresh instances with unset ids compare equal, so the set keeps only one.
				Assert.Single(new HashSet<object> { make(), make() });
			}
			Assert.Equal(new Model.user { id = 1, UserName = "a" }, new Model.user { id = 1, UserName = "b" });
			Assert.False(new Model.user { id = 1 }.Equals(new Model.datadic { id = 1 }));
		}
	}
}
