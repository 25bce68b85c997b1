// Stand-in for the utility library that AssignMaterialCommand.cs imports with
// `using CSharpUtilities;` and calls nothing of. C# sees a namespace of another assembly only
// through a type in it, so this holds one placeholder type and nothing else.
namespace CSharpUtilities
{
   internal class Placeholder
   {}
}
