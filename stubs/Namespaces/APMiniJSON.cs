// Stands in for the APMiniJSON library: src only imports the namespace, so it holds one placeholder type.
namespace APMiniJSON
{
	internal class Placeholder { }
}
