/*
 * Checks that SortableName orders by base name and then by trailing number, so Box2 sorts before
 * Box10, and that a name without digits gets suffix 0.
 */
using System.Linq;

using Xunit;

namespace MaxExplorerBindings.Tests
{
   public class SortableNameTests
   {
      [Fact]
      public void NamesSortByBaseNameThenByNumber()
      {
         string[] names= { "Sphere1", "Box10", "Box", "Box2" };
         Assert.Equal(new[] { "Box", "Box2", "Box10", "Sphere1" },
            names.Select(name => new SortableName(name)).OrderBy(name => name).Select(name => name.ToString()));

         SortableName box= new SortableName("Box");
         Assert.Equal("Box", box.BaseName);
         Assert.Equal(0UL, box.NumericSuffix);
      }

      [Fact]
      public void ANumberTooLongForUInt64CountsAsNoNumber()
      {
         // Twenty nines exceed the ulong maximum, so the whole name is expected to stay as the
         // base name.
         SortableName name= new SortableName("Box99999999999999999999");
         Assert.Equal("Box99999999999999999999", name.BaseName);
         Assert.Equal(0UL, name.NumericSuffix);
      }
   }
}
