// Stand-in for the Prime31 plug-in namespace: three story scenes import it and call nothing.
namespace Prime31
{
	internal static class Prime31
	{
	}
}
