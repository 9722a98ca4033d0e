// Stands in for the IFacebook namespace of the Facebook SDK: src only imports it, so it holds one placeholder type.
namespace IFacebook
{
	internal class Placeholder { }
}
